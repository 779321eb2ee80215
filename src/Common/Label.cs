using Common.Formula;
using System.Collections.Generic;
using System.Data;

namespace Common.Label
{
    /// <summary>A label template: the layouts for portion, box and pallet (container) labels.</summary>
    public class Template
    {
        public string Name { get; set; }
        public List<LabelTemplate2024> LabelTemplate2024s { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>One label layout, its size in pixels and its items.</summary>
    public class LabelTemplate2024
    {
        public string Name { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public List<LabelItem> Items { get; set; }
    }

    public abstract class LabelItem
    {
        public string Formula { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>The formula, evaluated on each read.</summary>
        public string Value => Functions.Evaluate(Formula);

        internal static LabelItem FromRow(DataRow row)
        {
            LabelItem item = (string)row["Type"] == "Barcode"
                ? new BarcodeLabel { Format = (string)row["Format"] }
                : (LabelItem)new TextLabel { FontSize = (float)(decimal)row["FontSize"] };
            item.Formula = (string)row["Formula"];
            item.X = (int)row["X"];
            item.Y = (int)row["Y"];
            item.Width = (int)row["Width"];
            item.Height = (int)row["Height"];
            return item;
        }
    }

    public class TextLabel : LabelItem
    {
        public float FontSize { get; set; }
    }

    public class BarcodeLabel : LabelItem
    {
        /// <summary>The barcode format by its ZXing name, such as CODE_128 or DATA_MATRIX.</summary>
        public string Format { get; set; }
    }
}
