using System.ComponentModel;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.SalesForms
{
    /// <summary>
    /// The speed-menu layout: the sales screen itself (same receipt, tiles and shortcuts) beside
    /// one button per item of the store's speed menu (cCompany.SpeedMenuId). A button adds its
    /// item as scanning its barcode would.
    /// </summary>
    public partial class xSpeedMenu : XtraUserControl
    {
        public xSpeedMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the store's menu buttons and starts a new receipt (or takes over the receipt
        /// handed across by Switch Layout).
        /// </summary>
        public void StartNewReceipt()
        {
            LoadMenu();
            salesScreen.StartNewReceipt();
        }

        private void LoadMenu()
        {
            tileMenuGroup.Items.Clear();
            if (!cCompany.SpeedMenuAssigned) return;

            RdbQuery lQuery = new RdbQuery(typeof(SpeedMenuItem));
            lQuery.AddClause(SpeedMenuItemDataRow.SpeedMenuIdEntityColumn, EntityQueryOp.EQ, cCompany.SpeedMenuId);
            lQuery.AddOrderBy(SpeedMenuItemDataRow.SortOrderEntityColumn, ListSortDirection.Ascending);
            lQuery.AddSpan(EntityRelations.Inventory_SpeedMenuItem);

            foreach (SpeedMenuItem lMenuItem in cPersMgr.GetEntities<SpeedMenuItem>(lQuery))
            {
                Inventory lInventory = lMenuItem.Inventory;
                if (lInventory == null || lInventory.IsNullEntity) continue;

                TileItem lTile = new TileItem();
                lTile.ItemSize = TileItemSize.Wide;
                lTile.Text = string.IsNullOrEmpty(lMenuItem.Caption) ? lInventory.Description : lMenuItem.Caption;
                lTile.Tag = lInventory;
                lTile.ItemClick += new TileItemClickEventHandler(this.tileMenuItem_ItemClick);
                tileMenuGroup.Items.Add(lTile);
            } //foreach
        }

        /// <summary>
        /// Scans the item's first active barcode (its SKU when it has none).
        /// </summary>
        private void tileMenuItem_ItemClick(object sender, TileItemEventArgs e)
        {
            Inventory lInventory = (Inventory)e.Item.Tag;
            EntityList<Barcodes> lBarcodes = cBarcode.getByInvItem(lInventory);

            salesScreen.ScanSku(lBarcodes.Count > 0 ? lBarcodes[0].Barcode : lInventory.Sku);
        }
    }
}
