using DevExpress.XtraEditors;
using HonestSign.Controls;
using SimplePackingDesktop.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace SimplePackingDesktop
{
    /// <summary>
    /// The work screen and the settings page on two tabs. The page that is shown is initialized,
    /// the page that is left and the page open at closing are deinitialized, and the settings are
    /// saved when the window closes.
    /// </summary>
    public class MainForm : XtraForm
    {
        private readonly TabControl m_tabs = new TabControl { Dock = DockStyle.Fill };
        private IBaseControl m_page;

        public MainForm()
        {
            Text = "Упаковка";
            Size = new Size(1200, 860);
            StartPosition = FormStartPosition.CenterScreen;
            AddPage("Работа", new SingleModeControlEx { Dock = DockStyle.Fill });
            AddPage("Настройки", new SettingsControlEx());
            Controls.Add(m_tabs);
            Shown += (s, e) => ShowPage();
            m_tabs.SelectedIndexChanged += (s, e) => ShowPage();
            FormClosing += (s, e) =>
            {
                m_page?.Deinitialize();
                Settings.Instance.Save();
            };
        }

        private void AddPage(string text, Control page)
        {
            var tab = new TabPage(text);
            tab.Controls.Add(page);
            m_tabs.TabPages.Add(tab);
        }

        private void ShowPage()
        {
            m_page?.Deinitialize();
            m_page = (IBaseControl)m_tabs.SelectedTab.Controls[0];
            m_page.Initialize();
        }
    }
}
