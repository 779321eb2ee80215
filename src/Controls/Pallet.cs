/*
 * Models one pallet as an ordered list of boxes plus its own tare, the same pattern Box uses one
 * level down. The last box in the list is the one being filled. Closing it appends a new empty
 * box, and cancelling reopens the box before it. Empty boxes stay in the list but are left out of
 * Boxes, BoxCount and the weight sums.
 */
using Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;

namespace SimplePackingDesktop.Controls
{
    public class Pallet
    {
        private Project m_project;
        private decimal m_palletWeight;
        private bool m_isClosed;

        public Pallet(Project project)
        {
            m_project = project;
        }

        [Display(Name = "Выделить")]
        public bool IsSelected { get; set; }

        [Display(Name = "Ящиков на паллете")]
        public int BoxCount
        {
            get
            {
                return Boxes.Count;
            }
        }

        [Display(Name = "Вес брутто паллеты")]
        public decimal GrossWeight
        {
            get
            {
                return m_palletWeight + Boxes.Sum(x => x.GrossWeight);
            }
        }

        [Display(Name = "Вес нетто паллеты")]
        public decimal NetWeight
        {
            get
            {
                return Boxes.Sum(x => x.NetWeight);
            }
        }

        /// <summary>
        /// Holds all boxes, including the empty open one; the last entry is the box in progress.
        /// </summary>
        private List<Box> m_boxes = new List<Box>();

        [DisplayName("Ящики")]
        public List<Box> Boxes
        {
            get
            {
                // Keeps only boxes with at least one portion, and builds a new list on each read.
                return m_boxes.Where(x => x.Products.Count() > 0).ToList();
            }
        }

        internal Box CurrentBox
        {
            get
            {
                // Creates a box on first use, and a fresh one after the last box was closed, so
                // the box returned is always open.
                if (m_boxes.Count == 0)
                {
                    m_boxes.Add(new Box(m_project));
                }

                Box currentBox = m_boxes.Last();

                if (currentBox.IsClosed)
                {
                    m_boxes.Add(new Box(m_project));
                }

                return m_boxes.Last();
            }
        }

        internal bool IsClosed 
        { 
            get => m_isClosed; 
            set
            {
                m_isClosed = value;

                if (m_isClosed)
                {
                    SetPalletWeigh();
                }
            }
        }

        private void SetPalletWeigh()
        {
            if (m_project.SelectedContainerTara == null)
            {
                var row = m_project.GetContainer(m_project.SelectedProduct["IdContainerPallet"] as int?);

                if (row != null)
                {
                    m_palletWeight = (decimal)row["Weight"];
                }
            }
            else
            {
                m_palletWeight = (decimal)m_project.SelectedContainerTara["Weight"];
            }
        }

        internal void AddBox(Box box)
        {
            m_boxes.Add(box);
        }

        internal void CancelCloseBox()
        {
            // Drops the last box if it is still open, along with any portions in it, then reopens
            // the box before it. Its tare stays as looked up at close. Last throws if no box is
            // left.
            var box = m_boxes.Last();

            if (!box.IsClosed)
            {
                m_boxes.Remove(box);
            }

            box = m_boxes.Last();
            box.IsClosed = false;
        }

        internal void CloseBox()
        {
            if (m_boxes.Count > 0)
            {
                // Setting IsClosed looks up the box tare, and the fresh box appended next becomes
                // CurrentBox.
                m_boxes.Last().IsClosed = true;
            }

            m_boxes.Add(new Box(m_project));
        }
    }
}
