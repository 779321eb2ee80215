/*
 * Keeps the pallets of a packing session and saves them to, or loads them from, an XML file. The
 * last pallet is the one being filled. ClosePalett appends a new one and CancelClosePalett reopens
 * the one before, the same pattern Pallet uses for boxes. The file nests WorkStatus, Pallets,
 * Pallet, Boxes, Box, Portions and Portion elements, with IsClosed flags on pallets and boxes and
 * a name and weights on each portion. No tare weights are stored.
 */
using Common;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace SimplePackingDesktop.Controls
{
    public class WorkStatus
    {
        /// <summary>
        /// Holds all pallets, including an empty one in progress; Pallets hides the empty ones.
        /// </summary>
        private List<Pallet> m_pallets = new List<Pallet>();
        private Project m_project;

        public WorkStatus(Project project)
        {
            m_project = project;
        }

        [DisplayName("Паллеты")]
        public List<Pallet> Pallets
        {
            get
            {
                return m_pallets.Where(x => x.Boxes.Count > 0).ToList();
            }
        }

        public Pallet CurrentPallet
        {
            get
            {
                // Creates the first pallet on demand. Unlike Pallet.CurrentBox, it returns the
                // last pallet even if that pallet is closed.
                if (m_pallets.Count == 0)
                {
                    m_pallets.Add(new Pallet(m_project));
                }

                return m_pallets.Last();
            }
        }

        internal void CancelClosePalett()
        {
            // Drops the last pallet if it is still open, together with its boxes, then reopens the
            // one before it. Last throws when no pallet is left.
            var pallet = m_pallets.Last();

            if (!pallet.IsClosed)
            {
                m_pallets.Remove(pallet);
            }

            pallet = m_pallets.Last();
            pallet.IsClosed = false;
        }

        internal void ClosePalett()
        {
            if (m_pallets.Count > 0)
            {
                m_pallets.Last().IsClosed = true;
            }

            // Closing looks up the pallet tare from the project, and the appended empty pallet
            // becomes CurrentPallet.
            m_pallets.Add(new Pallet(m_project));
        }

        internal void Load(string fileName)
        {
            try
            {
                // A missing file is not an error; nothing is loaded.
                if (!File.Exists(fileName))
                {
                    return;
                }

                using (var sr = XmlReader.Create(fileName))
                {
                    var xdoc = XDocument.Load(sr);
                    var rootEl = xdoc.Root;
                    XElement pallets = rootEl.Element("Pallets");

                    if (pallets != null)
                    {
                        foreach (var pal in pallets.Elements("Pallet"))
                        {
                            var pallet = new Pallet(m_project);
                            // IsClosed is set before any boxes are added, so the tare comes from
                            // the project's selection at load time rather than from the file. The
                            // same holds for each box below.
                            pallet.IsClosed = Boolean.Parse(pal.Attribute("IsClosed").Value);

                            XElement boxes = pal.Element("Boxes");
                            if (boxes != null)
                            {
                                foreach (var box in boxes.Elements("Box"))
                                {
                                    var workingBox = new Box(m_project);
                                    workingBox.IsClosed = Boolean.Parse(box.Attribute("IsClosed").Value);

                                    XElement portions = box.Element("Portions");
                                    if (portions != null)
                                    {
                                        foreach (var xportion in portions.Elements("Portion"))
                                        {
                                            string name = xportion.Attribute("Name").Value;
                                            // Parses weights with the invariant culture, matching
                                            // the culture-independent form that XAttribute writes
                                            // for decimals in Save.
                                            decimal grossWeight = decimal.Parse(xportion.Attribute("GrossWeight").Value, CultureInfo.InvariantCulture);
                                            decimal netWeight = decimal.Parse(xportion.Attribute("NetWeight").Value, CultureInfo.InvariantCulture);
                                            Portion portion = new Portion(name, grossWeight, netWeight);
                                            workingBox.AddPortion(portion);
                                        }
                                    }

                                    pallet.AddBox(workingBox);
                                }
                            }

                            // Appends loaded pallets to any already held. A pallet is added only
                            // after all of its boxes have parsed.
                            m_pallets.Add(pallet);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing attribute or a bad number ends up here, and pallets appended before
                // the failure remain. The file is deleted only if the user agrees.
                BSLogs.Logger.Error(ex, "Couldn't load work status");

                if (XtraMessageBox.Show("Файл с данными для упаковочного листа поврежден. Удалить его и создать новый?", "Упаковочный лист",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
            }
        }

        internal void RemovePallet()
        {
            // Removes the last pallet; throws when there is none.
            m_pallets.Remove(m_pallets.Last());
        }

        internal void Save(string fileName)
        {
            try
            {
                XElement workStatus = new XElement("WorkStatus");
                XElement pallets = new XElement("Pallets");
                // Writes every pallet, empty ones too, but only boxes with portions, since Boxes
                // filters them.
                m_pallets.ForEach(x =>
                {
                    XElement pallet = new XElement("Pallet");
                    XAttribute palletClosedAttr = new XAttribute("IsClosed", x.IsClosed);
                                                  pallet.Add(palletClosedAttr);
                    XElement boxes = new XElement("Boxes");
                    x.Boxes.ForEach(y =>
                    {
                        XElement box = new XElement("Box");
                        XAttribute boxClosedAttr = new XAttribute("IsClosed", y.IsClosed)           ;
                        box.Add(boxClosedAttr);

                        // Collects portions through Products, so they are written grouped by name.
                        // A box filled A, B, A is saved as A, A, B, and after a reload
                        // RemovePortion takes a different portion.
                        var porList = new List<Portion>();
                        y.Products.ForEach(product =>
                        {
                            porList.AddRange(product.Portions);
                        });

                        XElement portions = new XElement("Portions");
                        porList.ForEach(q =>
                        {
                            XElement xPortion = new XElement("Portion");
                            XAttribute nameAttr = new XAttribute("Name", q.Name);
                                                 xPortion.Add(nameAttr);
                            XAttribute grossWeightAttr = new XAttribute("GrossWeight", q.GrossWeight);
                                                         xPortion.Add(grossWeightAttr);
                            XAttribute netWeightAttr = new XAttribute("NetWeight", q.NetWeight);
                                                       xPortion.Add(netWeightAttr);
                            portions.Add(xPortion);
                        });

                        box.Add(portions);
                        boxes.Add(box);
                    });

                    pallet.Add(boxes);
                    pallets.Add(pallet);
                });

                workStatus.Add(pallets);
                // Overwrites the file. Failures are only logged, so the caller cannot tell that
                // the save failed.
                workStatus.Save(fileName);
            }
            catch (Exception ex)
            {
                BSLogs.Logger.Error(ex, "Couldn't save work status");
            }
        }
    }
}
