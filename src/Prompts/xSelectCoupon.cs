/*
 * Modal picker that builds one wide tile for each coupon header returned by
 * cSaleCouponHeader.getList for the current inventory group, with the coupon itself in the tile's
 * Tag. Clicking a tile stores that coupon and closes the form. ShowForm returns the stored coupon,
 * or null when the form closes any other way.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using Model;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// One tile per coupon of the current store; pressing one picks it.
    /// </summary>
    public class xSelectCoupon : XtraForm
    {
        private SaleCouponHeader mResult = null;

        public xSelectCoupon()
        {
            this.Text = cCompany.CompanyName + " - Select Coupon";
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.StartPosition = FormStartPosition.CenterScreen;

            TileControl lTiles = new TileControl();
            TileGroup lGroup = new TileGroup();
            lTiles.Dock = DockStyle.Fill;
            lTiles.Groups.Add(lGroup);
            // The list is read once, when the form is built; an empty list shows only the Cancel
            // button.
            foreach (SaleCouponHeader lCoupon in cSaleCouponHeader.getList(cCompany.currentInvGroupId))
            {
                TileItem lItem = new TileItem();
                lItem.ItemSize = TileItemSize.Wide;
                lItem.Text = lCoupon.DisplayName;
                lItem.Tag = lCoupon;
                lItem.ItemClick += new TileItemClickEventHandler(this.tileItem_ItemClick);
                lGroup.Items.Add(lItem);
            } //foreach

            SimpleButton lCancel = new SimpleButton();
            lCancel.Dock = DockStyle.Bottom;
            lCancel.Text = "Cancel";
            lCancel.Click += delegate (object sender, EventArgs e) { Close(); };

            // The Fill control is added before the Bottom-docked button, so WinForms docks the
            // button first along the bottom edge and the tiles fill the rest.
            this.Controls.Add(lTiles);
            this.Controls.Add(lCancel);
            this.CancelButton = lCancel;
        }

        /// <summary>
        /// Returns the coupon picked, or null when cancelled.
        /// </summary>
        public static SaleCouponHeader ShowForm()
        {
            xSelectCoupon f = new xSelectCoupon();
            f.ShowDialog();
            SaleCouponHeader lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        private void tileItem_ItemClick(object sender, TileItemEventArgs e)
        {
            // Tag holds the SaleCouponHeader set in the constructor, so no lookup is needed.
            mResult = (SaleCouponHeader)e.Item.Tag;
            Close();
        }
    }
}
