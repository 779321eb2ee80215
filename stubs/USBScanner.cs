// Stand-in for the USB PLU keyboard, a device that can't be had here: the devices are the files in
// SPDDir/usb, and each text line written to one is a code read from it.
using StandIns;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace USBScanner
{
    public class USBDeviceItem
    {
        public string ID { get; set; }

        internal string Path { get; set; }

        public override string ToString() => ID;
    }

    public class USBScanner : IDisposable
    {
        private readonly PortReader m_reader;

        public USBScanner(USBDeviceItem device)
        {
            m_reader = new PortReader(device.Path, line => CodeRead?.Invoke(line), ex => BSLogs.Logger.Error(ex, "USB device " + device.ID));
        }

        public event Action<string> CodeRead;

        public static List<USBDeviceItem> GetUSBDevices()
        {
            return Directory.GetFiles(StandInPaths.Folder("usb")).OrderBy(x => x)
                .Select(x => new USBDeviceItem { ID = System.IO.Path.GetFileName(x), Path = x }).ToList();
        }

        public void Dispose()
        {
            m_reader.Stop();
        }
    }
}
