using System.Windows.Forms;

namespace FrontEndV1_4.SalesForms
{
    public partial class xSalesScreen
    {
        /// <summary>
        /// Adds an item by its barcode exactly as scanning it into the barcode box does (a return
        /// adds it with quantity -1). Used by the speed menu's item buttons.
        /// </summary>
        public void ScanSku(string pSku)
        {
            textBarcode.Text = pSku;
            textBarcode_KeyPress(textBarcode, new KeyPressEventArgs((char)13));
        }
    }
}
