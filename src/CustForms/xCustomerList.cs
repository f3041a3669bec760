/*
 * Runs a modal customer picker. ShowForm loads the first page with every box empty, shows the
 * dialog and, once it closes, returns mResult. Find turns the four boxes into a cCustBuildFilter
 * and a new paged query, and the page buttons step that same query. Each load fetches one page
 * through cPersMgr, wraps the rows as cCustListItem and binds them to the grid. FocusedCustomer
 * maps the grid's focus back into mCustomers, Select and Clear fill mResult and close, and New and
 * Edit run a fresh search after xCustEdit returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FrontEndV1_4.Helper_Classes;
using FrontEndV1_4.InvForms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.CustForms
{
    /// <summary>
    /// Finds customers a page at a time by the start of their id, name or phone, and returns the
    /// one picked, or a clear of the receipt's customer. New and Edit open xCustEdit, after which
    /// the list is searched again.
    /// </summary>
    public class xCustomerList : XtraForm
    {
        private TextEdit textCustomerId;
        private TextEdit textLastName;
        private TextEdit textFirstName;
        private TextEdit textPhone;
        private LabelControl labelPage;
        private SimpleButton buttonPagePrev;
        private SimpleButton buttonPageNext;
        private DevExpress.XtraGrid.GridControl mCustomerGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mCustomerGV;

        /// <summary>
        /// Rows of the current page, replaced on every load; FocusedCustomer indexes into it, so it
        /// must stay the grid's data source.
        /// </summary>
        private List<cCustListItem> mCustomers = new List<cCustListItem>();
        /// <summary>
        /// The page actions (1 and 2) step this object, so LoadData(0) has to run first; ShowForm
        /// does that before the dialog opens.
        /// </summary>
        private PagedRdbQuery pagedQuery;
        /// <summary>
        /// Only Select and Clear change it, so Cancel or closing the window hands it back as
        /// constructed.
        /// </summary>
        private cCustSelectItem mResult = new cCustSelectItem();

        public xCustomerList()
        {
            InitializeComponent();
            this.Text = cCompany.CompanyName + " - Customer List";
        }

        /// <summary>
        /// isContinue is true when a customer was selected or cleared (isClear, with the null
        /// customer); closing the list leaves it false.
        /// </summary>
        public static cCustSelectItem ShowForm()
        {
            xCustomerList f = new xCustomerList();
            // Loading before ShowDialog fills the grid and sets pagedQuery before any page button
            // can be pressed.
            f.LoadData(0);
            f.ShowDialog();
            // Read once ShowDialog returns; the form is then disposed here, because a form shown
            // with ShowDialog is not disposed when it closes.
            cCustSelectItem lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        #region - Data -

        /// <summary>
        /// 0 builds the query from the filter boxes (page 1), 1 moves to the next page, 2 to the
        /// previous one.
        /// </summary>
        private void LoadData(int pAction)
        {
            // Any other pAction keeps the current query and reloads the same page. Find after Next
            // starts again at page 1, because a new query is built.
            if (pAction == 0)
                pagedQuery = cCustomer.BuildPagedQuery(BuildFilter(), 1);
            else if (pAction == 1)
                pagedQuery.NextPage();
            else if (pAction == 2)
                pagedQuery.PrevPage();

            // The page goes into a fresh EntityList each time, so rows from an earlier page never
            // carry over.
            EntityList<Customer> lPage = new EntityList<Customer>();
            lPage.ReplaceRange(cPersMgr.GetEntities<Customer>(pagedQuery, QueryStrategy.Normal));
            mCustomers = cCustListItem.BuildList(lPage);
            mCustomerGC.DataSource = mCustomers;
            mCustomerGV.RefreshData();

            // Both buttons are reset from the query on every load, so Prev is off on the first
            // page and Next is off on the last.
            labelPage.Text = String.Format("Page: {0}", pagedQuery.CurrentPage);
            buttonPagePrev.Enabled = !pagedQuery.IsFirstPage;
            buttonPageNext.Enabled = !pagedQuery.IsLastPage;
        }

        private cCustBuildFilter BuildFilter()
        {
            cCustBuildFilter lFilter = new cCustBuildFilter();

            lFilter.CustomerId = cString.Trim(textCustomerId.Text);
            // A field is checked only when its trimmed text is non-empty, so blank boxes add no
            // condition; with all four blank, nothing is checked.
            lFilter.CustomerId_Check = lFilter.CustomerId != "";
            lFilter.CustomerId_Type = cInvBuildFilterTypes.typeStartsWith;
            lFilter.LastName = cString.Trim(textLastName.Text);
            lFilter.LastName_Check = lFilter.LastName != "";
            lFilter.LastName_Type = cInvBuildFilterTypes.typeStartsWith;
            lFilter.FirstName = cString.Trim(textFirstName.Text);
            lFilter.FirstName_Check = lFilter.FirstName != "";
            lFilter.FirstName_Type = cInvBuildFilterTypes.typeStartsWith;
            lFilter.Phone = cString.Trim(textPhone.Text);
            lFilter.Phone_Check = lFilter.Phone != "";
            lFilter.Phone_Type = cInvBuildFilterTypes.typeStartsWith;

            return lFilter;
        }

        /// <summary>
        /// The customer of the focused row, or null when the list is empty.
        /// </summary>
        private Customer FocusedCustomer
        {
            get
            {
                // Grid row handles differ from list positions, so the handle is mapped to a
                // data-source index; the bounds check covers an empty grid or a handle with no
                // data row.
                int lIndex = mCustomerGV.GetDataSourceRowIndex(mCustomerGV.FocusedRowHandle);
                if (lIndex < 0 || lIndex >= mCustomers.Count) return null;
                return mCustomers[lIndex].Customer;
            }
        }

        #endregion

        #region - Events -

        private void buttonFind_Click(object sender, EventArgs e) { LoadData(0); }
        private void buttonPagePrev_Click(object sender, EventArgs e) { LoadData(2); }
        private void buttonPageNext_Click(object sender, EventArgs e) { LoadData(1); }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            Customer lCustomer = FocusedCustomer;
            // With no row focused, Select does nothing and the form stays open.
            if (lCustomer == null) return;

            mResult.isContinue = true;
            mResult.Customer = lCustomer;
            Close();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            mResult.isContinue = true;
            mResult.isClear = true;
            // The caller gets the persistence manager's null Customer entity here rather than a
            // null reference.
            mResult.Customer = Form1.mPersMgr.GetNullEntity<Customer>();
            Close();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            xCustEdit.ShowForm(null);
            // The search runs again with the current boxes, so it returns to page 1 with the saved
            // changes fetched anew.
            LoadData(0);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            Customer lCustomer = FocusedCustomer;
            if (lCustomer == null) return;

            xCustEdit.ShowForm(lCustomer);
            LoadData(0);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Lays out the four filter boxes in a row 160 pixels apart, the grid with seven read-only
        /// columns, and a column of buttons on the right. Find is the accept button, so Enter runs
        /// a search, and Cancel is the cancel button, so Escape closes with no result.
        /// </summary>
        private void InitializeComponent()
        {
            this.textCustomerId = new TextEdit();
            this.textLastName = new TextEdit();
            this.textFirstName = new TextEdit();
            this.textPhone = new TextEdit();
            this.labelPage = new LabelControl();
            this.buttonPagePrev = new SimpleButton();
            this.buttonPageNext = new SimpleButton();
            this.mCustomerGC = new DevExpress.XtraGrid.GridControl();
            this.mCustomerGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerGV)).BeginInit();
            this.SuspendLayout();

            TextEdit[] lBoxes = new TextEdit[] { textCustomerId, textLastName, textFirstName, textPhone };
            string[] lCaptions = new string[] { "Customer Id", "Last Name", "First Name", "Phone" };
            for (int i = 0; i < lBoxes.Length; i++)
            {
                LabelControl lLabel = new LabelControl();
                lLabel.Location = new System.Drawing.Point(12 + i * 160, 8);
                lLabel.Text = lCaptions[i];
                lBoxes[i].Location = new System.Drawing.Point(12 + i * 160, 26);
                lBoxes[i].Size = new System.Drawing.Size(150, 20);
                lBoxes[i].TabIndex = i;
                this.Controls.Add(lLabel);
                this.Controls.Add(lBoxes[i]);
            } //for

            this.mCustomerGC.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mCustomerGC.Location = new System.Drawing.Point(12, 56);
            this.mCustomerGC.MainView = this.mCustomerGV;
            this.mCustomerGC.Size = new System.Drawing.Size(740, 400);
            this.mCustomerGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.mCustomerGV });
            this.mCustomerGV.GridControl = this.mCustomerGC;
            this.mCustomerGV.OptionsView.ShowGroupPanel = false;
            string[] lFields = new string[] { "CustomerId", "LastName", "FirstName", "Address1", "City", "State", "Zip" };
            for (int i = 0; i < lFields.Length; i++)
            {
                GridColumn lColumn = new GridColumn();
                lColumn.FieldName = lFields[i];
                lColumn.OptionsColumn.AllowEdit = false;
                lColumn.Visible = true;
                lColumn.VisibleIndex = i;
                this.mCustomerGV.Columns.Add(lColumn);
            } //for

            this.labelPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelPage.Location = new System.Drawing.Point(762, 60);
            this.Controls.Add(this.labelPage);
            this.AcceptButton = this.AddButton(this.buttonFind_Click, "Find", 26, null);
            this.AddButton(this.buttonPagePrev_Click, "<- Prev Page", 84, this.buttonPagePrev);
            this.AddButton(this.buttonPageNext_Click, "Next Page ->", 113, this.buttonPageNext);
            this.AddButton(this.buttonSelect_Click, "Select", 160, null);
            this.AddButton(this.buttonNew_Click, "New", 207, null);
            this.AddButton(this.buttonEdit_Click, "Edit", 236, null);
            this.AddButton(this.buttonClear_Click, "Clear Customer", 283, null);
            this.CancelButton = this.AddButton(this.buttonCancel_Click, "Cancel", 330, null);

            this.ClientSize = new System.Drawing.Size(864, 468);
            this.Controls.Add(this.mCustomerGC);
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SimpleButton AddButton(EventHandler pClick, string pText, int pTop, SimpleButton pButton)
        {
            // Passing a field's button (the two page buttons) places and wires that control so
            // LoadData can enable it; null makes a new button that is reached only through its
            // click handler.
            SimpleButton lButton = pButton ?? new SimpleButton();
            lButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lButton.Location = new System.Drawing.Point(762, pTop);
            lButton.Size = new System.Drawing.Size(90, 23);
            lButton.Text = pText;
            lButton.Click += pClick;
            this.Controls.Add(lButton);

            return lButton;
        }
    }
}
