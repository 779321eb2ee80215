/*
 * Gives each weight processor setting a fixed display label, so a combo box lists readable text
 * rather than enum member names.
 */
namespace SimplePackingDesktop
{
    class PrintTypeComboBoxItem
    {
        public Settings.WeightProcessors Value { get; set; }
        
        public override string ToString()
        {
            switch (Value)
            {
                case Settings.WeightProcessors.Bizerba:
                    return "Простой";
                case Settings.WeightProcessors.ZeroRequeired:
                    return "Проход через 0";
                case Settings.WeightProcessors.LessThanMinimum:
                    return "Больше или равно заданному значению";
                // Any value not matched above gets the same label as ZeroRequeired.
                default:
                    return "Проход через 0";
            }
        }
    }
}
