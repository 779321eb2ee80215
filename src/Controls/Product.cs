/*
 * Groups the portions that share one name and works out their count and total gross and net
 * weights from the list on each read. Box.Products builds one of these per distinct name.
 */
using Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SimplePackingDesktop.Controls
{
    public class Product
    {
        [Display(Name = "Номенклатура")]
        public string Name { get; set; }

        [Display(Name = "Число порций")]
        public int Count
        {
            get
            {
                return Portions.Count;
            }
        }

        public Product(string name, List<Portion> portions)
        {
            Name = name;
            // Keeps the given list itself, so later changes to that list show up in Count and in
            // the weight sums.
            Portions = portions;
        }

        [Display(Name = "Вес брутто")]
        public decimal GrossWeight
        {
            get
            {
                return Portions.Sum(x => x.GrossWeight);
            }
        }

        [Display(Name = "Вес нетто")]
        public decimal NetWeight
        {
            get
            {
                return Portions.Sum(x => x.NetWeight);
            }
        }

        [DisplayName("Порции")]
        public List<Portion> Portions { get; set; }
    }
}
