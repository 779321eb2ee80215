// Stand-in for the scale library, a device that can't be had here. One scale type: each text line
// read from the port is a reading in kg, "S 1.250" stable, "U 1.250" unstable.
using StandIns;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BSScaleLib
{
    public enum StableState { Stable, Unstable }

    public class WeightInfo
    {
        public decimal Weight { get; set; }
        public StableState StableState { get; set; }

        public override string ToString() => Weight.ToString("0.000", CultureInfo.InvariantCulture) + " " + StableState;
    }

    public class WeightChangedEventArgs : EventArgs
    {
        public WeightChangedEventArgs(WeightInfo weightInfo) { WeightInfo = weightInfo; }

        public WeightInfo WeightInfo { get; }
    }

    public interface IScale
    {
        Guid Id { get; }
        string GetFriendlyName();
    }

    internal class TextLineScale : IScale
    {
        public Guid Id { get; } = new Guid("{6C1B7E42-3A0D-4F7E-9C55-2D8E1F0A9B31}");

        public string GetFriendlyName() => "Весы (строки S/U)";

        public static WeightInfo Parse(string line)
        {
            var parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2 || (parts[0] != "S" && parts[0] != "U")
                || !decimal.TryParse(parts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal weight))
            {
                return null;
            }
            return new WeightInfo { Weight = weight, StableState = parts[0] == "S" ? StableState.Stable : StableState.Unstable };
        }
    }

    public static class ScaleEnumerator
    {
        public static IEnumerable<IScale> Enumerate()
        {
            yield return new TextLineScale();
        }
    }

    /// <summary>
    /// Reads whenever both ScaleId and ScalePort are set, also again after Stop, and raises
    /// WeightChanged for each line, with null for a line that is no reading or a port that fails.
    /// </summary>
    public class ScaleWeightReceiver
    {
        private string m_scaleId;
        private string m_scalePort;
        private PortReader m_reader;

        public event EventHandler<WeightChangedEventArgs> WeightChanged;

        public string ScaleId { get => m_scaleId; set { m_scaleId = value; Start(); } }

        public string ScalePort { get => m_scalePort; set { m_scalePort = value; Start(); } }

        public void Stop()
        {
            m_reader?.Stop();
            m_reader = null;
        }

        private void Start()
        {
            Stop();
            if (!string.IsNullOrEmpty(m_scalePort) && ScaleEnumerator.Enumerate().Any(x => x.Id.ToString() == m_scaleId))
            {
                m_reader = new PortReader(m_scalePort,
                    line => WeightChanged?.Invoke(this, new WeightChangedEventArgs(TextLineScale.Parse(line))),
                    ex => WeightChanged?.Invoke(this, new WeightChangedEventArgs(null)));
            }
        }
    }
}
