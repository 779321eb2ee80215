/*
 * Shows a dialog that stacks one VariableEditControl per variable in a scrolling panel. Edits go
 * directly to the variable objects passed in.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SimplePackingDesktop.Controls
{
    public partial class VariablesEditForm : Form
    {
        private IEnumerable<Common.Variable> m_variables;

        public VariablesEditForm(IEnumerable<Variable> variables)
        {
            this.InitializeComponent();

            m_variables = variables;
        }

        private void VariablesEditForm_Load(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;

            // Places controls top to bottom at x 0, each one below the last by its height. If each
            // control is 41 high, they land at 0, 41, 82.
            m_variables.ToList().ForEach(v =>
            {
                VariableEditControl control = new VariableEditControl(v);
                control.Location = new System.Drawing.Point(x, y);
                control.Visible = true;
                y += control.Height;
                panel1.Controls.Add(control);
            });
        }
    }
}
