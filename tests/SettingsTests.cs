/*
 * Drives the settings page through its private controls, reached with TestKit.Get, and checks what
 * reaches Settings.Instance. The constructor resets state, places the page on a shown Form and
 * only then calls Initialize. In WinForms a control reports Visible as false while its form is not
 * shown, so the visibility checks depend on this order.
 */
using Microsoft.Win32;
using SimplePackingDesktop;
using SimplePackingDesktop.Controls;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class SettingsTests
{
    private readonly SettingsControlEx m_page;

    public SettingsTests()
    {
        TestKit.Reset();
        m_page = new SettingsControlEx();
        new Form { Controls = { m_page } }.Show();
        m_page.Initialize();
    }

    [Fact]
    public void SettingWrittenByTheSettingsPageSurvivesSaveAndLoad()
    {
        TestKit.Get<CheckBox>(m_page, "fastBoxClosingCheckBox").Checked = true;
        TestKit.Get<NumericUpDown>(m_page, "nudMinWeightG").Value = 0.25m;
        // Saving and loading again shows that both control changes were written through to
        // Settings, not only held by the controls.
        Settings.Instance.Save();
        var loaded = Settings.Load();
        Assert.True(loaded.FastBoxClosing);
        Assert.Equal(0.25m, loaded.MinStableWeight);
    }

    [Fact]
    public void TheToleranceIsShownOnlyForTheSimpleMode()
    {
        var mode = TestKit.Get<ComboBox>(m_page, "cbPrintMode");
        var tolerance = TestKit.Get<NumericUpDown>(m_page, "numericUpDown_Tolerance");
        // Index 1 selects the ZeroRequeired processor, which hides the tolerance input; index 0
        // shows it with its label.
        mode.SelectedIndex = 1;
        Assert.False(tolerance.Visible);
        Assert.Equal(Settings.WeightProcessors.ZeroRequeired, Settings.Instance.WeightProcessor);
        mode.SelectedIndex = 0;
        Assert.True(tolerance.Visible && TestKit.Get<Label>(m_page, "label6").Visible);
    }

    [Fact]
    public void TheScannersPortIsRefusedForTheScale()
    {
        // The scanner's port is read from the registry. Choosing that same port for the scale is
        // refused with a message, and the earlier ScalePort stays.
        Registry.SetValue("HKEY_CURRENT_USER\\BRALEZA\\SPD", "CurrentBSScannerSerialPort", "/dev/ttyTEST");
        Settings.Instance.IsUseScanner = true;
        Settings.Instance.ScalePort = "/dev/ttyS0";
        var ports = TestKit.Get<ComboBox>(m_page, "cbPorts");
        ports.Items.Add("/dev/ttyTEST");
        ports.SelectedItem = "/dev/ttyTEST";
        Assert.Equal("Порт /dev/ttyTEST занят сканером штрих-кода!", TestKit.Messages.Single());
        Assert.Equal("/dev/ttyS0", Settings.Instance.ScalePort);
    }
}
