/*
 * An editable grid of the runtime counters of every product in Program.Project, with one row per
 * counter. The product Id is hidden, and the product and counter names are read-only. On OK, any
 * pending cell edit is ended, and each row's value is written back to the counter found by product
 * Id and counter name. The state is then saved through a new manual StateSaver. With no project
 * loaded, the grid is empty and OK only closes.
 */
using Common;
using DevExpress.XtraEditors;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SimplePackingDesktop.Controls
{
    /// <summary>The loaded project's counters per product, editable; OK saves them in the state.</summary>
    public class XtraStateEditForm : XtraForm
    {
        private readonly DataTable m_counters = new DataTable();

        public XtraStateEditForm()
        {
            Text = "Состояние счетчиков";
            ClientSize = new Size(560, 420);
            StartPosition = FormStartPosition.CenterParent;
            m_counters.Columns.Add("Id", typeof(int));
            m_counters.Columns.Add("Номенклатура", typeof(string));
            m_counters.Columns.Add("Счетчик", typeof(string));
            m_counters.Columns.Add("Значение", typeof(int));
            var project = Program.Project;
            if (project != null)
            {
                foreach (var product in project.DataSet.Tables["Products"].AsEnumerable())
                {
                    // Each row carries the product Id so that OK can find the counter again; the
                    // product name is for display only.
                    project.RuntimeProductCounters[(int)product["Id"]].ForEach(x => m_counters.Rows.Add(product["Id"], product["Name"], x.Name, x.Value));
                }
            }
            var grid = new DataGridView { Dock = DockStyle.Top, Height = 360, DataSource = m_counters, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            // The grid creates its columns while binding, so hiding and locking them has to wait
            // for DataBindingComplete.
            grid.DataBindingComplete += (s, e) =>
            {
                grid.Columns["Id"].Visible = false;
                grid.Columns["Номенклатура"].ReadOnly = grid.Columns["Счетчик"].ReadOnly = true;
            };
            var ok = new SimpleButton { Text = "OK", Bounds = new Rectangle(340, 375, 95, 32), DialogResult = DialogResult.OK };
            ok.Click += (s, e) =>
            {
                if (project == null)
                {
                    return;
                }
                // Commits a cell that is still being edited, so its value reaches the table before
                // it is read.
                grid.EndEdit();
                foreach (DataRow row in m_counters.Rows)
                {
                    // The counter is matched by name within its product; if two counters share a
                    // name, only the first gets the value.
                    project.RuntimeProductCounters[(int)row["Id"]].First(x => x.Name == (string)row["Счетчик"]).Value = (int)row["Значение"];
                }
                new StateSaver(project, StateSaverMode.Manual).SaveState();
            };
            var cancel = new SimpleButton { Text = "Отмена", Bounds = new Rectangle(445, 375, 95, 32), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { grid, ok, cancel });
        }
    }
}
