/*
 * Edits one numeric variable through a label, a NumericUpDown and two step buttons. The
 * constructor sets the editor's range, step and precision from the variable. Each change of the
 * editor value that differs from the stored value is written back to the variable and announced
 * through PropertyChanged.
 */
using Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SimplePackingDesktop.Controls
{
    public partial class VariableEditControl : UserControl, INotifyPropertyChanged
    {
        private Variable m_variable;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public VariableEditControl(Variable variable)
        {
            InitializeComponent();

            m_variable = variable;

            lblName.Text = m_variable.Name;
            // The range is opened wide so that any value can be set. Narrowing Minimum and Maximum
            // afterwards pulls Value into the variable's own range.
            nudValue.Minimum = decimal.MinValue;
            nudValue.Maximum = decimal.MaxValue;
            nudValue.Value = (decimal)m_variable.Value;
            // The variable must be a NumericVariable; any other type makes these casts throw.
            nudValue.Minimum = ((NumericVariable)m_variable).MinValue;
            nudValue.Maximum = ((NumericVariable)m_variable).MaxValue;
            // Example: DecimalPlaces of 2 gives a coef of 100 and a step of 0.01.
            var coef = Math.Pow(10, (double)((NumericVariable)m_variable).DecimalPlaces);
            nudValue.Increment = (decimal)(1 / coef);
            nudValue.DecimalPlaces = (int)((NumericVariable)m_variable).DecimalPlaces;
        }

        private void nudValue_ValueChanged(object sender, EventArgs e)
        {
            // Skips the write when the value already matches. The empty property name marks all
            // properties as changed.
            if ((decimal)m_variable.Value != nudValue.Value)
            {
                m_variable.Value = nudValue.Value;
                NotifyPropertyChanged("");
            }
        }

        private void bttnPortionLeft_Click(object sender, EventArgs e)
        {
            // Steps down one Increment only if the result stays at or above Minimum, because
            // NumericUpDown rejects values outside its range. Example: with a minimum of 0, a
            // value of 0.01 goes to 0 and then stays there.
            decimal result = nudValue.Value - nudValue.Increment;
            if(result >= nudValue.Minimum)
            {
                nudValue.Value = result;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            decimal result = nudValue.Value + nudValue.Increment;
            if (result <= nudValue.Maximum)
            {
                nudValue.Value = result;
            }
        }
    }
}
