/*
 * Models one box as an ordered list of portions plus a tare weight, and works out its count and
 * weights from them on each read. The tare is looked up from the project only when IsClosed is set
 * to true, so GrossWeight counts no tare while the box is open. Pallet creates, fills and closes
 * boxes, and WorkStatus saves and reloads them.
 */
using Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;

namespace SimplePackingDesktop.Controls
{
    public class Box
    {
        private Project m_project;
        /// <summary>
        /// Tare weight. It stays 0 until a close finds a weight and is not reset when the box is
        /// reopened.
        /// </summary>
        private decimal m_boxWeight;
        private bool m_isClosed;

        [Display(Name = "Выделить")]
        public bool IsSelected { get; set; }

        [Display(Name = "Порций в ящике")]
        public int PortionCount
        {
            get
            {
                return m_portions.Count;
            }
        }

        [Display(Name = "Вес брутто ящика")]
        public decimal GrossWeight
        {
            get
            {
                // Example: a tare of 0.5 with portions of gross 1.2 and 1.3 gives 3.0.
                return m_boxWeight + m_portions.Sum(x => x.GrossWeight);
            }
        }

        [Display(Name = "Вес нетто ящика")]
        public decimal NetWeight
        {
            get
            {
                return m_portions.Sum(x => x.NetWeight);
            }
        }

        /// <summary>
        /// Prefers the box tare selected in the project. Otherwise it uses the container named by
        /// the selected product's IdContainerBox, and leaves the weight unchanged if no such row is
        /// found.
        /// </summary>
        private void SetBoxWeigh()
        {
            if (m_project.SelectedBoxTara == null)
            {
                var row = m_project.GetContainer(m_project.SelectedProduct["IdContainerBox"] as int?);

                if (row != null)
                {
                     m_boxWeight = (decimal)row["Weight"];
                }
            }
            else
            {
                m_boxWeight = (decimal)m_project.SelectedBoxTara["Weight"];
            }
        }

        private List<Portion> m_portions = new List<Portion>();

        public Box(Project project)
        {
            m_project = project;
        }

        public void AddPortion(Portion portion)
        {
            m_portions.Add(portion);
        }

        internal Portion RemovePortion()
        {
            // Removes the portion added last and hands it back. Throws when the box is empty.
            var portion = m_portions.Last();
            m_portions.Remove(portion);
            return portion;
        }

        [DisplayName("Номенклатура")]
        public List<Product> Products
        {
            get
            {
                // Groups portions by name in order of first appearance and builds fresh Product
                // objects and lists on each read, so changing them leaves the box untouched.
                return m_portions.GroupBy(x => x.Name).Select(x => new Product(x.Key, x.Cast<Portion>().ToList())).ToList();
            }
        }

        internal bool IsClosed
        {
            
            get => m_isClosed;

            set
            {
                m_isClosed = value;

                if (m_isClosed)
                {
                    SetBoxWeigh();
                }
            }
        }
    }
}
