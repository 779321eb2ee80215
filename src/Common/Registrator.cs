using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Common
{
    /// <summary>
    /// Counts the portions in the open box and the closed boxes on the open pallet, and moves the
    /// counters of each portion's product with it. A close is begun at once and returns a
    /// token, with which it is either committed or cancelled back to the counts before it.
    /// </summary>
    public class Registrator
    {
        private readonly Project m_project;

        public Registrator(Project project)
        {
            m_project = project;
        }

        public int PortionCount => m_project.PortionCount;

        public int BoxCount => m_project.BoxCount;

        public void RegisterPortion() => Step(1, m_project.SelectedProductCounters);

        /// <summary>Takes back a portion of the product with the given name.</summary>
        public void CancelPortion(string productName) =>
            Step(-1, m_project.ProductCounters(m_project.DataSet.Tables["Products"].AsEnumerable().FirstOrDefault(x => (string)x["Name"] == productName)));

        private void Step(int delta, List<Counter> counters)
        {
            m_project.PortionCount += delta;
            counters.ForEach(x => x.Value += delta);
        }

        public CloseToken BeginCloseBox()
        {
            var token = new CloseToken(m_project.PortionCount, m_project.BoxCount);
            m_project.PortionCount = 0;
            m_project.BoxCount++;
            return token;
        }

        public CloseToken BeginClosePallet()
        {
            var token = new CloseToken(m_project.PortionCount, m_project.BoxCount);
            m_project.BoxCount = 0;
            return token;
        }

        public void CommitCloseBox(CloseToken token) => token.IsCommitted = true;

        public void CommitCloseContainter(CloseToken token) => token.IsCommitted = true;

        /// <summary>Restores the counts from before the close, unless it was committed.</summary>
        public void Cancel(CloseToken token)
        {
            if (!token.IsCommitted)
            {
                m_project.PortionCount = token.PortionCount;
                m_project.BoxCount = token.BoxCount;
                token.IsCommitted = true;
            }
        }
    }

    public class CloseToken
    {
        internal CloseToken(int portionCount, int boxCount)
        {
            PortionCount = portionCount;
            BoxCount = boxCount;
        }

        internal int PortionCount { get; }
        internal int BoxCount { get; }
        internal bool IsCommitted { get; set; }
    }
}
