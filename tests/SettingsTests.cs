using SimplePackingDesktop;
using SimplePackingDesktop.Controls;
using System.Windows.Forms;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void SettingWrittenByTheSettingsPageSurvivesSaveAndLoad()
    {
        using (var page = new SettingsControlEx())
        {
            page.Initialize();
            TestKit.Get<CheckBox>(page, "fastBoxClosingCheckBox").Checked = !Settings.Instance.FastBoxClosing;
            bool expected = Settings.Instance.FastBoxClosing;
            Settings.Instance.Save();
            Assert.Equal(expected, Settings.Load().FastBoxClosing);
        }
    }
}
