/*
 * Implements the packing commands of the single-mode work screen: registering a portion, closing a
 * box, cancelling the last portion and repeating the last label, plus the weight-processor and
 * barcode handlers that start them. Each command changes the box model in m_workStatus together
 * with the counters in m_registrator. When printing fails, the command undoes both before
 * returning. Journal records and state saves are written only after a label printed. Net weights
 * subtract a tare found through GetContainer: the operator's chosen container, else the one the
 * selected product names. The runtime variables that labels read are recomputed from the box,
 * pallet and registrator after every change.
 */
using BSLogs;
using Common;
using Common.WeightProcessors;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static BSCOMScanner.BSCOMScanner;

namespace SimplePackingDesktop.Controls
{
    public partial class SingleModeControlEx
    {
        /// <summary>
        /// The portion registered last, whose weights the portion variables give.
        /// </summary>
        private Portion m_lastPortion;

        /// <summary>
        /// Зарегистрировать порцию
        /// </summary>
        private void RegisterPortionCommand(decimal weight)
        {
            // Without a scale there is no weight: no tare is taken off and no limits are checked.
            bool withoutScale = Settings.Instance.IsWithoutScale;
            decimal grossWeight = weight;
            // Without a scale, gross and net are equal. Otherwise, for example, a gross of 1.250
            // with a 0.050 tare gives a net of 1.200.
            decimal netWeight = withoutScale ? grossWeight : GetNetWeight(grossWeight);

            // A rejected weight returns before anything changes, so the box, the counters and
            // m_lastPortion stay as they were.
            if (!withoutScale && !CheckForPoritionWeightInRange(netWeight))
            {
                Logger.Warning("the command was aborted because the weight is out of range");
                return;
            }

            // Kept so that a failed print can make the earlier portion the last one again.
            var previousPortion = m_lastPortion;
            // A product must be selected here; its Name goes into the portion and is passed to
            // CancelPortion if printing fails.
            m_lastPortion = new Portion((string)m_project.SelectedProduct["Name"], grossWeight, netWeight);
            m_workStatus.CurrentPallet.CurrentBox.AddPortion(m_lastPortion);
            m_registrator.RegisterPortion();

            // Runs before printing, so the label gets this portion's weights and the box counts
            // that already include it.
            UpdateRuntimeVariables();

            // A failed print takes the portion back out of the box and the counters.
            if (!PrintLabelOnPortionSafe())
            {
                m_workStatus.CurrentPallet.CurrentBox.RemovePortion();
                m_registrator.CancelPortion(m_lastPortion.Name);
                m_lastPortion = previousPortion;
                // Runs again so the variables show the previous portion instead of the one whose
                // label failed.
                UpdateRuntimeVariables();
                Logger.Warning("the command was aborted due printing error");
                return;
            }

            // The journal and the saved state only ever record portions whose label printed.
            m_journal.AddRecord(JournalRecordStatus.Portion);
            m_stateSaver?.SaveState();
            UpdateLabels();
        }

        /// <summary>
        /// Закрыть ящик
        /// </summary>
        private void CloseBoxCommand(bool skipDialog)
        {
            // Boxes can be turned off in the project settings; in that case the close is refused
            // with only a log entry and no message.
            if (!m_project.ProjectSettings.BoxEnabled)
            {
                Logger.Warning("the command was aborted due to Project Settings");
                return;
            }

            // Проверка что в ящике есть товар
            if (m_registrator.PortionCount == 0)
            {
                Logger.Warning("the command was aborted because a box is empty");
                XtraMessageBox.Show("Ящик пуст!", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Scanner commands pass skipDialog as true, and FastBoxClosing also skips the
            // confirmation.
            if (!skipDialog && !Settings.Instance.FastBoxClosing)
            {
                if (XtraMessageBox.Show("Закрыть ящик?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    Logger.Warning("the command was aborted due to user selection");
                    return;
                }
            }

            // Sets the tare for the box label: the box tare chosen by the operator, else the
            // container in the product's IdContainerBox column.
            m_project.SelectedTara = GetContainer(m_project.SelectedBoxTara, "IdContainerBox");

            // The close has two phases. CommitCloseBox runs only after the label printed and the
            // journal record was added. On a failed print, Cancel gets the same cancelInfo and the
            // pallet undoes the close with CancelCloseBox.
            var cancelInfo = m_registrator.BeginCloseBox();
            m_workStatus.CurrentPallet.CloseBox();

            if (!PrintLabelOnBoxSafe())
            {
                m_registrator.Cancel(cancelInfo);
                m_workStatus.CurrentPallet.CancelCloseBox();
                Logger.Warning("the command was aborted due printing error");
                return;
            }

            m_journal.AddRecord(JournalRecordStatus.CloseBox);

            m_registrator.CommitCloseBox(cancelInfo);
            m_stateSaver?.SaveState();

            // Refreshed only after the commit, so the variables read the registrator's counts as
            // they stand after the close.
            UpdateRuntimeVariables();
            UpdateLabels();
        }

        /// <summary>
        /// Отменить последнюю порцию открытого ящика
        /// </summary>
        private void CancelCommand(bool skipDialog)
        {
            // Emptiness is judged by the registrator's portion count, not by the box model.
            if (m_registrator.PortionCount == 0)
            {
                Logger.Warning("the command was aborted because a box is empty");
                XtraMessageBox.Show("Ящик пуст!", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A skipDialog of true, as sent by the scanner command, cancels without asking.
            if (!skipDialog && XtraMessageBox.Show("Отменить последнюю порцию?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                Logger.Warning("the command was aborted due to user selection");
                return;
            }

            // The removed portion's name and weights go into the journal, so the cancellation
            // record shows what was taken out.
            var portion = m_workStatus.CurrentPallet.CurrentBox.RemovePortion();
            m_journal.AddRecord(JournalRecordStatus.Cancel, portion.Name, portion.NetWeight, portion.GrossWeight);
            m_registrator.CancelPortion(portion.Name);
            // After a cancel no portion is last, so the portion weight variables fall back to 0.
            m_lastPortion = null;
            m_stateSaver?.SaveState();

            UpdateRuntimeVariables();
            UpdateLabels();
        }

        /// <summary>
        /// Повторить последнюю этикетку
        /// </summary>
        private void RepeatCommand()
        {
            // The default is one copy. With AskNumberOfCopies set, the operator may change it to a
            // whole number from 1 to 100.
            var copies = new NumericVariable { Name = "Количество копий", Value = 1m, MinValue = 1, MaxValue = 100, DecimalPlaces = 0 };
            if (Settings.Instance.AskNumberOfCopies)
            {
                using (var form = new VariablesEditForm(new[] { copies }))
                {
                    form.ShowDialog(this);
                }
            }

            try
            {
                // Value holds a decimal, so it is unboxed as decimal and then truncated to int;
                // for example, 3m gives 3 copies.
                m_printer.Repeat((int)(decimal)copies.Value);
                // Only a successful repeat is journalled. A PrintException is logged and shown to
                // the operator with its PrintState code.
                m_journal.AddRecord(JournalRecordStatus.Repeat);
            }
            catch (PrintException printEx)
            {
                Logger.Error(printEx);
                XtraMessageBox.Show(string.Format("Ошибка печати!\r\nКод ошибки {0}", printEx.PrintState), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chooses the weight-processing strategy from Settings.WeightProcessor, and any value
        /// other than the two named ones gets ZeroRequeired. All three strategies get the same
        /// minimum stable weight, tolerance, print-on-stable flag and optional range test. In
        /// comparator mode the range test is IsWeightInProductRange; otherwise it is null. Weights
        /// only lead to portions once this has run, because Print is wired here.
        /// </summary>
        private void WeightProcessorInit()
        {
            var settings = Settings.Instance;
            Func<decimal, bool> inRange = null;
            if (settings.ComparatorMode)
            {
                inRange = IsWeightInProductRange;
            }

            switch (settings.WeightProcessor)
            {
                case Settings.WeightProcessors.Bizerba:
                    m_weightProcessor = new Bizerba(settings.MinStableWeight, settings.Tolerance, m_printByStable, inRange);
                    break;
                case Settings.WeightProcessors.LessThanMinimum:
                    m_weightProcessor = new LessThanMinimum(settings.MinStableWeight, settings.Tolerance, m_printByStable, inRange);
                    break;
                default:
                    m_weightProcessor = new ZeroRequeired(settings.MinStableWeight, settings.Tolerance, m_printByStable, inRange);
                    break;
            }

            m_weightProcessor.Print += M_weightProcessor_Print;
        }

        /// <summary>
        /// The comparator's test: the net weight lies within the product's limits.
        /// </summary>
        private bool IsWeightInProductRange(decimal grossWeight)
        {
            // The processor reports gross weight, so the current tare is subtracted before the
            // limits are compared.
            decimal netWeight = GetNetWeight(grossWeight);
            var min = GetNomenclatureVariable("Минимальный вес");
            var max = GetNomenclatureVariable("Максимальный вес");
            // A missing limit variable means no bound on that side. For example, with a minimum of
            // 0.9 and no maximum, a net of 1.5 passes and 0.8 fails.
            return (min == null || netWeight >= Convert.ToDecimal(min.Value)) && (max == null || netWeight <= Convert.ToDecimal(max.Value));
        }

        private void M_weightProcessor_Print(object sender, EventArgs e)
        {
            // Readings that arrive while a message of this print is open, or during a pause, do not print.
            if (m_isPrintingDueWeightProcessor || m_isPause)
            {
                return;
            }

            // The flag is cleared in finally, so it resets even when registration throws.
            m_isPrintingDueWeightProcessor = true;
            try
            {
                // The processor's current reading is registered as the gross weight of the
                // portion.
                RegisterPortionCommand(m_weightProcessor.Weight.Weight);
            }
            finally
            {
                m_isPrintingDueWeightProcessor = false;
            }
        }

        private void M_scanner_OnReadBarcode(object sender, BarcodeEventArgs e)
        {
            // Barcode events can arrive on another thread, so the handler calls itself again
            // synchronously on the control's thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => M_scanner_OnReadBarcode(sender, e)));
                return;
            }

            Logger.Trace("Barcode " + e.Barcode);
            // Only the four command barcodes act, and each skips its confirmation dialog. Any
            // other barcode is only logged.
            switch (e.Barcode)
            {
                case CLOSE_BOX_CMD:
                    CloseBoxCommand(true);
                    break;
                case CLOSE_CONTAINER_CMD:
                    ClosePalletCommand(true);
                    break;
                case REPEAT_LAST_LABEL_CMD:
                    RepeatCommand();
                    break;
                case CANCEL_LAST_LABEL_CMD:
                    CancelCommand(true);
                    break;
                default:
                    Logger.Info("Unknown barcode " + e.Barcode);
                    break;
            }
        }

        /// <summary>
        /// The tare chosen for portions, else the product's own container.
        /// </summary>
        private DataRow GetSelectedTara() => GetContainer(m_project.SelectedPortionTara, "IdContainer");

        private decimal GetNetWeight(decimal grossWeight)
        {
            var tara = GetSelectedTara();
            // When no tare is found, the gross weight is taken as the net weight.
            return grossWeight - (tara == null ? 0m : (decimal)tara["Weight"]);
        }

        /// <summary>
        /// The container chosen, else the one that the selected product names in the given column.
        /// </summary>
        private DataRow GetContainer(DataRow selected, string productColumn)
        {
            // An explicit choice always wins. With no product selected there is nothing to fall
            // back to, so the null choice is returned.
            if (selected != null || m_project.SelectedProduct == null)
            {
                return selected;
            }

            // A DBNull or non-int value in the column becomes null through as int? before the
            // project's lookup.
            return m_project.GetContainer(m_project.SelectedProduct[productColumn] as int?);
        }

        /// <summary>
        /// The gross weight that a box or pallet has once closed: an open one gets the tare that closing gives it.
        /// </summary>
        private decimal GrossWeightWhenClosed(decimal grossWeight, bool isClosed, DataRow selected, string productColumn)
        {
            // A closed box or pallet is reported as it is. An open one adds the tare that closing
            // gives it; for example, an open box of 10.0 with a 0.5 box tare reports 10.5.
            var tara = isClosed ? null : GetContainer(selected, productColumn);
            return grossWeight + (tara == null ? 0m : (decimal)tara["Weight"]);
        }

        private Variable GetNomenclatureVariable(string name)
        {
            return m_project.PortionVariables.FirstOrDefault(x => x.Scope == VariableScope.Nomenclature && x.Name == name);
        }

        /// <summary>
        /// Each nomenclature variable takes the selected product's column of the same name.
        /// </summary>
        private void UpdateNomenclatureVariables()
        {
            if (m_project.SelectedProduct == null)
            {
                return;
            }

            foreach (var variable in m_project.PortionVariables.Where(x => x.Scope == VariableScope.Nomenclature))
            {
                // Skipped when the product table has no column of that name or the value is
                // DBNull, so the variable keeps its previous value.
                if (m_project.SelectedProduct.Table.Columns.Contains(variable.Name) && m_project.SelectedProduct[variable.Name] != DBNull.Value)
                {
                    var value = m_project.SelectedProduct[variable.Name];
                    // Numeric variables get a decimal, so an int column value of 5 becomes 5m;
                    // other variables take the raw value.
                    variable.Value = variable is NumericVariable ? Convert.ToDecimal(value) : value;
                }
            }
        }

        private void UpdateRuntimeVariables()
        {
            UpdatePortionVariables();
            UpdateBoxVariables();
            UpdateContainterVariables();
        }

        private void UpdatePortionVariables()
        {
            m_project.SetVariable("ВесБрутто", m_lastPortion?.GrossWeight ?? 0m, VariableScope.Portion);
            m_project.SetVariable("ВесНетто", m_lastPortion?.NetWeight ?? 0m, VariableScope.Portion);
        }

        private void UpdateBoxVariables()
        {
            var box = m_workStatus?.CurrentPallet.CurrentBox;
            // The box number is one more than the registrator's box count, which makes it the
            // number of the box now open.
            m_project.SetVariable("НомерЯщика", m_registrator.BoxCount + 1, VariableScope.Box);
            m_project.SetVariable("ПорцийВЯщике", m_registrator.PortionCount, VariableScope.Box);
            m_project.SetVariable("ВесБруттоЯщика", box == null ? 0m : GrossWeightWhenClosed(box.GrossWeight, box.IsClosed, m_project.SelectedBoxTara, "IdContainerBox"), VariableScope.Box);
            m_project.SetVariable("ВесНеттоЯщика", box?.NetWeight ?? 0m, VariableScope.Box);
        }

        private void UpdateContainterVariables()
        {
            var pallet = m_workStatus?.CurrentPallet;
            // The pallet number is one more than the number of closed pallets; with two closed,
            // the current one is 3.
            m_project.SetVariable("НомерПаллеты", (m_workStatus?.Pallets.Count(x => x.IsClosed) ?? 0) + 1, VariableScope.Container);
            m_project.SetVariable("ЯщиковНаПаллете", m_registrator.BoxCount, VariableScope.Container);
            m_project.SetVariable("ВесБруттоПаллеты", pallet == null ? 0m : GrossWeightWhenClosed(pallet.GrossWeight, pallet.IsClosed, m_project.SelectedContainerTara, "IdContainerPallet"), VariableScope.Container);
            m_project.SetVariable("ВесНеттоПаллеты", pallet?.NetWeight ?? 0m, VariableScope.Container);
        }

        private void UpdateOperatorVariables()
        {
            // With no operator selected, the name is empty.
            m_project.SetVariable("Оператор", m_project.SelectedOperator?["Name"] ?? string.Empty, VariableScope.Operator);
        }
    }
}
