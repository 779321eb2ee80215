using DevExpress.XtraReports.UI;

namespace SimplePackingDesktop.Reports
{
    /// <summary>The pallet packing slip: the pallet's boxes, products and portions.</summary>
    public class PalletReport : XtraReport
    {
    }

    /// <summary>The pallet packing slip headed by its product.</summary>
    public class PalletReport1 : XtraReport
    {
        public PalletReport1()
        {
            Parameters.Add(new Parameter { Name = "Product" });
        }
    }
}
