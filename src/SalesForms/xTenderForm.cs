/*
 * Shows a modal dialog where tenders are added to or removed from a document header, which the
 * form edits in place. ShowForm builds the form, blocks on ShowDialog, disposes it and returns the
 * static result flag. Load turns each tender type the header allows into a tile. Clicking a tile
 * or Remove changes the header's TenderList, then refreshes the grid and totals. UpdateTotals in
 * turn re-evaluates whether Accept or Cancel is enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Util;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.SalesForms
{
    public partial class xTenderForm : DevExpress.XtraEditors.XtraForm
    {
        cDocHeaderTemp docHeader;
        private EntityList<Model.TenderType> mTenderType;
        /// <summary>
        /// Static, so it is shared by every instance. The constructor resets it to false, and
        /// ShowForm reads it after the dialog closes, so it reflects the last form shown.
        /// </summary>
        static bool mResult;
        /// <summary>
        /// TotalDue at construction time. A negative value, such as -12.50 on a return, switches
        /// Load to the refund rules for Cash, Check and Credit Card.
        /// </summary>
        decimal amtStart;

        public xTenderForm(cDocHeaderTemp pHeader)
        {
            InitializeComponent();

            this.Text = "Tenders";
            docHeader = pHeader;
            mResult = false;
            amtStart = docHeader.TotalDue;
        }

        public static bool ShowForm(cDocHeaderTemp pHeader)
        {
            xTenderForm m = new xTenderForm(pHeader);
            // Blocks until Accept or Cancel calls Close. Closing the window any other way leaves
            // mResult at the false set by the constructor.
            m.ShowDialog();
            m.Dispose();

            return mResult;
        }

        private void xTenderForm_Load(object sender, EventArgs e)
        {
            mTenderType = new EntityList<Model.TenderType>();
            mTenderType.ReplaceRange(cTenderType.getDefault());

            foreach (Model.TenderType mTender in mTenderType)
            {
                string an = mTender.TenderType;
                bool add = true;

                // With amtStart at -12.50, Cash is offered only if cCompany.AllowCashReturn is
                // true. With 12.50, it depends on docHeader.AllowCash.
                if (an == "Cash")
                {
                    if (amtStart < 0) add = cCompany.AllowCashReturn;
                    else add = docHeader.AllowCash;
                }
                if (an == "Check")
                {
                    if (amtStart < 0) add = false;
                    else add = docHeader.AllowCheck;
                }
                if (an == "Credit Card")
                {
                    if (amtStart < 0) add = cCompany.AllowCreditReturn;
                    else add = docHeader.AllowCredit;
                }
                if (an == "Gift Card")
                    add = docHeader.AllowGiftCard;
                if (an == "AR Charge")
                    add = docHeader.AllowOnAccount;
                if (an == "Store Credit")
                {
                    // Store credit is tied to a customer, so it is never offered without a
                    // CustomerCode.
                    if (docHeader.CustomerCode.HasValue)
                        add = docHeader.AllowStoreCredit;
                    else
                        add = false;
                }
                // These checks come after the others, so till adjustments, Coupon and Loyalty are
                // excluded regardless of earlier flags.
                if (cTenders.isTillAdjust(an))
                    add = false;
                if (an == "Coupon")
                    add = false;
                if (an == "Loyalty")
                    add = false;

                if (add)
                {
                    DevExpress.XtraEditors.TileItem itemAdd = new DevExpress.XtraEditors.TileItem();
                    itemAdd.ItemSize = TileItemSize.Wide;
                    itemAdd.Text = an;
                    // Adds an empty element and then one showing the customer's available store
                    // credit on the tile.
                    if (an == "Store Credit" && docHeader.CustomerCode.HasValue)
                    {
                        var e1 = new DevExpress.XtraEditors.TileItemElement();
                        e1.Text = "";
                        itemAdd.Elements.Add(e1);
                        var e2 = new DevExpress.XtraEditors.TileItemElement();
                        e2.Text = string.Format("Avail: {0}", cCustomer.StoreCredit(docHeader.Customer));
                        itemAdd.Elements.Add(e2);
                    }                    
                    itemAdd.ItemClick += new TileItemClickEventHandler(tileItem_ItemClick);
                    // tileItem_ItemClick reads this tag back to know which tender type to add.
                    itemAdd.Tag = mTender;
                    tileTenderGroup.Items.Add(itemAdd);
                }
            }

            // Binding happens after the tiles are built, and UpdateTotals then sets the totals and
            // button state.
            mTenderListBS.DataSource = docHeader.TenderList;
            UpdateTotals();
        }

        public void UpdateTotals()
        {
            textTotalPayments.Text = cConvert.ToString(docHeader.TotalPayments);
            textAmountDue.Text = cConvert.ToString(docHeader.TotalDue);
            textTotal.Text = cConvert.ToString(docHeader.Total);

            CheckAllowAccept();
        }

        public void CheckAllowAccept()
        {
            bool allowAccept = false;

            long docType = docHeader.DocType;
            // Only doc types 0 and 1 can be accepted, and only when paid in full. Once that holds,
            // Cancel is disabled, so the user must accept.
            if (docType == 0
                || docType == 1)
                allowAccept = docHeader.isPaidFull;

            buttonAccept.Enabled = (allowAccept);
            buttonCancel.Enabled = (!allowAccept);
        }

        private void tileItem_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                // Any exception from AddTender is swallowed below, so the grid and totals are then
                // not refreshed.
                if (e.Item.Tag != null)
                {
                    Model.TenderType mTender = (Model.TenderType)e.Item.Tag;
                    // Add this tender type

                    docHeader.AddTender(mTender);

                    mTenderListGV.RefreshData();
                    UpdateTotals();
                }

            }
            catch
            {
                // Ignore it if it didn't work
            }
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            bool allowAccept = false;

            long docType = docHeader.DocType;
            // Repeats the CheckAllowAccept rule rather than trusting the button's enabled state.
            if (docType == 0
                || docType == 1)
                allowAccept = docHeader.isPaidFull;

            if (allowAccept)
            {
                mResult = true;
                this.Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            mResult = false;
            this.Close();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Maps the focused row handle to its data-source index because the view may be
                // sorted. With no rows, the lookup throws and the catch ignores it.
                cDocTenderItem mRemove = docHeader.TenderList[mTenderListGV.GetDataSourceRowIndex(mTenderListGV.FocusedRowHandle)];
                // The header decides whether removal is allowed. Only then is the item taken out
                // of the bound list.
                bool allow = docHeader.RemoveTender(mRemove);
                if (allow)
                    docHeader.TenderList.Remove(mRemove);


                mTenderListGV.RefreshData();
                UpdateTotals();
            }
            catch
            {
                // Ignore it if it didn't work
            }
        }

    }
}
