/*
 * Modal picker that queries the TaxGroups rows whose company code matches the current company and
 * shows one wide tile for each, with the entity in the tile's Tag. A tile click stores that group
 * and closes the form. ShowForm returns the stored group, or null when the dialog is cancelled or
 * closed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// One tile per tax group of the company; pressing one picks it.
    /// </summary>
    public class xTaxGroupPrompt : XtraForm
    {
        private TaxGroups mResult = null;

        public xTaxGroupPrompt()
        {
            this.Text = cCompany.CompanyName + " - Set Tax Rate";
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.StartPosition = FormStartPosition.CenterScreen;

            TileControl lTiles = new TileControl();
            TileGroup lGroup = new TileGroup();
            lTiles.Dock = DockStyle.Fill;
            lTiles.Groups.Add(lGroup);
            // Only the company code filters this query, so every tax group of the company is
            // listed in the order the query returns them; with no match, only Cancel shows.
            RdbQuery lQuery = new RdbQuery(typeof(TaxGroups));
            lQuery.AddClause(TaxGroupsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            foreach (TaxGroups lTaxGroup in cPersMgr.GetEntities<TaxGroups>(lQuery))
            {
                TileItem lItem = new TileItem();
                lItem.ItemSize = TileItemSize.Wide;
                lItem.Text = lTaxGroup.DisplayName;
                lItem.Tag = lTaxGroup;
                lItem.ItemClick += new TileItemClickEventHandler(this.tileItem_ItemClick);
                lGroup.Items.Add(lItem);
            } //foreach

            SimpleButton lCancel = new SimpleButton();
            lCancel.Dock = DockStyle.Bottom;
            lCancel.Text = "Cancel";
            lCancel.Click += delegate (object sender, EventArgs e) { Close(); };

            // Added in this order so the Bottom-docked button takes the bottom strip and the Fill
            // tiles take the remaining space.
            this.Controls.Add(lTiles);
            this.Controls.Add(lCancel);
            this.CancelButton = lCancel;
        }

        /// <summary>
        /// Returns the tax group picked, or null when cancelled.
        /// </summary>
        public static TaxGroups ShowForm()
        {
            xTaxGroupPrompt f = new xTaxGroupPrompt();
            f.ShowDialog();
            TaxGroups lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        private void tileItem_ItemClick(object sender, TileItemEventArgs e)
        {
            // The cast matches the TaxGroups entity placed in Tag when the tile was built.
            mResult = (TaxGroups)e.Item.Tag;
            Close();
        }
    }
}
