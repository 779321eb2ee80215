/*
 * A dialog for choosing the portion, box and pallet tares from the Containers table, which can
 * also open an editor for the project's numeric portion variables. Each combo starts on the
 * project's current choice, or on the empty first entry when no row matches. Only OK writes the
 * three choices back to the project and saves the state. Cancel leaves the tare selections as they
 * were.
 */
using Common;
using DevExpress.XtraEditors;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SimplePackingDesktop.Controls
{
    /// <summary>
    /// "Переменные и тара": the portion, box and pallet tare (an empty choice keeps the product's)
    /// and the project's numeric variables. OK saves the state.
    /// </summary>
    public class WorkTimeSettingsForm : XtraForm
    {
        private readonly Project m_project;
        private readonly StateSaver m_stateSaver;
        private readonly ComboBox m_portionTara;
        private readonly ComboBox m_boxTara;
        private readonly ComboBox m_containerTara;

        public WorkTimeSettingsForm(Project project, StateSaver stateSaver)
        {
            m_project = project;
            m_stateSaver = stateSaver;
            Text = "Переменные и тара";
            ClientSize = new Size(420, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            m_portionTara = AddTaraChoice("Тара порции", 15, project.SelectedPortionTara);
            m_boxTara = AddTaraChoice("Тара ящика", 50, project.SelectedBoxTara);
            m_containerTara = AddTaraChoice("Тара паллеты", 85, project.SelectedContainerTara);
            var variables = new SimpleButton { Text = "Переменные", Location = new Point(15, 150), Size = new Size(120, 32) };
            variables.Click += (s, e) =>
            {
                // Only NumericVariable instances from the portion variables are offered for
                // editing.
                using (var form = new VariablesEditForm(m_project.PortionVariables.OfType<NumericVariable>()))
                {
                    form.ShowDialog(this);
                }
            };
            var ok = new SimpleButton { Text = "OK", Location = new Point(200, 150), Size = new Size(95, 32), DialogResult = DialogResult.OK };
            ok.Click += (s, e) =>
            {
                // The tares are written only here, on OK, and SaveState is skipped when no state
                // saver was passed in.
                m_project.SelectedPortionTara = ((CommonItemComboBoxItem)m_portionTara.SelectedItem).DataRow;
                m_project.SelectedBoxTara = ((CommonItemComboBoxItem)m_boxTara.SelectedItem).DataRow;
                m_project.SelectedContainerTara = ((CommonItemComboBoxItem)m_containerTara.SelectedItem).DataRow;
                m_stateSaver?.SaveState();
            };
            var cancel = new SimpleButton { Text = "Отмена", Location = new Point(305, 150), Size = new Size(95, 32), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { variables, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private ComboBox AddTaraChoice(string text, int y, DataRow selected)
        {
            // Lists an empty entry first, then every container labelled with its name and its
            // weight in N3 format, so 0.45 shows with three decimals.
            var items = new[] { new CommonItemComboBoxItem { Name = string.Empty } }.Concat(m_project.DataSet.Tables["Containers"].AsEnumerable()
                .Select(x => new CommonItemComboBoxItem { Id = (int)x["Id"], Name = string.Format("{0} ({1:N3})", x["Name"], x["Weight"]), DataRow = x })).ToArray();
            var comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, y), Size = new Size(260, 25) };
            comboBox.Items.AddRange(items);
            // Rows are compared by reference, so a null tare, or one that is not a row of this
            // table, selects the empty entry.
            comboBox.SelectedItem = items.FirstOrDefault(x => x.DataRow == selected) ?? items[0];
            // The label and the combo share the y offset, and the label sits 3 pixels lower to
            // line up with the combo's text.
            Controls.Add(new Label { Text = text, Location = new Point(15, y + 3), AutoSize = true });
            Controls.Add(comboBox);
            return comboBox;
        }
    }
}
