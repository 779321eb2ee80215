// Stand-in for the label printers, devices that can't be had here: a printer is a folder under
// SPDDir/printers (one, "Label printer", is made when there is none), and what is printed is
// written there as numbered files.
using StandIns;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace BSLabelPrinter
{
    public interface ILabelPrinter
    {
        string Id { get; }
        void Print(Image label, int copies);
    }

    public class PrinterEnumerator
    {
        public ILabelPrinter[] EnumeratePrinters()
        {
            var root = StandInPaths.Folder("printers");
            if (Directory.GetDirectories(root).Length == 0)
            {
                Directory.CreateDirectory(Path.Combine(root, "Label printer"));
            }
            return Directory.GetDirectories(root).OrderBy(x => x).Select(x => new FolderPrinter(x)).ToArray();
        }
    }

    internal class FolderPrinter : ILabelPrinter
    {
        private readonly string m_folder;

        public FolderPrinter(string folder) { m_folder = folder; }

        public string Id => Path.GetFileName(m_folder);

        /// <summary>The printer of that name, or the first one when no name is given.</summary>
        public static FolderPrinter Find(string name)
        {
            var printers = new PrinterEnumerator().EnumeratePrinters();
            return (FolderPrinter)(string.IsNullOrEmpty(name) ? printers[0] : printers.FirstOrDefault(x => x.Id == name))
                ?? throw new IOException("Принтер " + name + " не найден");
        }

        public void Print(Image label, int copies)
        {
            for (int i = 0; i < copies; i++)
            {
                label.Save(NextFile(".png"), ImageFormat.Png);
            }
        }

        public void Print(string text) => File.WriteAllText(NextFile(".txt"), text);

        private string NextFile(string extension)
        {
            return Path.Combine(m_folder, string.Format("{0:D5}{1}", Directory.GetFiles(m_folder).Length + 1, extension));
        }

        public override string ToString() => Id;
    }
}
