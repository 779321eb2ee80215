/*
 * Builds a fixed-size dialog, centred on its owner, with a large bold caption and one button. The
 * button's DialogResult.OK closes a modal ShowDialog, and since the button is the AcceptButton,
 * Enter does the same.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace SimplePackingDesktop.Controls
{
    /// <summary>"Пауза": its button ends the pause.</summary>
    public class PauseForm : XtraForm
    {
        public PauseForm()
        {
            Text = "Пауза";
            ClientSize = new Size(360, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Пауза", Font = new Font(Font.FontFamily, 24, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(0, 10, 360, 70) });
            var resume = new SimpleButton { Text = "Продолжить", Bounds = new Rectangle(100, 100, 160, 45), DialogResult = DialogResult.OK };
            Controls.Add(resume);
            AcceptButton = resume;
        }
    }
}
