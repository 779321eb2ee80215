/*
 * Shows the packing state as a tree built by reflection. The root takes the caption of
 * WorkStatus.Pallets. AddItems numbers each item and lists each public property, and it recurses
 * into any collection that is not a string. Captions come from Display, then DisplayName, then the
 * property name.
 */
using DevExpress.XtraEditors;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SimplePackingDesktop.Controls
{
    /// <summary>"Состояние упаковки": the pallets, their boxes, products and portions, each value under its Display name.</summary>
    public class WorkStatusForm : XtraForm
    {
        public WorkStatusForm(WorkStatus workStatus)
        {
            Text = "Состояние упаковки";
            ClientSize = new Size(600, 600);
            StartPosition = FormStartPosition.CenterParent;
            var tree = new TreeView { Dock = DockStyle.Fill };
            var root = tree.Nodes.Add(Caption(typeof(WorkStatus).GetProperty(nameof(WorkStatus.Pallets))));
            AddItems(root.Nodes, workStatus?.Pallets);
            tree.ExpandAll();
            Controls.Add(tree);
        }

        private static void AddItems(TreeNodeCollection nodes, IEnumerable items)
        {
            int number = 0;
            // A null collection, including the pallets of a null work status, adds no nodes.
            foreach (var item in items ?? new object[0])
            {
                // Numbering restarts at 1 for each collection, giving № 1, № 2 and so on.
                var node = nodes.Add("№ " + ++number);
                foreach (var property in item.GetType().GetProperties())
                {
                    var value = property.GetValue(item);
                    // Strings are enumerable as well, so they are excluded here and printed as
                    // plain values.
                    if (value is IEnumerable list && !(value is string))
                    {
                        AddItems(node.Nodes.Add(Caption(property)).Nodes, list);
                    }
                    else
                    {
                        node.Nodes.Add(Caption(property) + ": " + value);
                    }
                }
            }
        }

        private static string Caption(PropertyInfo property)
        {
            return property.GetCustomAttribute<DisplayAttribute>()?.Name ?? property.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? property.Name;
        }
    }
}
