// Stand-in for the marking-code server, which can't be had here: the codes issued for a GTIN are
// the lines of crpt/<GTIN>.txt in the given folder.
using System;
using System.IO;
using System.Linq;

namespace MarkingCodes
{
    public class MarkingCodeServer
    {
        private readonly string m_folder;

        public MarkingCodeServer(string folder) { m_folder = folder; }

        /// <summary>The code at the 1-based position; none left is an error.</summary>
        public string GetCode(string gtin, int position)
        {
            var file = Path.Combine(m_folder, "crpt", gtin + ".txt");
            var codes = File.Exists(file) ? File.ReadAllLines(file).Where(x => x.Length > 0).ToArray() : new string[0];
            if (position < 1 || position > codes.Length)
            {
                throw new InvalidOperationException("Коды маркировки для GTIN " + gtin + " закончились");
            }
            return codes[position - 1].Replace("\\u001D", "\u001D");
        }
    }
}
