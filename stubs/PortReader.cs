// Part of the device stand-ins: Mono's SerialPort refuses pseudo-terminals, so a port is opened by
// its name as a file (on Linux a serial port is a device file) and read as text lines on a
// background thread. Only what arrives after opening is read: what waits is dropped.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace StandIns
{
    internal static class StandInPaths
    {
        /// <summary>The program's data folder, ApplicationData/SPD.</summary>
        public static string Folder(params string[] parts)
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SPD", Path.Combine(parts));
            Directory.CreateDirectory(path);
            return path;
        }
    }

    internal sealed class PortReader
    {
        private volatile bool m_isStopped;

        public PortReader(string path, Action<string> onLine, Action<Exception> onError)
        {
            new Thread(() => Run(path, onLine, onError)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_isStopped = true;
        }

        /// <summary>A line that its handler fails on is logged, and reading goes on.</summary>
        private static void Handle(Action<string> onLine, string line)
        {
            try
            {
                onLine(line);
            }
            catch (Exception ex)
            {
                BSLogs.Logger.Error(ex, "Port line " + line);
            }
        }

        private void Run(string path, Action<string> onLine, Action<Exception> onError)
        {
            try
            {
                // A terminal is switched to raw reads that time out, so that Stop is seen.
                using (var stty = Process.Start(new ProcessStartInfo("stty", "-F " + path + " raw -echo min 0 time 1")
                    { UseShellExecute = false, RedirectStandardError = true }))
                {
                    stty.WaitForExit();
                }
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                {
                    if (stream.CanSeek)
                    {
                        stream.Seek(0, SeekOrigin.End);
                    }
                    var line = new List<byte>();
                    var buffer = new byte[256];
                    // What waits in a terminal from before opening is dropped, up to the first read
                    // that times out.
                    while (stream.Read(buffer, 0, buffer.Length) > 0)
                    {
                    }
                    while (!m_isStopped)
                    {
                        int count = stream.Read(buffer, 0, buffer.Length);
                        if (count == 0)
                        {
                            Thread.Sleep(50);
                            continue;
                        }
                        for (int i = 0; i < count && !m_isStopped; i++)
                        {
                            if (buffer[i] == '\n')
                            {
                                Handle(onLine, Encoding.UTF8.GetString(line.ToArray()).Trim());
                                line.Clear();
                            }
                            else if (buffer[i] != '\r')
                            {
                                line.Add(buffer[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!m_isStopped)
                {
                    onError(ex);
                }
            }
        }
    }
}
