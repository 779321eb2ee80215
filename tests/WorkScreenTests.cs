/*
 * Runs the work screen end to end on the sample project in demo mode, with a fresh screen per test
 * from TestKit.OpenWorkScreen, which also resets settings and work files. Commands are invoked by
 * name through reflection. Results are read from the private Registrator and WorkStatus, from
 * label files counted in the test printer folder, and from the journal file named in the settings.
 * Questions are answered Yes unless a test sets TestKit.Answer. The first captured message is the
 * demo-mode question, which is why several checks skip it.
 */
using BSScaleLib;
using Common;
using Common.WeightProcessors;
using Microsoft.Win32;
using SimplePackingDesktop;
using SimplePackingDesktop.Controls;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BSCOMScanner.BSCOMScanner;

public class WorkScreenTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from a newly opened screen.
    /// </summary>
    private readonly SingleModeControlEx m_screen = TestKit.OpenWorkScreen();

    private Registrator Registrator => TestKit.Get<Registrator>(m_screen, "m_registrator");

    private WorkStatus WorkStatus => TestKit.Get<WorkStatus>(m_screen, "m_workStatus");

    /// <summary>
    /// Takes a gross weight; the expected nets show the product's 0.020 tare being subtracted, so
    /// 1.25 becomes 1.23.
    /// </summary>
    private void Register(decimal weight) => TestKit.Call(m_screen, "RegisterPortionCommand", weight);

    /// <summary>
    /// Rereads the file on each call. Each record is one line ending in status, product, operator,
    /// net weight and gross weight.
    /// </summary>
    private string[] Journal() => File.ReadAllLines(Settings.Instance.MagazinFileName);

    [Fact]
    public void OpensTheSampleInDemoModeWithItsProductsAndTare()
    {
        Assert.Contains("Лицензия не найдена! Продолжить в демо-режиме?", TestKit.Messages);
        Assert.True(TestKit.Get<bool>(m_screen, "m_isDemoMode"));
        Assert.Equal("Проект: Демо", TestKit.Get<Control>(m_screen, "lcProject").Text);
        Assert.Equal(new[] { "Мясо", "Рыба" }, TestKit.Get<DevExpress.XtraEditors.ComboBoxEdit>(m_screen, "cbProductType").Properties.Items.Cast<object>().Select(x => x.ToString()));
        Assert.Equal("0.020", TestKit.Get<Control>(m_screen, "lcTare").Text);
    }

    [Fact]
    public void RegisterPrintsThePortionLabelAndCountsIt()
    {
        Register(1.25m);
        Assert.Equal(1, Registrator.PortionCount);
        Assert.Equal(1.23m, WorkStatus.CurrentPallet.CurrentBox.NetWeight);
        Assert.Equal(1, TestKit.PrintedLabels());
        Assert.Single(TestKit.Get<DevExpress.XtraEditors.ImageSlider>(m_screen, "imageSlider1").Images);
        Assert.Equal(1, Program.Project.SelectedProductCounters.First(x => x.Name == "Счетчик").Value);
        Assert.EndsWith(";Portion;Говядина;Иванов И.И.;1.230;1.250", Journal().Single());
        Assert.Equal("1", TestKit.Get<Control>(m_screen, "lblPortionCount").Text);
    }

    [Fact]
    public void AFailedPrintTakesThePortionBack()
    {
        // An unknown printer id makes the print fail, and the registration is undone: both counts
        // and the counter stay 0 and the print error is shown.
        Settings.Instance.PrinterPortionId = "none";
        Register(1.25m);
        Assert.Equal(0, Registrator.PortionCount);
        Assert.Equal(0, WorkStatus.CurrentPallet.CurrentBox.PortionCount);
        Assert.Equal(0, Program.Project.SelectedProductCounters.First().Value);
        Assert.Contains("Ошибка печати!\r\nКод ошибки PrinterNotFound", TestKit.Messages);
    }

    [Fact]
    public void CloseBoxAsksThenPrintsTheBoxLabelWithItsTare()
    {
        Register(1.25m);
        // With false the command asks first, and the Yes answer lets the box close and print a
        // second label.
        TestKit.Call(m_screen, "CloseBoxCommand", false);
        Assert.Contains("Закрыть ящик?", TestKit.Messages);
        Assert.Equal(0, Registrator.PortionCount);
        Assert.Equal(1, Registrator.BoxCount);
        Assert.Equal(2, TestKit.PrintedLabels());
        // 1.75 is the portion's 1.25 gross plus 0.5 of box tare.
        Assert.Equal(1.75m, WorkStatus.CurrentPallet.GrossWeight);
        Assert.EndsWith(";CloseBox;Говядина;Иванов И.И.;1.230;1.750", Journal().Last());
    }

    [Fact]
    public void CloseBoxIsNotDoneWhenTheUserSaysNo()
    {
        Register(1.25m);
        TestKit.Answer = DialogResult.No;
        TestKit.Call(m_screen, "CloseBoxCommand", false);
        Assert.Equal(1, Registrator.PortionCount);
        Assert.Equal(1, TestKit.PrintedLabels());
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void ClosePalletPrintsItsLabelAndThePackingSlip(int template)
    {
        // Both templates produce a slip; only template 1 adds the Product line.
        WorkStatusSettings.Instance.IsAutomaticallyPrintsAPackingSlipOnThePallet = true;
        WorkStatusSettings.Instance.PalletTemplate = template;
        Register(1.25m);
        TestKit.Call(m_screen, "CloseBoxCommand", true);
        TestKit.Call(m_screen, "ClosePalletCommand", false);
        Assert.Contains("Закрыть палету?", TestKit.Messages);
        Assert.Equal(0, Registrator.BoxCount);
        Assert.Equal(3, TestKit.PrintedLabels());
        // The pallet gross of 21.750 is the box's 1.750 plus 20 of pallet tare. The three labels
        // are for the portion, the box and the pallet.
        Assert.EndsWith(";ClosePallet;Говядина;Иванов И.И.;1.230;21.750", Journal().Last());
        var slip = File.ReadAllText(Directory.GetFiles(TestKit.PrinterFolder, "*.txt").Single());
        Assert.Contains("Вес брутто ящика: 1.750", slip);
        Assert.Contains("        Номенклатура: Говядина", slip);
        Assert.Equal(template == 1, slip.Contains("Product: Говядина"));
    }

    [Fact]
    public void AFailedPackingSlipLeavesThePalletOpen()
    {
        WorkStatusSettings.Instance.IsAutomaticallyPrintsAPackingSlipOnThePallet = true;
        WorkStatusSettings.Instance.PrinterName = "none";
        Register(1.25m);
        TestKit.Call(m_screen, "CloseBoxCommand", true);
        // The slip goes to an unknown printer and fails, so the pallet stays open: BoxCount
        // remains 1 and only the portion and box labels exist.
        TestKit.Call(m_screen, "ClosePalletCommand", true);
        Assert.Equal("Принтер none не найден", TestKit.Messages.Last());
        Assert.Equal(1, Registrator.BoxCount);
        Assert.Equal(2, TestKit.PrintedLabels());
    }

    [Fact]
    public void APalletClosesWithoutAPalletContainerOnTheProduct()
    {
        Program.Project.SelectedProduct["IdContainerPallet"] = System.DBNull.Value;
        Register(1.25m);
        TestKit.Call(m_screen, "CloseBoxCommand", true);
        TestKit.Call(m_screen, "ClosePalletCommand", true);
        Assert.Equal(0, Registrator.BoxCount);
        // With no pallet container on the product, no pallet tare is added and the gross is the
        // box's 1.750.
        Assert.EndsWith(";ClosePallet;Говядина;Иванов И.И.;1.230;1.750", Journal().Last());
    }

    [Fact]
    public void CancelTakesBackTheLastPortionsOwnProductAndWeights()
    {
        Register(1.25m);
        Register(2.02m);
        var products = TestKit.Get<DevExpress.XtraEditors.ComboBoxEdit>(m_screen, "cbProducts");
        // Selecting another product before cancelling shows that Cancel uses the last portion's
        // own product and weights, not the selected product.
        products.SelectedItem = products.Properties.Items.Cast<object>().Single(x => x.ToString() == "Свинина");
        TestKit.Call(m_screen, "CancelCommand", false);
        Assert.Contains("Отменить последнюю порцию?", TestKit.Messages);
        Assert.Equal(1, Registrator.PortionCount);
        Assert.Equal(1.23m, WorkStatus.CurrentPallet.CurrentBox.NetWeight);
        Assert.Equal(new[] { 1, 0 }, new[] { 1, 2 }.Select(x => Program.Project.RuntimeProductCounters[x].First().Value));
        // The undone portion is the 2.02 one (net 2.000). Product 1's counter drops to 1 and
        // product 2's stays 0.
        Assert.EndsWith(";Cancel;Говядина;Иванов И.И.;2.000;2.020", Journal().Last());
        // A second cancel takes back the first portion, leaving both counters at 0.
        TestKit.Call(m_screen, "CancelCommand", true);
        Assert.Equal(new[] { 0, 0 }, new[] { 1, 2 }.Select(x => Program.Project.RuntimeProductCounters[x].First().Value));
        Assert.EndsWith(";Cancel;Говядина;Иванов И.И.;1.230;1.250", Journal().Last());
    }

    [Fact]
    public void RepeatPrintsTheLastLabelAgain()
    {
        Register(1.25m);
        TestKit.Call(m_screen, "RepeatCommand");
        Assert.Equal(2, TestKit.PrintedLabels());
        // Sorting the file names lines up the first and the repeated label, which must be
        // byte-for-byte equal.
        var labels = Directory.GetFiles(TestKit.PrinterFolder, "*.png").OrderBy(x => x).Select(File.ReadAllBytes).ToArray();
        Assert.Equal(labels[0], labels[1]);
        Assert.Equal(1, Registrator.PortionCount);
        Assert.Contains(";Repeat;", Journal().Last());
    }

    [Fact]
    public void ScannerCodesRunTheirCommandsWithoutAsking()
    {
        Register(1.25m);
        Register(1.5m);
        // Each scanned command acts without a question. CMD000004 takes the portion count from 2
        // to 1, CMD000003 adds a third label, CMD000001 closes a box, and CMD000002 empties the
        // box count.
        TestKit.Call(m_screen, "M_scanner_OnReadBarcode", null, new BarcodeEventArgs("CMD000004"));
        Assert.Equal(1, Registrator.PortionCount);
        TestKit.Call(m_screen, "M_scanner_OnReadBarcode", null, new BarcodeEventArgs("CMD000003"));
        Assert.Equal(3, TestKit.PrintedLabels());
        TestKit.Call(m_screen, "M_scanner_OnReadBarcode", null, new BarcodeEventArgs("CMD000001"));
        Assert.Equal(1, Registrator.BoxCount);
        TestKit.Call(m_screen, "M_scanner_OnReadBarcode", null, new BarcodeEventArgs("CMD000002"));
        Assert.Equal(0, Registrator.BoxCount);
        TestKit.Call(m_screen, "M_scanner_OnReadBarcode", null, new BarcodeEventArgs("4600000000017"));
        // Skip(1) drops the demo-mode question, so nothing after it was asked or reported.
        Assert.Empty(TestKit.Messages.Skip(1));
        Assert.Equal(5, TestKit.PrintedLabels());
    }

    [Fact]
    public void RefusalsPrintNothing()
    {
        TestKit.Call(m_screen, "CloseBoxCommand", false);
        TestKit.Call(m_screen, "CancelCommand", false);
        TestKit.Call(m_screen, "ClosePalletCommand", false);
        Register(5.5m);
        Register(1.25m);
        TestKit.Call(m_screen, "ClosePalletCommand", false);
        // Each refusal adds one message and nothing else. An empty box cannot be closed or
        // cancelled, and an empty pallet cannot be closed. A gross of 5.5 gives 5.480 net, which
        // is over 5.000. A pallet cannot close while its box is still open.
        Assert.Equal(new[] { "Ящик пуст!", "Ящик пуст!", "Палета пуста!", "Ошибка!\r\nВес 5.480 больше чем\r\nмаксимально допустимый 5.000", "Сначала закройте ящик!" },
            TestKit.Messages.Skip(1));
        Assert.Equal(1, TestKit.PrintedLabels());
        Assert.Equal(1, Registrator.PortionCount);
    }

    [Fact]
    public void APauseDropsTheWeightProcessorsPrint()
    {
        // A session lock pauses the screen, so a stable reading given straight to its weight
        // processor registers nothing. After the unlock, a reading registers and prints.
        TestKit.Call(m_screen, "SystemEvents_SessionSwitch", null, new SessionSwitchEventArgs(SessionSwitchReason.SessionLock));
        var processor = TestKit.Get<IWeightProcessor>(m_screen, "m_weightProcessor");
        processor.AddWeigth(new WeightInfo { Weight = 0.9m, StableState = StableState.Stable });
        Assert.Equal(0, Registrator.PortionCount);
        TestKit.Call(m_screen, "SystemEvents_SessionSwitch", null, new SessionSwitchEventArgs(SessionSwitchReason.SessionUnlock));
        processor.AddWeigth(new WeightInfo { Weight = 1.5m, StableState = StableState.Stable });
        Assert.Equal(1, Registrator.PortionCount);
        Assert.Equal(1, TestKit.PrintedLabels());
    }

    [Fact]
    public void WithoutAScalePrintRegistersAPortionOfNoWeight()
    {
        Settings.Instance.IsWithoutScale = true;
        // Without a scale the print button registers a portion with zero net and gross weight.
        TestKit.Call(m_screen, "sbttnPrint_Click", null, null);
        Assert.Equal(1, Registrator.PortionCount);
        Assert.Equal(1, TestKit.PrintedLabels());
        Assert.EndsWith(";Portion;Говядина;Иванов И.И.;0.000;0.000", Journal().Single());
    }

    [Fact]
    public void CountersAndCountsComeBackAfterARestart()
    {
        Register(1.25m);
        TestKit.Call(m_screen, "CloseBoxCommand", true);
        Register(1.5m);
        // After Deinitialize, with Program.Project cleared, a new screen reloads the saved state:
        // one portion, one closed box, the counter at 2, and a pallet that WorkStatus counts as
        // holding 2 boxes.
        m_screen.Deinitialize();
        Program.Project = null;
        var again = new SingleModeControlEx();
        again.Initialize();
        var registrator = TestKit.Get<Registrator>(again, "m_registrator");
        Assert.Equal(1, registrator.PortionCount);
        Assert.Equal(1, registrator.BoxCount);
        Assert.Equal(2, Program.Project.SelectedProductCounters.First().Value);
        Assert.Equal(2, TestKit.Get<WorkStatus>(again, "m_workStatus").CurrentPallet.BoxCount);
    }
}
