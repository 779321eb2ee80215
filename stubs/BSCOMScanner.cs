// Stand-in for the serial barcode scanner, a device that can't be had here: each text line read
// from the port is a barcode.
using StandIns;
using System;

namespace BSCOMScanner
{
    public class BSCOMScanner : IDisposable
    {
        private readonly PortReader m_reader;

        public BSCOMScanner(string port)
        {
            m_reader = new PortReader(port, line => OnReadBarcode?.Invoke(this, new BarcodeEventArgs(line)),
                ex => BSLogs.Logger.Error(ex, "Scanner port " + port));
        }

        public event EventHandler<BarcodeEventArgs> OnReadBarcode;

        public void Dispose()
        {
            m_reader.Stop();
        }

        public class BarcodeEventArgs : EventArgs
        {
            public BarcodeEventArgs(string barcode) { Barcode = barcode; }

            public string Barcode { get; }
        }
    }
}
