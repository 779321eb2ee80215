// Stand-in for the DevExpress WinForms control library, which no registry here serves: the few
// members that the project calls, written on plain WinForms. Absent resources give null fonts and
// images, which are tolerated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image; the stand-in draws every one as a blank placeholder.</summary>
    public class SvgImage
    {
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.Utils.Svg;
    using DevExpress.XtraEditors.Controls;

    public enum ImageLocation { Default, TopCenter, MiddleCenter }

    public class AppearanceOptions
    {
        private readonly AppearanceObject m_owner;
        private bool m_useFont;

        internal AppearanceOptions(AppearanceObject owner) { m_owner = owner; }

        public bool UseFont { get => m_useFont; set { m_useFont = value; m_owner.Apply(); } }
    }

    public class AppearanceObject
    {
        private readonly Control m_control;
        private Font m_font;

        internal AppearanceObject(Control control)
        {
            m_control = control;
            Options = new AppearanceOptions(this);
        }

        public Font Font { get => m_font; set { m_font = value; Apply(); } }

        public AppearanceOptions Options { get; }

        internal void Apply()
        {
            if (Options != null && Options.UseFont && m_font != null)
            {
                m_control.Font = m_font;
            }
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }
    }

    public class XtraForm : Form
    {
    }

    /// <summary>
    /// Unlike DevExpress, whose message box is drawn by its own skinned form, this one shows the
    /// system MessageBox when no Responder is set.
    /// </summary>
    public static class XtraMessageBox
    {
        /// <summary>When set (by a test), answers in place of the user and no window is shown.</summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> Responder { get; set; }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Responder != null)
            {
                return Responder(text, caption, buttons);
            }
            return owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    public class ImageOptions
    {
        public ImageLocation Location { get; set; }
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            ImageOptions = new ImageOptions();
        }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// The stub's button never draws ImageOptions.SvgImage, unlike DevExpress, which shows the
        /// image at ImageOptions.Location.
        /// </summary>
        public ImageOptions ImageOptions { get; }
    }

    public class LabelControl : Label
    {
    }

    public class GroupControl : GroupBox
    {
    }

    public class PanelControl : Panel
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
    }

    public class CheckEdit : CheckBox
    {
    }

    public class ComboBoxProperties
    {
        internal ComboBoxProperties(ComboBoxEdit owner) { Items = new ComboBoxItemCollection(owner); }

        public ComboBoxItemCollection Items { get; }
    }

    public class ComboBoxEdit : ComboBox
    {
        internal bool m_isClearing;

        public ComboBoxEdit()
        {
            // A list that cannot be typed into, whereas DevExpress's ComboBoxEdit lets the user
            // type text by default.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new ComboBoxProperties(this);
        }

        public ComboBoxProperties Properties { get; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Clearing the items does not count as a change of the chosen value.
            if (!m_isClearing)
            {
                base.OnSelectedIndexChanged(e);
            }
        }
    }

    /// <summary>Draws its image as a framed placeholder.</summary>
    public class SvgImageBox : Control
    {
        private SvgImage m_svgImage;

        public SvgImage SvgImage { get => m_svgImage; set { m_svgImage = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_svgImage != null)
            {
                // Only a frame is drawn, and only when an image is set; DevExpress renders the SVG
                // itself.
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            }
        }
    }

    public class ImageSlider : PictureBox
    {
        public ImageSlider()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            Images = new SliderImageCollection(this);
        }

        public SliderImageCollection Images { get; }

        public int CurrentImageIndex
        {
            get => Image == null ? -1 : Images.IndexOf(Image);
            set => Image = value >= 0 && value < Images.Count ? Images[value] : null;
        }

        public Image CurrentImage => Image;
    }

    public class SliderImageCollection : Collection<Image>
    {
        private readonly ImageSlider m_owner;

        internal SliderImageCollection(ImageSlider owner) { m_owner = owner; }

        protected override void ClearItems()
        {
            m_owner.Image = null;
            base.ClearItems();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly ComboBoxEdit m_owner;

        internal ComboBoxItemCollection(ComboBoxEdit owner) { m_owner = owner; }

        public int Count => m_owner.Items.Count;

        public void Add(object item) => m_owner.Items.Add(item);

        public void AddRange(ICollection items) => m_owner.Items.AddRange(items.Cast<object>().ToArray());

        public void Clear()
        {
            m_owner.m_isClearing = true;
            try
            {
                m_owner.Items.Clear();
            }
            finally
            {
                m_owner.m_isClearing = false;
            }
        }

        public IEnumerator GetEnumerator() => m_owner.Items.GetEnumerator();
    }
}

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// A plain panel: child controls stay where they are put, whereas DevExpress's LayoutControl
    /// arranges its items itself.
    /// </summary>
    public class LayoutControl : Panel
    {
    }

    public class LayoutControlGroup
    {
    }

    /// <summary>The caption of a laid-out control.</summary>
    public class LayoutControlItem : Label
    {
        public LayoutControlItem() { AutoSize = true; }
    }

    public class EmptySpaceItem
    {
    }
}

namespace DevExpress.XtraReports.UI
{
    using BSLabelPrinter;

    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] => this.First(x => x.Name == name);
    }

    public class XtraReport
    {
        public object DataSource { get; set; }

        public ParameterCollection Parameters { get; } = new ParameterCollection();
    }

    public class PrinterSettings
    {
        public string PrinterName { get; set; }
        public short Copies { get; set; } = 1;
    }

    /// <summary>
    /// Prints a report as text: its parameters, then the rows of its DataSource with their
    /// properties under their Display names, nested lists indented.
    /// </summary>
    public class ReportPrintTool
    {
        private readonly XtraReport m_report;

        public ReportPrintTool(XtraReport report, bool showPrintMarginsWarning)
        {
            m_report = report;
        }

        public PrinterSettings PrinterSettings { get; } = new PrinterSettings();

        /// <summary>
        /// DevExpress prints the report's designed layout to the named printer; this writes the
        /// parameters and rows as text to a folder printer, one file per copy, and uses the first
        /// printer when no name is set.
        /// </summary>
        public void Print()
        {
            var text = new StringBuilder();
            text.AppendLine(m_report.GetType().Name);
            foreach (var parameter in m_report.Parameters)
            {
                text.AppendLine(parameter.Name + ": " + parameter.Value);
            }
            WriteRows(text, m_report.DataSource as IEnumerable, 0);
            for (int copy = 0; copy < PrinterSettings.Copies; copy++)
            {
                FolderPrinter.Find(PrinterSettings.PrinterName).Print(text.ToString());
            }
        }

        private static void WriteRows(StringBuilder text, IEnumerable rows, int level)
        {
            if (rows == null)
            {
                return;
            }
            foreach (var row in rows)
            {
                foreach (var property in row.GetType().GetProperties())
                {
                    string name = property.GetCustomAttribute<DisplayAttribute>()?.Name
                        ?? property.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? property.Name;
                    object value = property.GetValue(row);
                    text.Append(new string(' ', level * 4)).Append(name);
                    if (value is IEnumerable list && !(value is string))
                    {
                        text.AppendLine(":");
                        WriteRows(text, list, level + 1);
                    }
                    else
                    {
                        text.AppendLine(": " + value);
                    }
                }
                text.AppendLine();
            }
        }
    }
}
