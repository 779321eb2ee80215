/*
 * Holds marking log records and their collection. Each record added or inserted is also appended
 * as a semicolon-separated line to markinglog.csv in Utils.SPDDir. HonestSignModule holds one such
 * collection.
 */
using SimplePackingDesktop;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;

namespace HonestSign
{
    /// <summary>A marking code put on a label.</summary>
    public class MarkingLogRecord
    {
        public string GTIN { get; set; }
        public DateTime DateTime { get; set; }
        public string Code { get; set; }
        public bool IsWeight { get; set; }
        public int SequenceNumber { get; set; }
    }

    /// <summary>The marking log; each record added is also appended to markinglog.csv in SPDDir.</summary>
    public class MarkingLogRecordCollection : Collection<MarkingLogRecord>
    {
        protected override void InsertItem(int index, MarkingLogRecord item)
        {
            base.InsertItem(index, item);
            // The fields are written in this order: GTIN, the date as dd.MM.yyyy HH:mm:ss, the
            // code, IsWeight as True or False, and the sequence number. The record is inserted
            // into memory first, so a failed write still leaves it in the collection.
            File.AppendAllText(Path.Combine(Utils.SPDDir, "markinglog.csv"), string.Join(";", item.GTIN,
                item.DateTime.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture), item.Code, item.IsWeight, item.SequenceNumber) + Environment.NewLine);
        }
    }

    /// <summary>The marking module.</summary>
    public class HonestSignModule
    {
        public MarkingLogRecordCollection MarkingLogRecordCollection { get; } = new MarkingLogRecordCollection();
    }
}
