/*
 * Turns packing operations into journal records and writes them to a log. Journal.AddRecord builds
 * a record stamped with the local time and the selected operator, then raises RecordAdded
 * synchronously. JournalWriter is subscribed from its construction until Dispose and appends each
 * record as one line to its file. With no subscriber, a record goes nowhere.
 */
using System;
using System.Globalization;
using System.IO;

namespace Common
{
    public enum JournalRecordStatus { Portion, CloseBox, ClosePallet, Cancel, Repeat }

    public class JournalRecord
    {
        public DateTime Time { get; set; }
        public JournalRecordStatus Status { get; set; }
        public string Product { get; set; }
        public string Operator { get; set; }
        public decimal NetWeight { get; set; }
        public decimal GrossWeight { get; set; }
    }

    /// <summary>
    /// The record of operations: each holds the product, the operator and the weights of what
    /// its status concerns, as the runtime variables give them.
    /// </summary>
    public class Journal
    {
        private readonly Project m_project;

        public Journal(Project project)
        {
            m_project = project;
        }

        public event Action<JournalRecord> RecordAdded;

        public void AddRecord(JournalRecordStatus status)
        {
            // Box and pallet closes read the weight variables whose names carry the matching
            // suffix, and every other status reads the plain ones. An absent variable reads as 0,
            // and with no product selected the product name is empty.
            string suffix = status == JournalRecordStatus.CloseBox ? "Ящика" : status == JournalRecordStatus.ClosePallet ? "Паллеты" : string.Empty;
            AddRecord(status, m_project.SelectedProduct == null ? string.Empty : (string)m_project.SelectedProduct["Name"],
                m_project.GetDecimalVariable("ВесНетто" + suffix), m_project.GetDecimalVariable("ВесБрутто" + suffix));
        }

        /// <summary>A record of what is named and weighed here, such as a cancelled portion.</summary>
        public void AddRecord(JournalRecordStatus status, string product, decimal netWeight, decimal grossWeight)
        {
            RecordAdded?.Invoke(new JournalRecord
            {
                Time = DateTime.Now,
                Status = status,
                Product = product,
                Operator = m_project.SelectedOperator == null ? string.Empty : (string)m_project.SelectedOperator["Name"],
                NetWeight = netWeight,
                GrossWeight = grossWeight,
            });
        }
    }

    /// <summary>Appends each record of a journal as a ';'-separated line to the operation log.</summary>
    public class JournalWriter : IDisposable
    {
        private readonly string m_fileName;
        private readonly Journal m_journal;

        public JournalWriter(string fileName, Journal journal)
        {
            m_fileName = fileName;
            m_journal = journal;
            m_journal.RecordAdded += Write;
        }

        private void Write(JournalRecord record)
        {
            // Fields come in the order time, status name, product, operator, net weight, gross
            // weight. Weights have three decimals and a dot, so 2.5 becomes 2.500. AppendAllText
            // opens the file for each record and creates it if missing.
            File.AppendAllText(m_fileName, string.Join(";", record.Time.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture), record.Status,
                record.Product, record.Operator, record.NetWeight.ToString("0.000", CultureInfo.InvariantCulture),
                record.GrossWeight.ToString("0.000", CultureInfo.InvariantCulture)) + Environment.NewLine);
        }

        public void Dispose()
        {
            // After this, records raised by the journal no longer reach the file.
            m_journal.RecordAdded -= Write;
        }
    }
}
