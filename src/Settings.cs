/*
 * Holds the program's settings and the pallet packing slip's settings as two lazily created
 * singletons. Each is read from and written to an XML file in SPDDir through Utils.LoadXml and
 * Utils.SaveXml. Instance loads its file on first access and keeps that object for the rest of the
 * run, so edits made through Instance are what Save writes. A missing file gives an object with
 * the property initializers' defaults.
 */
using System;
using System.IO;

namespace SimplePackingDesktop
{
    /// <summary>The program's settings, loaded on first use from settings.xml in SPDDir.</summary>
    public class Settings
    {
        /// <summary>
        /// XmlSerializer writes enum values by their names, so renaming a member here makes
        /// existing settings files fail to load.
        /// </summary>
        public enum WeightProcessors { Bizerba, ZeroRequeired, LessThanMinimum }

        private static Settings s_instance;
        /// <summary>
        /// Both setters clamp, and XmlSerializer uses them when loading, so a file value of 12000
        /// is read as 10000 and -3 as 0.
        /// </summary>
        private decimal m_minStableWeight;
        private decimal m_tolerance;

        public static Settings Instance => s_instance ?? (s_instance = Load());

        private static string FileName => Path.Combine(Utils.SPDDir, "settings.xml");

        /// <summary>
        /// Returns a new object on each call without touching s_instance, so Instance keeps the
        /// object it loaded first.
        /// </summary>
        public static Settings Load() => Utils.LoadXml<Settings>(FileName);

        public void Save() => Utils.SaveXml(FileName, this);

        public bool AskNumberOfCopies { get; set; }
        public bool ComparatorMode { get; set; }
        public bool FastBoxClosing { get; set; }
        public bool FastPalletClosing { get; set; }
        public bool IsPrintPortionLabel { get; set; }
        /// <summary>
        /// Deserialization starts from a new object, so this default also holds when the file lacks
        /// the element.
        /// </summary>
        public bool IsSingleModeSaveCounters { get; set; } = true;
        public bool IsUseScanner { get; set; }
        public bool IsUsedPLUKeyboard { get; set; }
        public bool IsWithoutScale { get; set; }
        public bool PrintByStable { get; set; }
        public bool PrintOnScanner { get; set; }
        public string CurrentProject { get; set; }
        public string ScaleId { get; set; }
        public string ScalePort { get; set; }
        public string PLUKeyboard { get; set; }
        public string PrinterPortionId { get; set; }
        public string PrinterBoxId { get; set; }
        public string PrinterPalletId { get; set; }
        public string LogFileName { get; set; } = Path.Combine(Utils.SPDDir, "simplepacking.log");
        public string MagazinFileName { get; set; } = Path.Combine(Utils.SPDDir, "log.csv");
        public WeightProcessors WeightProcessor { get; set; }

        /// <summary>Kept within 0..10000, the range of its input on the settings page.</summary>
        public decimal MinStableWeight { get => m_minStableWeight; set => m_minStableWeight = Math.Max(0, Math.Min(10000, value)); }

        /// <summary>Kept within 0..10000, the range of its input on the settings page.</summary>
        public decimal Tolerance { get => m_tolerance; set => m_tolerance = Math.Max(0, Math.Min(10000, value)); }
    }

    /// <summary>
    /// The pallet packing slip's settings, loaded on first use from workstatussettings.xml in
    /// SPDDir, which is written with the defaults when missing; no screen edits them.
    /// </summary>
    public class WorkStatusSettings
    {
        private static WorkStatusSettings s_instance;

        public static WorkStatusSettings Instance => s_instance ?? (s_instance = Load());

        private static string FileName => Path.Combine(Utils.SPDDir, "workstatussettings.xml");

        private static WorkStatusSettings Load()
        {
            var settings = Utils.LoadXml<WorkStatusSettings>(FileName);
            // Checked after loading: only a missing file is written, with the defaults, so an
            // existing one is never rewritten here.
            if (!File.Exists(FileName))
            {
                Utils.SaveXml(FileName, settings);
            }
            return settings;
        }

        public bool IsAutomaticallyPrintsAPackingSlipOnThePallet { get; set; }
        public int PalletTemplate { get; set; }
        public string PrinterName { get; set; }
        public int CountCopiesOnThePallet { get; set; } = 1;
    }
}
