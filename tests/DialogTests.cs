/*
 * Drives the variables editor, the PLU keyboard, the licence checks and the project-loading check
 * through their forms and controls, using TestKit helpers to reach controls and handlers by name
 * and to see the shown messages.
 */
using Common;
using SimplePackingDesktop;
using SimplePackingDesktop.Controls;
using SimplePackingDesktop.Data;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class DialogTests
{
    [Fact]
    public void TheVariablesEditorWritesAnEditedValueBackWithinItsRange()
    {
        var variable = new NumericVariable { Name = "Минимальный вес", Value = 1.5m, MinValue = 1m, MaxValue = 2m, DecimalPlaces = 1 };
        using (var form = new VariablesEditForm(new[] { variable }))
        {
            form.Show();
            var control = TestKit.Get<Panel>(form, "panel1").Controls.OfType<VariableEditControl>().Single();
            var value = TestKit.Get<NumericUpDown>(control, "nudValue");
            // With one decimal place, one press is expected to raise 1.5 by 0.1, and the value is
            // written back to the variable.
            TestKit.Call(control, "button1_Click", null, null);
            Assert.Equal(1.6m, variable.Value);
            value.Value = 2m;
            // At the maximum of 2 a further press must leave 2, and at the minimum of 1 the left
            // button must leave 1.
            TestKit.Call(control, "button1_Click", null, null);
            Assert.Equal(2m, variable.Value);
            value.Value = 1m;
            TestKit.Call(control, "bttnPortionLeft_Click", null, null);
            Assert.Equal(1m, variable.Value);
        }
    }

    [Fact]
    public void TheVariablesEditorOpensOnANegativeValue()
    {
        var variable = new NumericVariable { Name = "Поправка", Value = -1.5m, MinValue = -5m, MaxValue = 5m, DecimalPlaces = 1 };
        using (var form = new VariablesEditForm(new[] { variable }))
        {
            form.Show();
            var control = TestKit.Get<Panel>(form, "panel1").Controls.OfType<VariableEditControl>().Single();
            // Opening must neither clamp nor round a negative value that lies within -5..5.
            Assert.Equal(-1.5m, TestKit.Get<NumericUpDown>(control, "nudValue").Value);
            Assert.Equal(-1.5m, variable.Value);
        }
    }

    [Fact]
    public void APluButtonRaisesItsProduct()
    {
        var project = Utils.LoadProject(TestKit.Sample);
        DataRow picked = null;
        var keyboard = new PLUKeyboardControl(project, null);
        keyboard.ProductChangeEvent += x => picked = x;
        keyboard.Controls.OfType<Button>().Single(x => x.Text == "Свинина").PerformClick();
        // The sample project's button with this text is expected to carry the product whose Id is
        // 2.
        Assert.Equal(2, (int)picked["Id"]);
    }

    [Fact]
    public void TheLicenceIsRefusedAndTheSubscriptionUnpaid()
    {
        Assert.False(Extractor.CheckLicense());
        Assert.False(Extractor.CheckSubscriptionAsync().Result.Result);
    }

    [Fact]
    public void AnotherProjectOpensOnlyAfterARestart()
    {
        TestKit.Reset();
        Assert.True(ChecksWhenLoadingTheProjectClass.Check());
        Program.Project = Utils.LoadProject(TestKit.Sample);
        // Once a project is loaded, the check must fail and show exactly one message, which names
        // a restart.
        Assert.False(ChecksWhenLoadingTheProjectClass.Check());
        Assert.Contains("после перезапуска", TestKit.Messages.Single());
    }
}
