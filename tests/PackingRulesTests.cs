/*
 * Exercises the packing rules below the work screen, on the sample project with its first product
 * selected. It covers Registrator's portion, box and pallet bookkeeping, the weight processors
 * that decide when to print, the CSV journal, the state saver and printer errors. The Fired helper
 * feeds a processor scripted readings and counts its Print events, so each weight mode is checked
 * as a number of prints. Journal and state files go into Utils.SPDDir, which TestKit.Reset empties
 * before each test.
 */
using BSLabelPrinter;
using BSScaleLib;
using Common;
using Common.Label;
using Common.WeightProcessors;
using SimplePackingDesktop;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class PackingRulesTests
{
    private readonly Project m_project;

    public PackingRulesTests()
    {
        TestKit.Reset();
        m_project = Utils.LoadProject(TestKit.Sample);
        m_project.SelectedProduct = m_project.DataSet.Tables["Products"].Rows[0];
    }

    [Fact]
    public void RegistratorClosesAreCommittedOrCancelledBack()
    {
        var registrator = new Registrator(m_project);
        registrator.RegisterPortion();
        registrator.RegisterPortion();
        Assert.Equal(2, m_project.SelectedProductCounters[0].Value);
        // BeginCloseBox takes both portions into a box at once, moving the counts from (2,0) to
        // (0,1). Cancel on a close that was not committed restores them.
        var box = registrator.BeginCloseBox();
        Assert.Equal((0, 1), (registrator.PortionCount, registrator.BoxCount));
        registrator.Cancel(box);
        Assert.Equal((2, 0), (registrator.PortionCount, registrator.BoxCount));
        box = registrator.BeginCloseBox();
        registrator.CommitCloseBox(box);
        // Once CommitCloseBox has run, Cancel no longer undoes the close, and the counts stay
        // (0,1).
        registrator.Cancel(box);
        Assert.Equal((0, 1), (registrator.PortionCount, registrator.BoxCount));
        // Pallets follow the same rule: the box leaves at BeginClosePallet, Cancel returns it, and
        // only a committed close keeps BoxCount at 0.
        var pallet = registrator.BeginClosePallet();
        Assert.Equal(0, registrator.BoxCount);
        registrator.Cancel(pallet);
        Assert.Equal(1, registrator.BoxCount);
        registrator.CommitCloseContainter(registrator.BeginClosePallet());
        Assert.Equal(0, registrator.BoxCount);
        // Cancelling a portion of another product takes PortionCount to -1 and that product's
        // runtime counter (key 2) to -1. The selected product's counter stays at 2, so counts can
        // go below zero.
        registrator.CancelPortion("Свинина");
        Assert.Equal((-1, 2, -1), (registrator.PortionCount, m_project.SelectedProductCounters[0].Value, m_project.RuntimeProductCounters[2][0].Value));
    }

    /// <summary>
    /// Each reading is a stability letter followed by a weight, so "S1.04" is stable 1.04 and
    /// anything not starting with S is unstable. The return value is the number of Print events
    /// raised during the feed.
    /// </summary>
    private static int Fired(IWeightProcessor processor, params string[] readings)
    {
        int fired = 0;
        processor.Print += (s, e) => fired++;
        foreach (var reading in readings)
        {
            processor.AddWeigth(new WeightInfo { Weight = decimal.Parse(reading.Substring(1)), StableState = reading[0] == 'S' ? StableState.Stable : StableState.Unstable });
        }
        return fired;
    }

    [Fact]
    public void SimpleModeFiresOnStableReadingsBeyondTheTolerance()
    {
        // Traced: U1.0 is unstable and S0.05 is under 0.1, so neither fires. S1.0 fires, S1.04 is
        // within 0.05 of it, and S1.06 is not, giving 2.
        Assert.Equal(2, Fired(new Bizerba(0.1m, 0.05m, false, null), "U1.0", "S0.05", "S1.0", "S1.04", "S1.06"));
    }

    [Fact]
    public void PassThroughZeroFiresOnceUntilTheScaleIsBackAtZero()
    {
        // In the first run S0.05 does not re-arm, so the middle S1.0 is skipped and only S0 lets
        // the last S1.0 fire. In the second run the flag is true, the unstable U0 re-arms, and
        // S2.0 fires.
        Assert.Equal(2, Fired(new ZeroRequeired(0.1m, 0, false, null), "U0.05", "U1.0", "S1.0", "S0.05", "S1.0", "S0", "S1.0"));
        Assert.Equal(2, Fired(new ZeroRequeired(0.1m, 0, true, null), "U1.0", "S1.0", "U0", "U2.0", "S2.0"));
    }

    [Fact]
    public void BelowMinimumReArmsWhenTheWeightFallsUnderIt()
    {
        // S1.0 fires and S0.5 does not re-arm; S0.05 is under 0.1, so the last S1.0 fires again.
        Assert.Equal(2, Fired(new LessThanMinimum(0.1m, 0, false, null), "S1.0", "S0.5", "S0.05", "S1.0"));
    }

    [Fact]
    public void ComparatorModeFiresOnlyWithinTheRange()
    {
        // S3.0 fails the comparator, so only S1.0 prints. The zero-required mode fires on it
        // without an earlier zero reading.
        Assert.Equal(1, Fired(new ZeroRequeired(0.1m, 0, false, x => x <= 2m), "S3.0", "S1.0"));
        Assert.Equal(1, Fired(new Bizerba(0.1m, 0, false, x => x <= 2m), "S3.0", "S1.0"));
    }

    [Fact]
    public void JournalWriterAppendsOneLinePerRecord()
    {
        var journal = new Journal(m_project);
        var file = Path.Combine(Utils.SPDDir, "journal.csv");
        m_project.SelectedOperator = m_project.DataSet.Tables["Operators"].Rows[1];
        m_project.SetVariable("ВесНеттоЯщика", 2.5m, VariableScope.Box);
        m_project.SetVariable("ВесБруттоЯщика", 3m, VariableScope.Box);
        // Only records added while the writer is alive reach the file, so the third record adds no
        // line. Box-scope weights appear on the CloseBox line but not on the Portion line, which
        // shows 0.000.
        using (new JournalWriter(file, journal))
        {
            journal.AddRecord(JournalRecordStatus.CloseBox);
            journal.AddRecord(JournalRecordStatus.Portion);
        }
        journal.AddRecord(JournalRecordStatus.Portion);
        var lines = File.ReadAllLines(file);
        Assert.Equal(2, lines.Length);
        Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d;CloseBox;Говядина;Петрова А\.С\.;2\.500;3\.000$", lines[0]);
        Assert.EndsWith(";Portion;Говядина;Петрова А.С.;0.000;0.000", lines[1]);
    }

    [Fact]
    public void StateSaverKeepsCountersCountsTaresAndNomenclatureValues()
    {
        var containers = m_project.DataSet.Tables["Containers"].Rows;
        m_project.SelectedBoxTara = containers[3];
        m_project.PortionCount = 3;
        m_project.BoxCount = 2;
        m_project.RuntimeProductCounters[2][1].Value = 9;
        m_project.PortionVariables[0].Value = 0.25m;
        new StateSaver(m_project, StateSaverMode.Manual).SaveState();
        var loaded = Utils.LoadProject(TestKit.Sample);
        // SelectedContainerTara is set before LoadState and comes back null because the saved
        // state had none. After a save with containers[2] it loads that container.
        loaded.SelectedContainerTara = loaded.DataSet.Tables["Containers"].Rows[2];
        new StateSaver(loaded, StateSaverMode.Manual).LoadState();
        Assert.Equal((3, 2), (loaded.PortionCount, loaded.BoxCount));
        Assert.Equal(("Пакет", null), ((string)loaded.SelectedBoxTara["Name"], loaded.SelectedContainerTara));
        m_project.SelectedContainerTara = containers[2];
        new StateSaver(m_project, StateSaverMode.Manual).SaveState();
        new StateSaver(loaded, StateSaverMode.Manual).LoadState();
        Assert.Equal("Паллета", loaded.SelectedContainerTara["Name"]);
        Assert.Equal(9, loaded.RuntimeProductCounters[2][1].Value);
        Assert.Equal(0.25m, loaded.PortionVariables[0].Value);
    }

    [Fact]
    public void StateSaverSavesOnProductChangeInThatMode()
    {
        // The saver is not kept and SaveState is never called. In this mode, changing
        // SelectedProduct alone writes the state that the fresh load reads back.
        new StateSaver(m_project, StateSaverMode.OnProductChanged);
        m_project.PortionCount = 4;
        m_project.SelectedProduct = m_project.DataSet.Tables["Products"].Rows[1];
        var loaded = Utils.LoadProject(TestKit.Sample);
        new StateSaver(loaded, StateSaverMode.Manual).LoadState();
        Assert.Equal(4, loaded.PortionCount);
    }

    [Fact]
    public void PrinterWithoutTheChosenPrinterThrows()
    {
        var label = m_project.Templates[0].LabelTemplate2024s[0];
        Assert.Equal(PrintState.PrinterNotFound, Assert.Throws<PrintException>(() => new Printer(m_project, false).Print(label, 1)).PrintState);
        // The chosen printer id is looked up as a folder under printers in SPDDir. With the folder
        // present the printer is found, and with nothing printed yet Repeat fails instead.
        Settings.Instance.PrinterPortionId = "Other";
        Directory.CreateDirectory(Path.Combine(Utils.SPDDir, "printers", "Other"));
        Assert.Equal(PrintState.NothingToRepeat, Assert.Throws<PrintException>(() => new Printer(m_project, false).Repeat(1)).PrintState);
        // Reset deletes only files in SPDDir and the Label printer folder, so this folder must be
        // removed here.
        Directory.Delete(Path.Combine(Utils.SPDDir, "printers", "Other"), true);
    }
}
