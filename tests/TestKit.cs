using DevExpress.XtraEditors;
using SimplePackingDesktop;
using SimplePackingDesktop.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// The program keeps its settings and project in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Reaches the private members of the program's screens, as their handlers do.</summary>
internal static class TestKit
{
    private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    public static string Sample => Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "samples", "demo.spb"));

    /// <summary>The texts of the messages shown since the last Reset.</summary>
    public static List<string> Messages { get; } = new List<string>();

    /// <summary>The answer to every question; an OK-only message is answered OK.</summary>
    public static DialogResult Answer { get; set; }

    public static string PrinterFolder => Path.Combine(Utils.SPDDir, "printers", "Label printer");

    public static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, Flags).GetValue(target);

    public static object Call(object target, string method, params object[] args)
    {
        try
        {
            return target.GetType().GetMethod(method, Flags).Invoke(target, args);
        }
        catch (TargetInvocationException ex)
        {
            throw ex.InnerException;
        }
    }

    /// <summary>Fresh settings and work files, no project loaded, every question answered Yes.</summary>
    public static void Reset()
    {
        foreach (var type in new[] { typeof(Settings), typeof(WorkStatusSettings) })
        {
            type.GetField("s_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }
        foreach (var file in Directory.GetFiles(Utils.SPDDir))
        {
            File.Delete(file);
        }
        if (Directory.Exists(PrinterFolder))
        {
            Directory.Delete(PrinterFolder, true);
        }
        Program.Project = null;
        Messages.Clear();
        Answer = DialogResult.Yes;
        XtraMessageBox.Responder = (text, caption, buttons) =>
        {
            Messages.Add(text);
            return buttons == MessageBoxButtons.OK ? DialogResult.OK : Answer;
        };
    }

    /// <summary>The work screen on the sample project, as the main window opens it, in demo mode.</summary>
    public static SingleModeControlEx OpenWorkScreen()
    {
        Reset();
        var settings = Settings.Instance;
        settings.CurrentProject = Sample;
        settings.PrinterPortionId = settings.PrinterBoxId = settings.PrinterPalletId = "Label printer";
        settings.IsPrintPortionLabel = true;
        var screen = new SingleModeControlEx();
        screen.Initialize();
        return screen;
    }

    public static int PrintedLabels() => Directory.Exists(PrinterFolder) ? Directory.GetFiles(PrinterFolder, "*.png").Length : 0;
}
