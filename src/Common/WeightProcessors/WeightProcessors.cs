using BSScaleLib;
using System;

namespace Common.WeightProcessors
{
    /// <summary>Watches the scale's readings and fires Print when a portion is to be printed.</summary>
    public interface IWeightProcessor
    {
        /// <summary>The last reading.</summary>
        WeightInfo Weight { get; }

        void AddWeigth(WeightInfo weight);

        event EventHandler Print;
    }

    /// <summary>
    /// The rules that all modes share: with printByStable only stable readings fire, and with an
    /// inRange test (the comparator mode) a weight outside it does not fire.
    /// </summary>
    public abstract class WeightProcessor : IWeightProcessor
    {
        protected readonly decimal m_minStableWeight;
        protected readonly decimal m_tolerance;
        private readonly bool m_printByStable;
        private readonly Func<decimal, bool> m_inRange;

        protected WeightProcessor(decimal minStableWeight, decimal tolerance, bool printByStable, Func<decimal, bool> inRange)
        {
            m_minStableWeight = minStableWeight;
            m_tolerance = tolerance;
            m_printByStable = printByStable;
            m_inRange = inRange;
        }

        public WeightInfo Weight { get; private set; }

        public event EventHandler Print;

        public void AddWeigth(WeightInfo weight)
        {
            Weight = weight;
            if (ShouldFire(weight, (!m_printByStable || weight.StableState == StableState.Stable) && (m_inRange == null || m_inRange(weight.Weight))))
            {
                Print?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Notes the reading and tells whether it prints; a reading that is not allowed never prints.</summary>
        protected abstract bool ShouldFire(WeightInfo weight, bool isAllowed);
    }

    /// <summary>"Простой": a stable reading at or above the minimum that differs from the last printed one by more than the tolerance.</summary>
    public class Bizerba : WeightProcessor
    {
        private decimal? m_lastPrinted;

        public Bizerba(decimal minStableWeight, decimal tolerance, bool printByStable, Func<decimal, bool> inRange)
            : base(minStableWeight, tolerance, printByStable, inRange)
        {
        }

        protected override bool ShouldFire(WeightInfo weight, bool isAllowed)
        {
            if (!isAllowed || weight.StableState != StableState.Stable || weight.Weight < m_minStableWeight
                || (m_lastPrinted.HasValue && Math.Abs(weight.Weight - m_lastPrinted.Value) <= m_tolerance))
            {
                return false;
            }
            m_lastPrinted = weight.Weight;
            return true;
        }
    }

    /// <summary>"Проход через 0": once at or above the minimum, then not again until the scale has come back to zero.</summary>
    public class ZeroRequeired : WeightProcessor
    {
        private bool m_isArmed = true;

        public ZeroRequeired(decimal minStableWeight, decimal tolerance, bool printByStable, Func<decimal, bool> inRange)
            : base(minStableWeight, tolerance, printByStable, inRange)
        {
        }

        protected override bool ShouldFire(WeightInfo weight, bool isAllowed)
        {
            if (IsRearmed(weight))
            {
                m_isArmed = true;
            }
            if (!isAllowed || !m_isArmed || weight.Weight < m_minStableWeight)
            {
                return false;
            }
            m_isArmed = false;
            return true;
        }

        protected virtual bool IsRearmed(WeightInfo weight) => weight.Weight <= 0;
    }

    /// <summary>The same as ZeroRequeired, re-armed when the weight falls below the minimum.</summary>
    public class LessThanMinimum : ZeroRequeired
    {
        public LessThanMinimum(decimal minStableWeight, decimal tolerance, bool printByStable, Func<decimal, bool> inRange)
            : base(minStableWeight, tolerance, printByStable, inRange)
        {
        }

        protected override bool IsRearmed(WeightInfo weight) => weight.Weight < m_minStableWeight;
    }
}
