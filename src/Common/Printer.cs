/*
 * Renders label layouts to bitmaps and prints them on the label printer that the layout's name
 * selects. Print takes the printer id from the settings, finds it among the enumerated printers,
 * draws the label and prints it. It keeps the bitmap and the printer so that Repeat can send the
 * same image again without redrawing. Both methods also write a fresh PNG copy of the image for
 * preview.
 */
using BSLabelPrinter;
using Common.Label;
using SimplePackingDesktop;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ZXing;
using ZXing.Common;

namespace Common
{
    public enum PrintState { PrinterNotFound, NothingToRepeat }

    public class PrintException : Exception
    {
        public PrintException(PrintState printState)
            : base("Ошибка печати: " + printState)
        {
            PrintState = printState;
        }

        public PrintState PrintState { get; }
    }

    /// <summary>
    /// Draws label layouts and sends them to the label printer that the settings choose for their
    /// kind: a layout whose name holds "portion", "box" or "container".
    /// </summary>
    public class Printer
    {
        private readonly bool m_isDemo;
        /// <summary>
        /// Owned here: it is disposed and replaced after each Print whose printing returns, and it
        /// stays null until the first one.
        /// </summary>
        private Bitmap m_lastLabel;
        private ILabelPrinter m_lastPrinter;

        public Printer(Project project, bool isDemo)
        {
            m_isDemo = isDemo;
        }

        /// <summary>Prints the label and returns the path of a new PNG of it for the preview.</summary>
        public string Print(LabelTemplate2024 label, int repeats)
        {
            // Names are tested in this order and case-sensitively, so a name holding both
            // "portion" and "box" goes to the portion printer. A name with none of the three gives
            // a null id, which the predicate never matches, so PrinterNotFound is thrown.
            var printerId = label.Name.Contains("portion") ? Settings.Instance.PrinterPortionId
                : label.Name.Contains("box") ? Settings.Instance.PrinterBoxId
                : label.Name.Contains("container") ? Settings.Instance.PrinterPalletId : null;
            var printer = new PrinterEnumerator().EnumeratePrinters().FirstOrDefault(x => printerId != null && x.Id == printerId)
                ?? throw new PrintException(PrintState.PrinterNotFound);
            var image = Draw(label);
            printer.Print(image, repeats);
            m_lastLabel?.Dispose();
            m_lastLabel = image;
            m_lastPrinter = printer;
            return SavePreview(image);
        }

        /// <summary>Prints the last printed label again.</summary>
        public string Repeat(int copies)
        {
            if (m_lastLabel == null)
            {
                throw new PrintException(PrintState.NothingToRepeat);
            }
            // m_lastPrinter is set together with m_lastLabel, so it is set here. Formulas are not
            // evaluated again, so values such as weights are those of the first print.
            m_lastPrinter.Print(m_lastLabel, copies);
            return SavePreview(m_lastLabel);
        }

        private static string SavePreview(Bitmap image)
        {
            var folder = Path.Combine(Utils.SPDDir, "preview");
            Directory.CreateDirectory(folder);
            // Each call gets a new GUID name, so earlier previews stay, and the folder is created
            // on first use.
            var path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".png");
            image.Save(path, ImageFormat.Png);
            return path;
        }

        private Bitmap Draw(LabelTemplate2024 label)
        {
            var image = new Bitmap(label.Width, label.Height);
            using (var graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.White);
                // Items are drawn in list order, later ones over earlier ones. Each item's Value
                // evaluates its formula now, so the formula resolvers must be set before printing.
                foreach (var item in label.Items)
                {
                    var area = new Rectangle(item.X, item.Y, item.Width, item.Height);
                    if (item is BarcodeLabel barcode)
                    {
                        // The format name must match a ZXing BarcodeFormat member exactly, or
                        // Enum.Parse throws. The code is sized to the item's area with no margin.
                        var writer = new BarcodeWriter
                        {
                            Format = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), barcode.Format),
                            Options = new EncodingOptions { Width = item.Width, Height = item.Height, Margin = 0 },
                        };
                        using (var code = writer.Write(barcode.Value))
                        {
                            graphics.DrawImage(code, area);
                        }
                    }
                    else
                    {
                        // Every item that is not a barcode is taken as a text label, and its text
                        // wraps within its area.
                        using (var font = new Font(FontFamily.GenericSansSerif, ((TextLabel)item).FontSize))
                        {
                            graphics.DrawString(item.Value, font, Brushes.Black, area);
                        }
                    }
                }
                if (m_isDemo)
                {
                    // The watermark's font size is a quarter of the label height, for example 100
                    // for a 400-pixel label. It is drawn centred in semi-transparent red, with
                    // alpha 120 of 255.
                    using (var font = new Font(FontFamily.GenericSansSerif, label.Height / 4f, FontStyle.Bold))
                    using (var brush = new SolidBrush(Color.FromArgb(120, Color.Red)))
                    {
                        graphics.DrawString("ДЕМО", font, brush, new RectangleF(0, 0, label.Width, label.Height),
                            new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                    }
                }
            }
            return image;
        }
    }
}
