/*
 * Wraps one combo box entry: an integer id, a display name and its source DataRow, with the list
 * showing only Name.
 */
using System.Data;

namespace SimplePackingDesktop
{
    class CommonItemComboBoxItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DataRow DataRow { get; set; }

        public override string ToString()
        {
            return  Name;
        }
    }
}
