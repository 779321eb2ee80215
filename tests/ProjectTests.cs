/*
 * Checks loading a project file: the sample's typed columns, settings, template tree, counters and
 * variables. It also checks how the work screen reports a project file that is malformed, lacks a
 * table or does not exist. The failure tests point Settings.Instance.CurrentProject at a path in
 * Utils.SPDDir, call Initialize on a new SingleModeControlEx and read the text captured by
 * TestKit's message responder instead of a dialog.
 */
using Common;
using Common.Label;
using SimplePackingDesktop;
using SimplePackingDesktop.Controls;
using System.IO;
using System.Linq;
using Xunit;

public class ProjectTests
{
    [Fact]
    public void TheSampleLoadsWithTypedColumnsAndItsTemplateTree()
    {
        var project = Utils.LoadProject(TestKit.Sample);
        var product = project.DataSet.Tables["Products"].Rows[0];
        Assert.Equal(1, (int)product["Id"]);
        Assert.Equal(0.5m, (decimal)project.DataSet.Tables["Containers"].Rows[1]["Weight"]);
        Assert.Equal("Демо", project.Name);
        Assert.True(project.ProjectSettings.BoxEnabled && project.ProjectSettings.ContainerEnabled && project.ProjectSettings.OperatorEnabled);
        Assert.Equal(new[] { "Стандартный", "Маркировка" }, project.Templates.Select(x => x.Name));
        var marking = project.Templates[1].LabelTemplate2024s;
        Assert.Equal(new[] { "portion", "box", "container" }, marking.Select(x => x.Name));
        Assert.Equal("CRPTGET()", marking[0].Items.OfType<BarcodeLabel>().Single().Formula);
        Assert.Equal(new[] { "Счетчик", "СчетчикЧЗ" }, project.RuntimeProductCounters[3].Select(x => x.Name));
        // Products 1 and 3 hold separate counter lists, so changing one product's counters leaves
        // the other's alone.
        Assert.NotSame(project.RuntimeProductCounters[1], project.RuntimeProductCounters[3]);
        Assert.All(project.PortionVariables, x => Assert.Equal(VariableScope.Nomenclature, x.Scope));
    }

    [Fact]
    public void AMalformedProjectFileIsReportedByTheWorkScreen()
    {
        TestKit.Reset();
        var broken = Path.Combine(Utils.SPDDir, "broken.spb");
        File.WriteAllText(broken, "<NewDataSet><Products>");
        Settings.Instance.CurrentProject = broken;
        new SingleModeControlEx().Initialize();
        Assert.Null(Program.Project);
        // A load failure leaves Program.Project null and gives exactly one message. The pattern
        // accepts either the file name or a line reference, in English or Russian.
        Assert.Single(TestKit.Messages);
        Assert.Matches("broken|line|Line|строк", TestKit.Messages[0]);
    }

    [Fact]
    public void AProjectFileWithoutATableIsReportedByTheWorkScreen()
    {
        TestKit.Reset();
        var partial = Path.Combine(Utils.SPDDir, "partial.spb");
        var dataSet = Utils.LoadProject(TestKit.Sample).DataSet;
        dataSet.Tables.Remove("Counters");
        // The schema is written with the data so the file still loads as a DataSet, and only the
        // missing Counters table is reported.
        dataSet.WriteXml(partial, System.Data.XmlWriteMode.WriteSchema);
        Settings.Instance.CurrentProject = partial;
        new SingleModeControlEx().Initialize();
        Assert.Equal("В файле проекта " + partial + " нет таблицы Counters", TestKit.Messages.Single());
    }

    [Fact]
    public void AMissingProjectFileAsksToOpenOne()
    {
        TestKit.Reset();
        Settings.Instance.CurrentProject = Path.Combine(Utils.SPDDir, "none.spb");
        new SingleModeControlEx().Initialize();
        Assert.Equal("Откройте проект в настройках программы", TestKit.Messages.Single());
    }
}
