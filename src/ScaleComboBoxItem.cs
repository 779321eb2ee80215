/*
 * Wraps a scale for a combo box, using the scale's friendly name as the entry text.
 */
using BSScaleLib;

namespace SimplePackingDesktop
{
    internal class ScaleComboBoxItem
    {
        public IScale Scale { get; set; }

        public override string ToString()
        {
            // An entry with no scale shows as blank text instead of calling GetFriendlyName on
            // null.
            if (Scale == null)
            {
                return string.Empty;
            }

            return Scale.GetFriendlyName();
        }
    }
}
