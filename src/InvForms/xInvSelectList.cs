/*
 * Shows a paged, filterable inventory grid in a modal dialog where the user enters order
 * quantities, and hands back the rows with a nonzero quantity as a list of cInvSelect. ShowForm or
 * ViewInv builds the form, which resets the static returnList, loads the first page with
 * LoadData(0) and shows the form modally. Before any page change or close, LoadTempSelectedItems
 * copies each visible row's orderQty into returnList, so selections from many pages build up
 * there. LoadData drops untouched entities from the persistence manager, moves the paged query and
 * refills mInventory, which the grid shows through mInventoryBS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using FrontEndV1_4.Prompts;
using Model;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using IdeaBlade.Util;
using FrontEndV1_4.Settings;

namespace FrontEndV1_4.InvForms
{
    public partial class xInvSelectList : DevExpress.XtraEditors.XtraForm
    {
        private EntityList<Inventory> mInventory;
        private cInvBuildFilter invFilter;
        PagedRdbQuery pagedQuery;
        private int pageId;
        private int totalItemCount, totalPageCount;
        /// <summary>
        /// Static so ShowForm and ViewInv can return it after the form is disposed; each
        /// constructor call replaces it, so every dialog starts with an empty selection.
        /// </summary>
        private static List<cInvSelect> returnList;

        public xInvSelectList()
        {
            InitializeComponent();

            Text = "DaldaRix";

            // pageId starts at 1; LoadInventoryPage overwrites it from the query after every load.
            this.pageId = 1;
            invFilter = new cInvBuildFilter();

            mInventory = new EntityList<Inventory>();
            returnList = new List<cInvSelect>();
            totalItemCount = cInventory.getTotalCount();
        }

        /// <summary>
        /// Returns the list filled while the dialog ran; Cancel empties it before closing.
        /// </summary>
        public static List<cInvSelect> ShowForm()
        {
            xInvSelectList f1 = new xInvSelectList();
            f1.LoadData(0);
            f1.ShowDialog();
            f1.Dispose();

            return returnList;
        }

        /// <summary>
        /// Same dialog with the order quantity column hidden and Select disabled, so the rows can
        /// only be browsed.
        /// </summary>
        public static List<cInvSelect> ViewInv()
        {
            xInvSelectList f1 = new xInvSelectList();
            f1.LoadData(0);
            f1.colorderQty.Visible = false;
            f1.buttonSelect.Enabled = false;
            f1.ShowDialog();
            f1.Dispose();

            return returnList;
        }

        private void xInvSelectList_Load(object sender, EventArgs e)
        {
            // LoadData has already filled mInventory before ShowDialog raises Load, so the grid
            // shows the first page at once.
            mInventoryBS.DataSource = mInventory;

            labelSelectedCount.Text = String.Format("Selected Item Count: {0}", returnList.Count);
        }

        public void LoadData(int action)
        {
            DateTime sr = DateTime.Now;

            cProgressBox.Show();
            cProgressBox.UpdateProgress(0, 1, "Loading Data");

            // Untouched entities are removed before the list is cleared, so they don't pile up
            // with each page visited; rows carrying an orderQty are kept.
            if (mInventory.Count > 0)
            {
                RemoveUnchangedEntities();
                mInventory.Clear();
            }

            // 0 builds a fresh query from the filter at pageId, while 1 and 2 step the existing
            // query; any other value refetches the current query page unchanged.
            if (action == 0)
                pagedQuery = cInventory.BuildPagedQuery(invFilter, pageId);
            else if (action == 1)
                pagedQuery.NextPage();
            else if (action == 2)
                pagedQuery.PrevPage();

            LoadInventoryPage();

            cProgressBox.UpdateProgress(0, 1, "Loading Data");
            cProgressBox.Close();

            TraceFns.WriteLineIf(DebugSettings.Default.General, cString.ToTimeDuration("Load Inventory Page", sr));
        }

        public void LoadInventoryPage()
        {
            mInventory.ReplaceRange(cPersMgr.GetEntities<Inventory>(pagedQuery, QueryStrategy.Normal));
            // The query's page is taken as the real one, so the increment or decrement in the page
            // buttons is overwritten here.
            pageId = pagedQuery.CurrentPage;

            labelControl1.Text = String.Format("Page: {0}", pageId);

            // At the first or last page the matching button is disabled, so the query is never
            // stepped past either end.
            buttonPagePrev.Enabled = !pagedQuery.IsFirstPage;
            buttonPageNext.Enabled = !pagedQuery.IsLastPage;

            mInventoryGV.RefreshData();
        }

        public void RemoveUnchangedEntities()
        {
            Predicate<Inventory> IsUnchanged = delegate (Inventory pItem)
            {
                // A row with an order quantity is never passed to removal, even if unchanged; only
                // unchanged rows without one are removed.
                if (pItem.orderQty != null)
                    return false;

                if (pItem.RowState == DataRowState.Unchanged)
                    return true;
                else
                    return false;
            };

            List<Inventory> tempUnChanged = mInventory.FindAll(IsUnchanged);
            cPersMgr.RemoveEntities(tempUnChanged);

            EntityList<Entity> tempEntity = new EntityList<Entity>();
            // Unchanged store quantity and barcode entities are taken from the whole manager, not
            // only those tied to this page.
            tempEntity.AddRange(Form1.mPersMgr.GetEntities<InvStoreQuantity>(DataRowState.Unchanged));
            tempEntity.AddRange(Form1.mPersMgr.GetEntities<Barcodes>(DataRowState.Unchanged));
            cPersMgr.RemoveEntities(tempEntity);
        }

        public void LoadTempSelectedItems()
        {
            // The predicate reads itemNum through the closure, so setting it in the loop before
            // each Find retargets the search.
            long? itemNum = null;
            Predicate<cInvSelect> delegateFind = delegate (cInvSelect pData)
            {
                if (pData.ItemNum == itemNum)
                    return true;
                else
                    return false;
            };

            foreach (var item in mInventory)
            {
                itemNum = item.ItemNum;
                var returnData = returnList.Find(delegateFind);

                if (returnData == null)
                    returnData = new cInvSelect(item);

                returnData.Qty = cConvert.ToDecimalVar(item.orderQty);
                // && binds tighter than ||: a null Qty always removes (harmless if absent), zero
                // removes only a listed entry, and a nonzero Qty adds a new entry while an
                // existing one just has its Qty updated. Example: item 42 entered as 3 is added;
                // cleared on a later visit, it is removed.
                if (returnData.Qty == null || returnData.Qty == 0 &&returnList.Contains(returnData))
                    returnList.Remove(returnData);
                else if (returnData.Qty != 0 && returnData.Qty != null && !returnList.Contains(returnData))
                    returnList.Add(returnData);
            }
            labelSelectedCount.Text = String.Format("Selected Item Count: {0}", returnList.Count);
        }

        private void ClearOrderQty()
        {
            // With quantities cleared, these rows count as untouched for RemoveUnchangedEntities
            // on the next load.
            foreach(var item in mInventory)
            {
                if(item.orderQty != null)
                    item.orderQty = null;
            }
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Emptying the shared list means the caller gets no selection.
            returnList.Clear();
            ClearOrderQty();
            Close();
        }

        private void buttonPagePrev_Click(object sender, EventArgs e)
        {
            // Saves this page's selections before it is replaced; quantities stay on the rows, so
            // RemoveUnchangedEntities keeps those entities.
            LoadTempSelectedItems();
            pageId--;

            LoadData(2);
        }

        private void buttonPageNext_Click(object sender, EventArgs e)
        {
            LoadTempSelectedItems();
            pageId++;

            LoadData(1);
        }

        private void buttonPageJump_Click(object sender, EventArgs e)
        {
            cJumpToPage tempData = xJumpToPage.ShowForm(pageId);

            if (tempData.isContinue)
            {
                // Saved before ClearOrderQty wipes the quantities; swapping these two steps would
                // lose the page's entries.
                LoadTempSelectedItems();
                pageId = tempData.pageId;
                ClearOrderQty();
                LoadData(0);
            }
        }

        private void buttonChangeFilter_Click(object sender, EventArgs e)
        {
            try
            {
                invFilter = xInvBuildFilter.ShowForm(invFilter);

                if (invFilter.isContinue)
                {
                    // A new filter discards every earlier selection and restarts at page 1;
                    // isContinue is reset so it stays false until the filter dialog sets it again.
                    returnList.Clear();
                    invFilter.isContinue = false;
                    pageId = 1;
                    ClearOrderQty();
                    LoadData(0);
                }
            }
            catch
            {
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // Saves this page's quantities before clearing them and closing; the caller then reads
            // returnList.
            LoadTempSelectedItems();
            ClearOrderQty();
            Close();
        }

        private void scChangeFilter_Click(object sender, EventArgs e)
        {
            // The menu item's Ctrl+F shortcut runs the same change-filter steps as the button.
            buttonChangeFilter_Click(new object(), new EventArgs());
        }

        private void processKeyPress(KeyPressEventArgs e)
        {
            Inventory tempInv;

            if (e.KeyChar == '+')
            {
                mInventoryGV.Focus();
                try
                {
                    // GetDataSourceRowIndex maps the focused grid row to its index in mInventory,
                    // which can differ from the row handle once the grid is sorted; any exception
                    // here leaves the key ignored.
                    tempInv = mInventory[mInventoryGV.GetDataSourceRowIndex(mInventoryGV.FocusedRowHandle)];
                    tempInv.orderQty = cConvert.ToDecimal(tempInv.orderQty) + 1;

                    // Example: a quantity of -1 becomes 0 and is cleared to null, so the row stays
                    // unselected.
                    if (tempInv.orderQty == 0)
                        tempInv.orderQty = null;

                    mInventoryGV.RefreshRow(mInventoryGV.FocusedRowHandle);
                }
                catch
                {
                }
            }
            else if (e.KeyChar == '-')
            {
                mInventoryGV.Focus();
                try
                {
                    tempInv = mInventory[mInventoryGV.GetDataSourceRowIndex(mInventoryGV.FocusedRowHandle)];
                    // The minus key stops at zero: 0 or less clears the quantity to null, so the
                    // row counts as unselected.
                    tempInv.orderQty = cConvert.ToDecimal(tempInv.orderQty) - 1;

                    if (tempInv.orderQty <= 0)
                        tempInv.orderQty = null;

                    mInventoryGV.RefreshRow(mInventoryGV.FocusedRowHandle);
                }
                catch
                {
                }
            }
        }

        private void xInvSelectList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The form, every button and the spin editor send key presses here, so + and - adjust
            // the focused row; the grid's own key handlers do nothing.
            processKeyPress(e);
        }

        private void mInventoryGC_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void mInventoryGV_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void repoOrderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            processKeyPress(e);
        }

        private void repoOrderQty_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts on the entity behind the focused row, whose spin editor just changed.
                Inventory tempInv = mInventory[mInventoryGV.GetDataSourceRowIndex(mInventoryGV.FocusedRowHandle)];

                //a negative order qty is turned positive.
                if (tempInv.orderQty < 0)
                    tempInv.orderQty = 0 - tempInv.orderQty;
            }
            catch
            {
            }
        }
    }
}
