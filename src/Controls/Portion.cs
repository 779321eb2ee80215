/*
 * Holds one weighed portion: a name with its gross and net weights, set by the constructor but
 * still writable through the public setters.
 */
using System.ComponentModel.DataAnnotations;

namespace SimplePackingDesktop.Controls
{
    public class Portion
    {
        [Display(Name = "Номенклатура")]
        public string Name { get; set; }

        [Display(Name = "Вес брутто")]
        public decimal GrossWeight { get; set; }

        [Display(Name = "Вес нетто")]
        public decimal NetWeight { get; set; }

        public Portion(string name, decimal grossWeight, decimal netWeight)
        {
            Name = name;
            GrossWeight = grossWeight;
            NetWeight = netWeight;
        }
    }
}
