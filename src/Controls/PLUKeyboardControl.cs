/*
 * Builds a keypad with one button per row of the project's Products table. It raises
 * ProductChangeEvent with that row when a button is clicked, or when the USB scanner reads a code
 * that matches a product Id. Scanner reads are moved onto the control's thread with BeginInvoke
 * before the lookup runs. DeInit unsubscribes from the scanner and disposes it.
 */
using Common;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Drawing;
using System.Linq;

namespace SimplePackingDesktop.Controls
{
    /// <summary>
    /// The product keypad: a button per product. A click, or a product Id read from the PLU
    /// device, raises ProductChangeEvent with the product's row.
    /// </summary>
    public class PLUKeyboardControl : XtraUserControl
    {
        private const int ButtonWidth = 130;
        private const int ButtonHeight = 50;
        private const int Columns = 3;
        private readonly Project m_project;
        private readonly USBScanner.USBScanner m_usbScanner;

        public event Action<DataRow> ProductChangeEvent;

        public PLUKeyboardControl(Project project, USBScanner.USBScanner usbScanner)
        {
            m_project = project;
            m_usbScanner = usbScanner;
            // The list is taken once here, so products added to the table later get no button.
            var products = project.DataSet.Tables["Products"].AsEnumerable().ToList();
            for (int i = 0; i < products.Count; i++)
            {
                var product = products[i];
                // Buttons fill rows of three from left to right. For example, index 4 lands in
                // column 1, row 1, at (130, 50), and is sized 126x46 to leave a 4-pixel gap.
                var button = new SimpleButton
                {
                    Text = (string)product["Name"],
                    Bounds = new Rectangle(i % Columns * ButtonWidth, i / Columns * ButtonHeight, ButtonWidth - 4, ButtonHeight - 4),
                };
                // Each lambda captures its own row, because product is declared inside the loop
                // body.
                button.Click += (s, e) => ProductChangeEvent?.Invoke(product);
                Controls.Add(button);
            }
            // The height is the number of rows rounded up, with at least one row. For example, 7
            // products give (7+2)/3 = 3 rows, or 150 pixels, and zero products still give 50.
            Size = new Size(Columns * ButtonWidth, Math.Max(1, (products.Count + Columns - 1) / Columns) * ButtonHeight);
            if (m_usbScanner != null)
            {
                m_usbScanner.CodeRead += UsbScanner_CodeRead;
            }
        }

        private void UsbScanner_CodeRead(string code)
        {
            BeginInvoke(new Action(() =>
            {
                // The trimmed code is compared with the decimal text of each Id. A code with no
                // match only logs a warning and raises no event.
                var product = m_project.DataSet.Tables["Products"].AsEnumerable().FirstOrDefault(x => ((int)x["Id"]).ToString() == code.Trim());
                if (product != null)
                {
                    ProductChangeEvent?.Invoke(product);
                }
                else
                {
                    BSLogs.Logger.Warning("PLU: no product with Id " + code);
                }
            }));
        }

        /// <summary>Releases the device.</summary>
        public void DeInit()
        {
            if (m_usbScanner != null)
            {
                m_usbScanner.CodeRead -= UsbScanner_CodeRead;
                m_usbScanner.Dispose();
            }
        }
    }
}
