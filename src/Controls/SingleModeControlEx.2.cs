/*
 * Closes pallets, prints portion, box and pallet labels, refreshes the box and pallet progress
 * readouts and handles the operator's buttons and lists on the single-mode packing screen.
 * ClosePalletCommand starts a close on the registrator and may print a packing slip and then the
 * pallet label. It then either commits the close or rolls it back, using the token it got when the
 * close began and, once the work status has closed the pallet, the work status as well. All label
 * printing goes through PrintSafe: GetLabel picks a layout from the selected template, a marking
 * log record may be built for codes, the printer renders the label and the resulting image is
 * added to the preview slider. The Update* methods copy work status totals and nomenclature
 * targets into the labels, switching to the UI thread where they check InvokeRequired.
 * Deinitialize stops the timer, scale and devices and detaches the event handlers this control
 * subscribed.
 */
using BSLogs;
using BSScaleLib;
using USBScanner;
using Common;
using Common.Label;
using Common.WeightProcessors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using HonestSign;
using HonestSign.Controls;
using Microsoft.Win32;
using SimplePackingDesktop.Reports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static BSCOMScanner.BSCOMScanner;

namespace SimplePackingDesktop.Controls
{
    public partial class SingleModeControlEx : DevExpress.XtraEditors.XtraUserControl, HonestSign.Controls.IBaseControl
    {

        /// <summary>
        /// Закрыть палету
        /// </summary>
        private void ClosePalletCommand(bool skipDialog)
        {
            // Pallets are only handled when containers are enabled in the project settings;
            // otherwise the command returns with just a log entry and no message to the operator.
            if (!m_project.ProjectSettings.ContainerEnabled)
            {
                Logger.Warning("the command was aborted due to Project Settings");
                return;
            }

            // Проверка что Ящик пустой
            if(m_registrator.PortionCount != 0)
            {
                // An open box that still holds portions blocks the pallet close, so the operator
                // must close the box before the pallet.
                Logger.Warning("the command was aborted because a box is not empty");
                XtraMessageBox.Show("Сначала закройте ящик!", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Проверка что на палете есть товар
            if(m_registrator.BoxCount == 0)
            {
                // The emptiness check uses the registrator's box count, not the work status
                // pallet.
                Logger.Warning("the command was aborted because a pallet is empty");
                XtraMessageBox.Show("Палета пуста!", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Проверяем включен ли предпросмотр для палеты
            // Если предпросмотр не включен, то предлагаем закрыть палету
            if (!skipDialog && !Settings.Instance.FastPalletClosing)
            {
                // The question is skipped when the caller passes skipDialog or FastPalletClosing
                // is on; any answer other than Yes aborts before anything has been changed.
                if (XtraMessageBox.Show("Закрыть палету?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    Logger.Warning("the command was aborted due to user selection");
                    return;
                }
            }

            {
                // GetContainer's result for the "IdContainerPallet" key replaces the project's
                // selected tare before the close begins, so the pallet close works with the pallet
                // tare.
                m_project.SelectedTara = GetContainer(m_project.SelectedContainerTara, "IdContainerPallet");
            }

            // The token returned here is the only handle on the pending close: every later failure
            // passes it to Cancel, and success passes it to CommitCloseContainter.
            var cancelInfo = m_registrator.BeginClosePallet();

            // Выводим палетный лист
            if (WorkStatusSettings.Instance.IsAutomaticallyPrintsAPackingSlipOnThePallet)
            {
                // A packing slip that fails to print cancels the pending close, as a failed
                // pallet label does.
                try
                {
                    // The report takes a list as its data source, so the current pallet is wrapped
                    // in a one-item list.
                    var mockData = new List<Pallet>();
                    mockData.Add(m_workStatus.CurrentPallet);

                    // PalletTemplate chooses the layout: 0 prints PalletReport, 1 prints
                    // PalletReport1 with a Product parameter, and any other value prints no slip
                    // while the close still goes on.
                    if (WorkStatusSettings.Instance.PalletTemplate == 0)
                    {
                        ReportPrintTool printTool = new ReportPrintTool(new SimplePackingDesktop.Reports.PalletReport()
                        {
                            DataSource = mockData,
                        }, false);
                        printTool.PrinterSettings.PrinterName = WorkStatusSettings.Instance.PrinterName;
                        // PrinterSettings.Copies is a short, so the configured copy count is cast
                        // down.
                        printTool.PrinterSettings.Copies = (short)WorkStatusSettings.Instance.CountCopiesOnThePallet;
                        printTool.Print();

                    }
                    else if (WorkStatusSettings.Instance.PalletTemplate == 1)
                    {
                        var report = new SimplePackingDesktop.Reports.PalletReport1
                        {
                            DataSource = mockData,
                        };
                        // Assumes the current pallet has at least one box and the first box has at
                        // least one product; an empty list throws here and the close is cancelled. The
                        // earlier BoxCount check covers the registrator's count, not this list.
                        report.Parameters["Product"].Value = m_workStatus.CurrentPallet.Boxes[0].Products[0].Name;

                        ReportPrintTool printTool = new ReportPrintTool(report, false);
                        printTool.PrinterSettings.PrinterName = WorkStatusSettings.Instance.PrinterName;
                        printTool.PrinterSettings.Copies = (short)WorkStatusSettings.Instance.CountCopiesOnThePallet;
                        printTool.Print();
                    }
                }
                catch (Exception exc)
                {
                    Logger.Error(exc);
                    XtraMessageBox.Show(exc.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Only the registrator is rolled back here, because the work status has not
                    // yet closed the pallet at this point.
                    m_registrator.Cancel(cancelInfo);
                    return;
                }
             }


            // Мы должны передать ЧЗ, чтобы АПИДС спрятались в палету.
            m_workStatus.ClosePalett();



            // A failed label undoes both the registrator close and the work status close;
            // PrintSafe has already logged the error and shown it, so this branch only logs the
            // abort.
            if (!PrintLabelOnPalletSafe())
            {
                m_registrator.Cancel(cancelInfo);
                m_workStatus.CancelClosePalett();
                Logger.Warning("the command was aborted due printing error");
                return;
            }
            
            // The journal records the close only after the label has printed, so aborted closes
            // leave no journal entry.
            m_journal.AddRecord(JournalRecordStatus.ClosePallet);

            // Committing ends the pending close; the state is saved only when a state saver
            // exists.
            m_registrator.CommitCloseContainter(cancelInfo);
            m_stateSaver?.SaveState();

            // Counters and labels are refreshed after the commit so the screen shows the committed
            // state.
            UpdatePortionVariables();
            UpdateBoxVariables();
            UpdateContainterVariables();
            UpdateLabels();
        }

        /// <summary>
        /// Pallet labels use the layout whose name contains "container" and repeat ContainerRepeats
        /// times.
        /// </summary>
        private bool PrintLabelOnPalletSafe() => PrintSafe("container", m_project.ProjectSettings.ContainerRepeats);

        /// <summary>
        /// Returns true only when the whole path, from layout lookup through printing and preview,
        /// ran without throwing; every failure is logged, shown in a message box and turned into
        /// false, so callers only check the result.
        /// </summary>
        private bool PrintSafe(string labelTemplateType, int repeats)
        {
            var result = false;
            try
            {
                MarkingLogRecord logRecord = null;
                var label = GetLabel(labelTemplateType);
                // A marking log record is prepared only when the layout has a barcode item whose
                // formula contains "CRPTGET"; the first such item's current value becomes the
                // logged code.
                var labelItems = label.Items.Where(x => x is BarcodeLabel).ToList();

                labelItems = labelItems.Where(x => x is BarcodeLabel && ((BarcodeLabel)x).Formula.Contains("CRPTGET")).ToList();
                if(labelItems != null && labelItems.Count > 0) {
                    // The selected product's Id picks its runtime counters; a null or empty
                    // counter list skips the record, and printing still goes ahead.
                    var productId = (int)m_project.SelectedProduct["Id"]; //Идентификатор выбранного продукта
                    var counters = m_project.RuntimeProductCounters[productId]; 
                    //Получаем все счетчики для выбранного продукта
                    if(counters != null && counters.Count > 0) {

                        // The sequence number comes from the counter named "СчетчикЧЗ"; without
                        // that counter no record is built.
                        var counter = counters.FirstOrDefault(x => x.Name == "СчетчикЧЗ");
                        // Берем счетчик с названием "СчетчикЧЗ" и его значение
                        if(counter != null) {
                            //Логика для добавления кода в журнал
                            var code = ((BarcodeLabel)labelItems[0]).Value;
                            var seqNum = counter.Value;

                            //Проверяем, есть ли в таблице столбец GTIN
                            if(m_project.SelectedProduct.Table.Columns.Contains("GTIN")) {
                                // GTIN stored as a string is used as is, a decimal is formatted
                                // with ToString, and any other type, DBNull included, leaves the
                                // GTIN empty while the record is still built.
                                var gtinObject = m_project.SelectedProduct["GTIN"];
                                var gtin = string.Empty;
                                if(gtinObject is string)
                                    gtin = (string)m_project.SelectedProduct["GTIN"];
                                else if(gtinObject is decimal)
                                    gtin = Convert.ToDecimal(gtinObject).ToString();

                                

                                // IsWeight is true when the code contains the group separator
                                // character U+001D followed directly by "3103".
                                logRecord = new MarkingLogRecord
                                {
                                    GTIN = gtin,
                                    DateTime = System.DateTime.Now,
                                    Code = code,
                                    IsWeight = code.Contains("\u001D3103") ? true : false,
                                    SequenceNumber = (int)seqNum                                   
                                };
                            }
                        }
                    }
                }

                // The printer call returns a path; when it is non-blank and the file exists, that
                // file is loaded as the preview image.
                var labelPath = m_printer.Print(label, repeats);

                // The record is added once the label is printed, so a failed print logs no code.
                if (logRecord != null)
                {
                    // Once added to the shared collection, the record's code is logged together
                    // with the GTIN and sequence number captured before printing.
                    Program.HonestSign.MarkingLogRecordCollection.Add(logRecord);
                }

                // Caps the preview history: once 64 images accumulate, the slider is emptied
                // before the next one is added, and the cleared images are disposed.
                if (imageSlider1.Images.Count == 64) { foreach (Image img in imageSlider1.Images) { img.Dispose(); } imageSlider1.Images.Clear();}

                // Image.FromFile keeps the file locked until the image is disposed, which is why
                // the slider images are disposed whenever they are cleared.
                if (!string.IsNullOrWhiteSpace(labelPath) && File.Exists(labelPath))
                {
                    imageSlider1.Images.Add(Image.FromFile(labelPath));
                    // The newest label becomes the slider's current image.
                    imageSlider1.CurrentImageIndex = imageSlider1.Images.Count - 1;
                }

                // Only reached when nothing above threw; every catch leaves the result false.
                result = true;
            }
            catch (PrintException printEx)
            {
                Logger.Error(printEx);
                // Print failures show the printer's PrintState as the error code instead of the
                // exception text.
                XtraMessageBox.Show(string.Format("Ошибка печати!\r\nКод ошибки {0}", printEx.PrintState), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ConstraintException exc)
            {
                Logger.Error(exc);
                XtraMessageBox.Show(exc.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
                XtraMessageBox.Show(exc.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// Метод для получения макета этикетки для печати палетной, портиционной и коробочной этикетки.
        /// </summary>
        /// <param name="labelPostfix">
        /// Постфикс, котороый содержит в себе имя макета этикетки
        /// Если вы хотите распечатать, "портионную" этикетку,
        /// то методу необходимо передать строку portion, если коробочную - box,
        /// а если паллетную - container
        /// </param>
        /// <returns></returns>
        private LabelTemplate2024 GetLabel(string labelPostfix)
        {
            /*
             * Алгоритм: из макетов выбранного шаблона берем первый макет,
             * имя которого содержит postfix
             */
            if (m_project.SelectedProduct == null) { throw new ConstraintException("Номенклатура не выбрана!"); }
            // An empty list, or a list with nothing selected, has no template to print with.
            if (cbTemplates.Properties.Items.Count == 0 || cbTemplates.SelectedItem == null) { throw new ConstraintException("У выбранного типа номенклатуры нет привязанных шаблонов этикетки!"); }

            // Name matching is a substring test and the first match wins, so with layouts
            // "label_box" and "label_box_big" the one listed first is used for "box".
            var label = ((Common.Label.Template)cbTemplates.SelectedItem).LabelTemplate2024s.FirstOrDefault(x => x.Name.Contains(labelPostfix));
            if (label == null) { throw new ConstraintException("Не найден макет этикетки!"); }

            return label;
        }
        /// <summary>
        /// Печать коробочной этикетки
        /// </summary>
        /// <returns></returns>
        private bool PrintLabelOnBoxSafe() => PrintSafe("box", m_project.ProjectSettings.BoxRepeats);
        /// <summary>
        /// Обновляет данные на визуальных элементах этикетки
        /// </summary>
        private void UpdateLabels()
        {
            // Off the UI thread the method re-runs itself through Invoke, which waits for it, and
            // returns, so the labels are only touched on the control's own thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    UpdateLabels();
                }));
                return;
            }

            UpdateBoxLabels();
            UpdatePalletLabels();
            // The totals add up net and gross weight over every pallet in the work status; the two
            // texts use different unit suffixes.
            lblTotalInfo_WeightNet.Text = string.Format("{0} кг", m_workStatus.Pallets.Sum(x => x.NetWeight));
            lblTotalInfo_WeightGross.Text = string.Format("{0} кг.", m_workStatus.Pallets.Sum(x => x.GrossWeight));
        }
        /// <summary>
        /// Обновляет данные на визуальных элементах этикетки связанные с коробкой
        /// </summary>
        private void UpdateBoxLabels()
        {
            // N3 shows three decimals, so a box net weight of 1.5 is shown as 1.500 with the
            // current culture's separators.
            lblBoxInfo_WeightNet.Text = m_workStatus.CurrentPallet.CurrentBox.NetWeight.ToString("N3");
            lblBoxInfo_WeightGross.Text = m_workStatus.CurrentPallet.CurrentBox.GrossWeight.ToString("N3");
            lblPortionCount.Text = m_workStatus.CurrentPallet.CurrentBox.PortionCount.ToString("N0");


            // isResult records whether a target was found, and portionCount stays 0 unless the
            // count branch reads it; both decide visibility at the end.
            var isResult = true;
            int portionCount = 0;
            decimal portionWeight = 0;

            // A nomenclature variable named SPPortionCountField takes precedence over the selected
            // product's column of the same name; the target is read only when boxes are enabled
            // and the column exists.
            if (m_project.ProjectSettings.BoxEnabled && m_project.DataSet.Tables["Products"].Columns.Contains("SPPortionCountField"))
            {
                //Ищем локальные номенклатурные переменные
                Common.Variable variable = GetNomenclatureVariable("SPPortionCountField");
                if(variable != null)
                {
                    portionCount= Convert.ToInt32(variable.Value);
                } 
                else
                {
                    portionCount = Convert.ToInt32(m_project.SelectedProduct["SPPortionCountField"]);
                }

                if (portionCount > 0)
                {
                    lblBoxInfo_Done.Text = string.Format("{0} шт.", m_workStatus.CurrentPallet.CurrentBox.PortionCount);
                    lblBoxInfo_Required.Text = string.Format("{0} шт.", portionCount);
                    // Remains is target minus done, e.g. target 12 and 5 portions show "7 шт."; an
                    // overfilled box shows a negative number.
                    lblBoxInfo_Remains.Text = string.Format("{0} шт.", portionCount - m_workStatus.CurrentPallet.CurrentBox.PortionCount);
                }
                else
                {
                    isResult = false;
                }
            }
            // A miss in this branch hides the three texts unless the count branch above filled
            // them, so a count-only setup still shows its counts.
            if (m_project.ProjectSettings.BoxEnabled && m_project.DataSet.Tables["Products"].Columns.Contains("SPPortionWeightField"))
            {
                //Ищем локальные номенклатурные переменные
                Common.Variable variable = GetNomenclatureVariable("SPPortionWeightField");
                if (variable != null)
                {
                    portionWeight = Convert.ToDecimal(variable.Value);
                }
                else
                {
                    portionWeight = Convert.ToDecimal(m_project.SelectedProduct["SPPortionWeightField"]);
                }

                // The weight branch runs after the count branch and writes the same three labels,
                // so a positive weight target replaces the count texts in kilograms.
                if (portionWeight > 0)
                {
                    lblBoxInfo_Done.Text = string.Format("{0} кг.", m_workStatus.CurrentPallet.CurrentBox.NetWeight);
                    lblBoxInfo_Required.Text = string.Format("{0} кг.", portionWeight);
                    // Example: target 5 kg and box net 3.250 show "1.750 кг." for the remainder.
                    lblBoxInfo_Remains.Text = string.Format("{0} кг.", portionWeight - m_workStatus.CurrentPallet.CurrentBox.NetWeight);
                }
                else
                {
                    isResult = false;
                }
            }
            else
            {
                isResult = false;
            }

            // Example: a count column of 10 and no weight column make isResult false through the
            // else branch, but portionCount 10 keeps the texts visible; with neither column they
            // are hidden.
            lblBoxInfo_Required.Visible = lblBoxInfo_Remains.Visible = lblBoxInfo_Done.Visible = isResult || portionCount > 0;
        }


        /// <summary>
        /// Обновляет данные на визуальных элементах этикетки связанные с паллетой
        /// </summary>
        private void UpdatePalletLabels()
        {
            lblPalletInfo_WeightNet.Text = m_workStatus.CurrentPallet.NetWeight.ToString("N3");
            lblPalletInfo_WeightGross.Text = m_workStatus.CurrentPallet.GrossWeight.ToString("N3");
            // The pallet box count is shown without a format string, unlike the weights.
            lblPalletInfo_BoxCount.Text = m_workStatus.CurrentPallet.BoxCount.ToString();


            var isResult = true;
            int boxCount = 0;
            decimal boxWeight = 0;

            // Pallet targets are gated on BoxEnabled, as the box targets are, and read from the
            // SPBoxCountField variable or column in the same order.
            if (m_project.ProjectSettings.BoxEnabled && m_project.DataSet.Tables["Products"].Columns.Contains("SPBoxCountField"))
            {

                //Ищем локальные номенклатурные переменные
                Common.Variable variable = GetNomenclatureVariable("SPBoxCountField");
                if (variable != null)
                {
                    boxCount = Convert.ToInt32(variable.Value);
                }
                else
                {
                    boxCount = Convert.ToInt32(m_project.SelectedProduct["SPBoxCountField"]);
                }

                if (boxCount > 0)
                {
                    lblPalletInfo_Done.Text = string.Format("{0} шт.", m_workStatus.CurrentPallet.BoxCount);
                    lblPalletInfo_Required.Text = string.Format("{0} шт.", boxCount);
                    // Example: target 40 boxes with 12 closed shows "28 шт." remaining.
                    lblPalletInfo_Remains.Text = string.Format("{0} шт.", boxCount - m_workStatus.CurrentPallet.BoxCount);
                }
                else
                {
                    isResult = false;
                }
            }
            // Same precedence and hiding rule as for boxes: weight overrides count, and a missing
            // weight column hides the pallet progress texts unless the box count filled them.
            if (m_project.ProjectSettings.BoxEnabled && m_project.DataSet.Tables["Products"].Columns.Contains("SPBoxWeightField"))
            {
                //Ищем локальные номенклатурные переменные
                Common.Variable variable = GetNomenclatureVariable("SPBoxWeightField");
                if (variable != null)
                {
                    boxWeight = Convert.ToDecimal(variable.Value);
                }
                else
                {
                    boxWeight = Convert.ToDecimal(m_project.SelectedProduct["SPBoxWeightField"]);
                }

                if (boxWeight > 0)
                {
                    // A positive weight target replaces the count texts with the pallet net weight
                    // in kilograms.
                    lblPalletInfo_Done.Text = string.Format("{0} кг.", m_workStatus.CurrentPallet.NetWeight);
                    lblPalletInfo_Required.Text = string.Format("{0} кг.", boxWeight);
                    lblPalletInfo_Remains.Text = string.Format("{0} кг.", boxWeight - m_workStatus.CurrentPallet.NetWeight);
                }
                else
                {
                    isResult = false;
                }
            }
            else
            {
                isResult = false;
            }

            // Visibility follows the same rule as for boxes, with boxCount in place of the portion
            // count.
            lblPalletInfo_Required.Visible = lblPalletInfo_Remains.Visible = lblPalletInfo_Done.Visible = isResult || boxCount > 0;
        }

        private bool PrintLabelOnPortionSafe()
        {
            // Repeats start at PortionRepeats and are replaced by SPPrintCountField only when the
            // column exists and the product's cell is not DBNull; even then the nomenclature
            // variable wins over the cell.
            var printRepeats = m_project.ProjectSettings.PortionRepeats;
            if (m_project.DataSet.Tables["Products"].Columns.Contains("SPPrintCountField") &&
                m_project.SelectedProduct["SPPrintCountField"] != DBNull.Value)
            {
                //Ищем локальные номенклатурные переменные
                Common.Variable variable = GetNomenclatureVariable("SPPrintCountField");
                if (variable != null)
                {
                    printRepeats = Convert.ToInt32(variable.Value);
                }
                else
                {
                    printRepeats = Convert.ToInt32(m_project.SelectedProduct["SPPrintCountField"]);
                }
            }

            //Печать этикеток - да/нет
            if (!Settings.Instance.IsPrintPortionLabel)
                return true;

            // When portion label printing is turned off, the check above returns true without
            // printing, so callers treat the portion as successfully labelled.
            return PrintSafe("portion", printRepeats);
        }

        /// <summary>
        /// Returns false and shows the error when the weight is outside the bounds, true otherwise;
        /// only ConstraintException is caught, so any other exception from reading the bounds
        /// reaches the caller.
        /// </summary>
        private bool CheckForPoritionWeightInRange(decimal portionWeight)
        {
            try
            {
                // Each bound is a nomenclature-scoped portion variable; when a variable is
                // missing, that side is unbounded.
                var wMin = m_project.PortionVariables.FirstOrDefault(x => x.Scope == VariableScope.Nomenclature && x.Name == "Минимальный вес");
                if (wMin != null)
                {
                    var min = wMin.Value;
                    // Bounds are inclusive: with a minimum of 0.500 a weight of 0.500 passes and
                    // 0.480 is rejected.
                    if (portionWeight < (decimal)min) throw new ConstraintException(string.Format("Вес {0:N3} меньше чем\r\nминимально допустимый {1:N3}", portionWeight, min));
                }

                var wMax = m_project.PortionVariables.FirstOrDefault(x => x.Scope == VariableScope.Nomenclature && x.Name == "Максимальный вес");
                if (wMax != null)
                {
                    var max = wMax.Value;
                    if (portionWeight > (decimal)max) throw new ConstraintException(string.Format("Вес {0:N3} больше чем\r\nмаксимально допустимый {1:N3}", portionWeight, max));
                }

                return true;
            }
            catch (ConstraintException exc)
            {
                Logger.Error(exc);

                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("Ошибка!\r\n{0}", exc.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Добавить PLU клавиатуру и подписаться на событие выбора продукта
        /// </summary>
        private void AddPLUKeyboard()
        {
            // The scanner device is opened only when its ID matches the PLUKeyboard setting and
            // IsUsedPLUKeyboard is on; otherwise m_usbScanner keeps its current value and the
            // keyboard control is created with it anyway.
            USBDeviceItem usbDeviceItem = USBScanner.USBScanner.GetUSBDevices().FirstOrDefault(usbDevice => usbDevice.ID == Settings.Instance.PLUKeyboard);
            if (usbDeviceItem != null && Settings.Instance.IsUsedPLUKeyboard)
            {
                m_usbScanner = new USBScanner.USBScanner(usbDeviceItem);
            }
            m_pluKeyboardControl = new PLUKeyboardControl(m_project, m_usbScanner);
            // The keyboard is centred before it joins groupControl5; later resizes re-centre it
            // through groupControl5_SizeChanged.
            ChangePLUKeyboatdLocation();
            groupControl5.Controls.Add(m_pluKeyboardControl);
            m_pluKeyboardControl.ProductChangeEvent += M_pluKeyboardControl_ProductChangeEvent;
        }

        private void ChangePLUKeyboatdLocation()
        {
            if (m_pluKeyboardControl == null) return;

            // Horizontal centring: a 600-wide keyboard in an 800-wide group gets x = 100; a
            // keyboard wider than the group gets a negative x. The top offset is fixed at 5.
            int xLocation = (groupControl5.Width - m_pluKeyboardControl.Width) / 2;
            m_pluKeyboardControl.Location = new Point(xLocation, 5);
        }

        /// <summary>
        /// Метод отрабатывает событие выбора продукта со сканера
        /// </summary>
        /// <param name="productDataRow"></param>
        private void M_pluKeyboardControl_ProductChangeEvent(System.Data.DataRow productDataRow)
        {
            // While paused, scanned products are ignored entirely, with no selection change and no
            // print.
            if (m_isPause) return;

            var productTypeId = (int)productDataRow["IdProductType"];
            // The product type list is synced only when a matching type exists; otherwise it keeps
            // its previous selection.
            var productTypeComboBoxItem = m_productTypes.FirstOrDefault(x => x.Id == productTypeId);
            if (productTypeComboBoxItem != null)
            {
                cbProductType.SelectedItem = productTypeComboBoxItem;
            }

            // The project's product is set before the tare, product list and nomenclature
            // variables are refreshed, since each of those reads SelectedProduct.
            m_project.SelectedProduct = productDataRow;

            UpdateTaraLabel();
            UpdateProductButton();
            UpdateNomenclatureVariables();

            // With print-on-scan enabled, a scan registers a portion immediately at the current
            // weight, or at 0 when the processor holds no reading.
            if (m_printOnScanner)
            {
                RegisterPortionCommand(m_weightProcessor.Weight?.Weight ?? 0.0m);
            }
        }

        /// <summary>
        /// Выбирает продукт в выпадающем списка выбранный со сканера
        /// </summary>
        private void UpdateProductButton()
        {
            // The product list item is matched by Id; when the scanned product is not in the list,
            // the list selection is left unchanged.
            var exist = cbProducts.Properties.Items.OfType<CommonItemComboBoxItem>().ToList().FirstOrDefault(p => p.Id == (int)m_project.SelectedProduct["Id"]);
            if (exist != null)
            {
                ProductsComboBoxSelectItem(exist);
            }
        }

        private void ProductsComboBoxSelectItem(object item)
        {
            var action = new Action(() =>
            {
                cbProducts.SelectedItem = item;
            });

            // Invoke waits for the UI thread, so the selection is in place when this method
            // returns.
            if (cbProducts.InvokeRequired)
                cbProducts.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Метод, выполняющий деинициализацию экземпляра
        /// </summary>
        public void Deinitialize()
        {
            try
            {
                // Teardown order: the timer stops first, and the work status is saved to
                // m_workStatusFileName before it is released at the end.
                timer.Stop();

                if (Settings.Instance.IsSingleModeSaveCounters && m_workStatus != null)
                {
                    m_workStatus.Save(m_workStatusFileName);
                }

                // The scale receiver is stopped and its handler detached, and the weight processor
                // loses its print handler before it is dropped.
                ScaleWeightReceiver.Stop();
                ScaleWeightReceiver.WeightChanged -= ScaleWeightReceiver_WeightChanged;
                if (m_weightProcessor != null)
                {
                    m_weightProcessor.Print -= M_weightProcessor_Print;
                }
                m_weightProcessor = null;

                m_registrator = null;
                m_resolver = null;

                // The journal writer and the scanner are disposed here; the scanner's barcode
                // handler is removed first.
                if (m_journalWriter != null)
                    m_journalWriter.Dispose();

                if (m_scanner != null)
                {
                    m_scanner.OnReadBarcode -= M_scanner_OnReadBarcode;
                    m_scanner.Dispose();
                    Logger.Trace("Scanner stop");
                }

                if(imageSlider1 != null)
                {
                    // Slider images are disposed before clearing to release their GDI+ resources
                    // and file locks.
                    foreach(Image img in imageSlider1.Images) { img.Dispose(); }
                    imageSlider1.Images.Clear(); 
                }

                if (m_pluKeyboardControl != null)
                {
                    m_pluKeyboardControl.ProductChangeEvent -= M_pluKeyboardControl_ProductChangeEvent;
                    // The keyboard is detached from its event, shut down and removed from the
                    // group only if it is still a child.
                    m_pluKeyboardControl.DeInit();
                    if (groupControl5.Controls.Contains(m_pluKeyboardControl))
                    {
                        groupControl5.Controls.Remove(m_pluKeyboardControl);
                    }
                    m_pluKeyboardControl = null;
                }

                m_workStatus = null;
                // Any exception stops the remaining teardown steps and is logged and shown under
                // the title "Маркировка".
                SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                XtraMessageBox.Show(ex.Message, "Маркировка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            var action = new Action(() =>
            {
                // The clock uses a 24-hour day.month.year format, e.g. 05.03.2024 14:07:09.
                this.lcDateTime.Text = DateTime.Now.ToString(@"dd.MM.yyyy HH:mm:ss");
            });

            if (this.lcDateTime.InvokeRequired)
                this.lcDateTime.Invoke(action);
            else
                action();
        }

        private void groupControl5_SizeChanged(object sender, EventArgs e)
        {
            // Resizing the group re-centres both the PLU keyboard and the image slider.
            ChangePLUKeyboatdLocation();
            ChangeImageSliderLocation();
        }

        // Печать портионной
        private void sbttnPrint_Click(object sender, EventArgs e)
        {
            // The print button registers a portion at the current weight, or at 0 when there is no
            // reading.
            RegisterPortionCommand(m_weightProcessor.Weight?.Weight ?? 0.0m);
        }
        // Кнопка назад
        private void sbttnCancel_Click(object sender, EventArgs e)
        {    
            CancelCommand(false);
        }
        // Кнопка повторить
        private void sbttnRepeate_Click(object sender, EventArgs e)
        {
            
            RepeatCommand();
        }


        // Закрыть коробку
        private void sbttnBox_Click(object sender, EventArgs e)
        {
            CloseBoxCommand(false);
        }
        // Закрыть палету
        private void sbttnPallet_Click(object sender, EventArgs e)
        {
            // Passing false keeps the close confirmation unless FastPalletClosing is set.
            ClosePalletCommand(false);
        }
        // Переменные и тара
        private void sbttnVariables_Click(object sender, EventArgs e)
        {
            using (var f = new WorkTimeSettingsForm(m_project, m_stateSaver))
            {
                // The tare label is refreshed only when the dialog closes with OK.
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    UpdateTaraLabel();
                }
            }
        }
        // Кнопка пауза
        private void sbttnPause_Click(object sender, EventArgs e)
        {
            // The pause flag is set before the dialog opens and cleared only on OK, so closing the
            // pause form any other way leaves scanned products ignored.
            m_isPause = true;
            using (var f = new PauseForm())
            {
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_isPause = false;
                }
            }
        }

        private void sbttnProductLeft_Click(object sender, EventArgs e)
        {
            
            // At the first item, or with nothing selected (index -1), stepping left changes
            // nothing.
            int selectId = cbProducts.SelectedIndex;
            selectId--;
            if (selectId >= 0)
            {
                cbProducts.SelectedIndex = selectId;
            }
        }

        private void sbttnProductRight_Click(object sender, EventArgs e)
        {
            
            // With nothing selected (index -1), stepping right selects the first item; at the last
            // item nothing changes.
            int selectId = cbProducts.SelectedIndex;
            selectId++;
            if (selectId <= cbProducts.Properties.Items.Count - 1)
            {
                cbProducts.SelectedIndex = selectId;
            }
        }

        private void sbttnOperatorLeft_Click(object sender, EventArgs e)
        {
            // Operator stepping follows the same bounds as the product buttons.
            int selectId = cbOperators.SelectedIndex;
            selectId--;
            if (selectId >= 0)
            {
                cbOperators.SelectedIndex = selectId;
            }
        }

        private void sbttnOperatorRight_Click(object sender, EventArgs e)
        {
            int selectId = cbOperators.SelectedIndex;
            selectId++;
            if (selectId <= cbOperators.Properties.Items.Count - 1)
            {
                cbOperators.SelectedIndex = selectId;
            }
        }

        private void cbProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A product change drops the selected portion tare before the tare label is recomputed
            // for the new product.
            m_project.SelectedPortionTara = null;
            m_project.SelectedProduct = ((CommonItemComboBoxItem)cbProducts.SelectedItem).DataRow;
            UpdateTaraLabel();
            UpdateNomenclatureVariables();
        }

        private void UpdateTaraLabel()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(UpdateTaraLabel));
                return;
            }

            // The tare weight and name come from the "Weight" and "Name" columns; with no tare the
            // label shows 0 and an empty name.
            m_project.SelectedTara = GetSelectedTara();
            var taraWeight = m_project.SelectedTara == null ? decimal.Zero : (decimal)m_project.SelectedTara["Weight"];
            var taraName = m_project.SelectedTara == null ? string.Empty : (string)m_project.SelectedTara["Name"];
            layoutControlItem_Tara.Text = "ТАРА " + taraName;
            lcTare.Text = taraWeight.ToString();
        }

        private void cbOperators_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, such as while the list is being cleared, is ignored without
            // saving.
            if (cbOperators.SelectedItem == null)
            {
                return;
            }
            m_project.SelectedOperator = ((CommonItemComboBoxItem)cbOperators.SelectedItem).DataRow;
            UpdateOperatorVariables();
            // The chosen operator is persisted at once when a state saver exists.
            m_stateSaver?.SaveState();
        }


        private void XtraDialogForm_Click(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.XtraForm)((PictureBox)sender).Parent).Close();
        }
        private void imageSlider1_DoubleClick(object sender, EventArgs e)
        {
            var image = ((ImageSlider)sender).CurrentImage;
            if (image != null)
            {
                // The preview is a borderless form the size of the image, centred on screen;
                // clicking the picture closes it through XtraDialogForm_Click.
                DevExpress.XtraEditors.XtraForm form = new DevExpress.XtraEditors.XtraForm()
                {
                    Size = new System.Drawing.Size(image.Size.Width, image.Height),
                    StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen,
                    FormBorderStyle = System.Windows.Forms.FormBorderStyle.None
                };
                PictureBox pictureBox = new PictureBox();
                // The preview shows the slider's own image instance; disposing the form and its
                // picture box once it is closed leaves that image alone.
                pictureBox.Image = image;
                pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
                form.Controls.Add(pictureBox);
                pictureBox.Click += XtraDialogForm_Click;
                form.ShowDialog();
                form.Dispose();
            }
        }

        /// <summary>
        /// Открывает форму "Состояние упаковки"
        /// </summary>
        private void sbttnWorkStatus_Click(object sender, EventArgs e)
        {
            // The work status form is shown modally over this control.
            using (var form = new WorkStatusForm(m_workStatus))
            {
                form.ShowDialog();
            }
        }

        private void svgImageBox1_Click(object sender, EventArgs e)
        {

        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox writes the global setting that PrintLabelOnPortionSafe reads on each
            // call, so the change takes effect with the next portion.
            Settings.Instance.IsPrintPortionLabel = checkEdit1.Checked;
        }
    }

}
