/*
 * Shows one customer in a modal DevExpress dialog that starts read-only, can switch to editing,
 * and then either persists or discards the edits. The constructor opens a cPersMgr checkpoint. It
 * is ended by SaveChanges_base in buttonEditSave_Click, or by RollbackCheckpoint in
 * buttonClose_Click or OnFormClosed, and mCheckpointEnded stops OnFormClosed from ending it a
 * second time. On load, LoadFields copies the Customer into the editors. SaveFields copies them
 * back, assigning only values that differ, and turns the typed address into an Addresses record
 * whose id is stored on the customer. The Edit/Save button's caption holds the form's mode, and
 * SetFieldsEnabled ties the on-account, tax-exempt and price-level editors to employee rights.
 */
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using Model;
using System;

namespace FrontEndV1_4.CustForms
{
    public class xCustEdit : XtraForm
    {
        /// <summary>
        /// The customer being shown or edited. It is replaced in xCustEdit_Load when the caller
        /// passed a null entity, so every later read uses the replacement.
        /// </summary>
        private Customer mCustomer;
        /// <summary>
        /// Address record resolved by the latest SaveFields_Address call. It is only set during
        /// saving and is read there to link the customer's AddressId.
        /// </summary>
        private Addresses mAddress;
        /// <summary>
        /// Becomes true once the checkpoint has been saved or rolled back. OnFormClosed tests it so
        /// that a save is not followed by a rollback and a rollback is not repeated.
        /// </summary>
        private bool mCheckpointEnded;

        /// <summary>
        /// The designer controls must exist before the combo and the title are touched, so
        /// InitializeComponent runs first.
        /// </summary>
        public xCustEdit(Customer pCustomer) : base()
        {
            this.InitializeComponent();

            this.Text = cCompany.CompanyName + " - Customer Edit";

            this.mCustomer = pCustomer;

            // Clearing before adding leaves exactly these six items in this order. The combo index
            // is the stored price level: index 0 is BasePrice and index 3 is PriceLevel3.
            // Reordering these lines would shift every customer's saved level.
            comboPriceLevel.Properties.Items.Clear();
            comboPriceLevel.Properties.Items.Add(ePriceLevel.BasePrice);
            comboPriceLevel.Properties.Items.Add(ePriceLevel.PriceLevel1);
            comboPriceLevel.Properties.Items.Add(ePriceLevel.PriceLevel2);
            comboPriceLevel.Properties.Items.Add(ePriceLevel.PriceLevel3);
            comboPriceLevel.Properties.Items.Add(ePriceLevel.PriceLevel4);
            comboPriceLevel.Properties.Items.Add(ePriceLevel.PriceLevel5);

            // The checkpoint opens here, before Load, so the new customer created in
            // xCustEdit_Load falls inside it. Every exit path in this class ends it.
            cPersMgr.BeginCheckpoint();
        }

        /// <summary>
        /// Opens the editor modally for one customer. ShowDialog blocks until the form closes, and
        /// the checkpoint has been saved or rolled back by then. Dispose then releases the form's
        /// controls.
        /// </summary>
        public static void ShowForm(Customer pCustomer)
        {
            xCustEdit edit = new xCustEdit(pCustomer);
            edit.ShowDialog();
            edit.Dispose();
        }

        private void xCustEdit_Load(object sender, EventArgs e)
        {
            // Every editor starts disabled, which is view mode with the button caption "Edit" from
            // the designer. The null-entity branch below switches straight to edit mode.
            SetFieldsEnabled(false);
            // With no real customer to show, a new one is created and the form starts in edit
            // mode. The caption becomes "Save" so the first button click saves instead of
            // unlocking.
            if (cCustomer.isNullEntity(this.mCustomer))
            {
                this.mCustomer = cCustomer.CreateNew();
                this.buttonEditSave.Text = "Save";
                SetFieldsEnabled(true);
            }

            // Runs after the possible replacement above, so the editors always show the customer
            // this form will save.
            LoadFields();
        }

        private void LoadFields()
        {
            // Address lines are read from the customer's own Address1..Country properties.
            // SaveFields writes the address back through an Addresses record instead.
            this.textCustomerId.Text = this.mCustomer.CustomerId;
            this.textFirstName.Text = this.mCustomer.FirstName;
            this.textLastName.Text = this.mCustomer.LastName;
            this.textCompany.Text = this.mCustomer.Company;

            this.textAddress1.Text = this.mCustomer.Address1;
            this.textAddress2.Text = this.mCustomer.Address2;
            this.textCity.Text = this.mCustomer.City;
            this.textState.Text = this.mCustomer.State;
            this.textZip.Text = this.mCustomer.Zip;
            this.textCountry.Text = this.mCustomer.Country;

            this.textPhone.Text = this.mCustomer.Phone;
            this.textMobile.Text = this.mCustomer.Mobile;
            this.textFax.Text = this.mCustomer.Fax;
            this.textEmail.Text = this.mCustomer.Email;

            // DateEdit controls allow null input in the designer, so a customer with no date shows
            // an empty editor.
            this.dateTrackDate1.EditValue = this.mCustomer.TrackDate1;
            this.dateTrackDate2.EditValue = this.mCustomer.TrackDate2;
            this.dateTrackDate3.EditValue = this.mCustomer.TrackDate3;
            this.dateTrackDate4.EditValue = this.mCustomer.TrackDate4;
            this.dateTrackDate5.EditValue = this.mCustomer.TrackDate5;

            this.textUdf1.Text = this.mCustomer.Udf1;
            this.textUdf2.Text = this.mCustomer.Udf2;
            this.textUdf3.Text = this.mCustomer.Udf3;
            this.textUdf4.Text = this.mCustomer.Udf4;
            this.textUdf5.Text = this.mCustomer.Udf5;
            this.textUdf6.Text = this.mCustomer.Udf6;
            this.textUdf7.Text = this.mCustomer.Udf7;
            this.textUdf8.Text = this.mCustomer.Udf8;

            LoadFields_Totals();

            this.memoNotes.Text = this.mCustomer.Notes;

            // cConvert.ToBool turns each stored flag into the plain bool that Checked needs.
            this.checkDisableCash.Checked = cConvert.ToBool(this.mCustomer.DisableCash);
            this.checkDisableCreditCard.Checked = cConvert.ToBool(this.mCustomer.DisableCreditCard);
            this.checkDisableCheck.Checked = cConvert.ToBool(this.mCustomer.DisableCheck);
            this.checkDisableGiftCard.Checked = cConvert.ToBool(this.mCustomer.DisableGiftCard);
            this.checkAllowOnAccount.Checked = cConvert.ToBool(this.mCustomer.AllowOnAccount);
            // The spin editors allow null input, so a nullable amount can be assigned as it is.
            this.spinOnAccountLimit.EditValue = this.mCustomer.OnAccountLimit;
            this.spinOnAccountBalance.EditValue = this.mCustomer.OnAccountBalance;
            this.spinStoreCredit.EditValue = this.mCustomer.StoreCredit;

            this.textBillingTerms.Text = this.mCustomer.BillingTerms;
            this.textResellerId.Text = this.mCustomer.ResellerId;
            this.checkIsGlobalDisc.Checked = cConvert.ToBool(this.mCustomer.IsGlobalDisc);
            this.spinGlobalDiscPerc.EditValue = this.mCustomer.GlobalDiscPerc;
            this.checkIsCatgDisc.Checked = cConvert.ToBool(this.mCustomer.IsCatgDisc);
            this.checkIsTaxExempt.Checked = cConvert.ToBool(this.mCustomer.IsTaxExempt);
            this.checkUsePriceLevel.Checked = cConvert.ToBool(this.mCustomer.UsePriceLevel);
            // The stored level is used directly as the combo index. For example, CustPriceLevel 2
            // selects the third item, PriceLevel2, because of the order the constructor added the
            // items.
            this.comboPriceLevel.SelectedIndex = cConvert.ToInt(this.mCustomer.CustPriceLevel);
        }

        /// <summary>
        /// These totals are display-only. Their text boxes are disabled in the designer,
        /// SetFieldsEnabled never re-enables them, and SaveFields never reads them back.
        /// </summary>
        private void LoadFields_Totals()
        {
            this.textTotalItemsReturned.Text = cConvert.ToString(this.mCustomer.TotalItemsReturned);
            this.textTotalItemsSold.Text = cConvert.ToString(this.mCustomer.TotalItemsSold);

            this.textTotalReceiptAmt.Text = cConvert.ToString(this.mCustomer.TotalReceipts);
            this.textTotalReceiptCount.Text = cConvert.ToString(this.mCustomer.TotalReceiptsCount);

            this.textTotalReturnAmt.Text = cConvert.ToString(this.mCustomer.TotalReturns);
            this.textTotalReturnCount.Text = cConvert.ToString(this.mCustomer.TotalReturnsCount);

            this.textTotalSalesAmt.Text = cConvert.ToString(this.mCustomer.TotalSales);
            this.textTotalSalesCount.Text = cConvert.ToString(this.mCustomer.TotalSalesCount);
        }

        /// <summary>
        /// Each field follows the same pattern: compare the entity value with the editor value and
        /// assign only when they differ, so unchanged properties are never set. The address lines
        /// are the exception and go through SaveFields_Address.
        /// </summary>
        private void SaveFields()
        {
            if (this.mCustomer.CustomerId != this.textCustomerId.Text)
                this.mCustomer.CustomerId = this.textCustomerId.Text;

            if (this.mCustomer.FirstName != this.textFirstName.Text)
                this.mCustomer.FirstName = this.textFirstName.Text;

            if (this.mCustomer.LastName != this.textLastName.Text)
                this.mCustomer.LastName = this.textLastName.Text;

            if (this.mCustomer.Company != this.textCompany.Text)
                this.mCustomer.Company = this.textCompany.Text;

            // Instead of writing the customer's address text properties, this step finds or
            // creates a matching Addresses record and stores only its id on the customer.
            SaveFields_Address();

            if (this.mCustomer.Phone != this.textPhone.Text)
                this.mCustomer.Phone = this.textPhone.Text;

            if (this.mCustomer.Mobile != this.textMobile.Text)
                this.mCustomer.Mobile = this.textMobile.Text;

            if (this.mCustomer.Fax != this.textFax.Text)
                this.mCustomer.Fax = this.textFax.Text;

            if (this.mCustomer.Email != this.textEmail.Text)
                this.mCustomer.Email = this.textEmail.Text;

            // The editor's object value is converted to DateTime? before comparing. The lifted !=
            // treats two nulls as equal and a null against a date as different, so clearing the
            // editor writes null.
            DateTime? trackDate1 = cConvert.ToDateTimeVar(this.dateTrackDate1.EditValue);
            if (this.mCustomer.TrackDate1 != trackDate1)
                this.mCustomer.TrackDate1 = trackDate1;

            DateTime? trackDate2 = cConvert.ToDateTimeVar(this.dateTrackDate2.EditValue);
            if (this.mCustomer.TrackDate2 != trackDate2)
                this.mCustomer.TrackDate2 = trackDate2;

            DateTime? trackDate3 = cConvert.ToDateTimeVar(this.dateTrackDate3.EditValue);
            if (this.mCustomer.TrackDate3 != trackDate3)
                this.mCustomer.TrackDate3 = trackDate3;

            DateTime? trackDate4 = cConvert.ToDateTimeVar(this.dateTrackDate4.EditValue);
            if (this.mCustomer.TrackDate4 != trackDate4)
                this.mCustomer.TrackDate4 = trackDate4;

            DateTime? trackDate5 = cConvert.ToDateTimeVar(this.dateTrackDate5.EditValue);
            if (this.mCustomer.TrackDate5 != trackDate5)
                this.mCustomer.TrackDate5 = trackDate5;

            if (this.mCustomer.Udf1 != this.textUdf1.Text)
                this.mCustomer.Udf1 = this.textUdf1.Text;

            if (this.mCustomer.Udf2 != this.textUdf2.Text)
                this.mCustomer.Udf2 = this.textUdf2.Text;

            if (this.mCustomer.Udf3 != this.textUdf3.Text)
                this.mCustomer.Udf3 = this.textUdf3.Text;

            if (this.mCustomer.Udf4 != this.textUdf4.Text)
                this.mCustomer.Udf4 = this.textUdf4.Text;

            if (this.mCustomer.Udf5 != this.textUdf5.Text)
                this.mCustomer.Udf5 = this.textUdf5.Text;

            if (this.mCustomer.Udf6 != this.textUdf6.Text)
                this.mCustomer.Udf6 = this.textUdf6.Text;

            if (this.mCustomer.Udf7 != this.textUdf7.Text)
                this.mCustomer.Udf7 = this.textUdf7.Text;

            if (this.mCustomer.Udf8 != this.textUdf8.Text)
                this.mCustomer.Udf8 = this.textUdf8.Text;

            if (this.mCustomer.Notes != this.memoNotes.Text)
                this.mCustomer.Notes = this.memoNotes.Text;

            // Checkbox states are compared straight against the entity flags, unlike the load
            // path, which converts the flags with cConvert.ToBool.
            if (this.mCustomer.DisableCash != this.checkDisableCash.Checked)
                this.mCustomer.DisableCash = this.checkDisableCash.Checked;

            if (this.mCustomer.DisableCreditCard != this.checkDisableCreditCard.Checked)
                this.mCustomer.DisableCreditCard = this.checkDisableCreditCard.Checked;

            if (this.mCustomer.DisableCheck != this.checkDisableCheck.Checked)
                this.mCustomer.DisableCheck = this.checkDisableCheck.Checked;

            if (this.mCustomer.DisableGiftCard != this.checkDisableGiftCard.Checked)
                this.mCustomer.DisableGiftCard = this.checkDisableGiftCard.Checked;

            if (this.mCustomer.AllowOnAccount != this.checkAllowOnAccount.Checked)
                this.mCustomer.AllowOnAccount = this.checkAllowOnAccount.Checked;

            // The same nullable conversion and comparison used for the dates, applied to decimal.
            // An empty spin editor compares unequal to a stored amount, so the amount is
            // overwritten.
            decimal? onAccountLimit = cConvert.ToDecimalVar(this.spinOnAccountLimit.EditValue);
            if (this.mCustomer.OnAccountLimit != onAccountLimit)
                this.mCustomer.OnAccountLimit = onAccountLimit;

            decimal? onAccountBalance = cConvert.ToDecimalVar(this.spinOnAccountBalance.EditValue);
            if (this.mCustomer.OnAccountBalance != onAccountBalance)
                this.mCustomer.OnAccountBalance = onAccountBalance;

            decimal? storeCredit = cConvert.ToDecimalVar(this.spinStoreCredit.EditValue);
            if (this.mCustomer.StoreCredit != storeCredit)
                this.mCustomer.StoreCredit = storeCredit;

            if (this.mCustomer.ResellerId != this.textResellerId.Text)
                this.mCustomer.ResellerId = this.textResellerId.Text;

            if (this.mCustomer.BillingTerms != this.textBillingTerms.Text)
                this.mCustomer.BillingTerms = this.textBillingTerms.Text;

            if (this.mCustomer.IsGlobalDisc != this.checkIsGlobalDisc.Checked)
                this.mCustomer.IsGlobalDisc = this.checkIsGlobalDisc.Checked;

            decimal? globalDiscPerc = cConvert.ToDecimalVar(this.spinGlobalDiscPerc.EditValue);
            if (this.mCustomer.GlobalDiscPerc != globalDiscPerc)
                this.mCustomer.GlobalDiscPerc = globalDiscPerc;

            if (this.mCustomer.IsCatgDisc != this.checkIsCatgDisc.Checked)
                this.mCustomer.IsCatgDisc = this.checkIsCatgDisc.Checked;

            if (this.mCustomer.IsTaxExempt != this.checkIsTaxExempt.Checked)
                this.mCustomer.IsTaxExempt = this.checkIsTaxExempt.Checked;

            if (this.mCustomer.UsePriceLevel != this.checkUsePriceLevel.Checked)
                this.mCustomer.UsePriceLevel = this.checkUsePriceLevel.Checked;

            // SelectedIndex is written back as the level number, the reverse of LoadFields. If
            // nothing is selected, the combo reports -1, and that value is what gets compared and
            // assigned.
            if (this.mCustomer.CustPriceLevel != this.comboPriceLevel.SelectedIndex)
                this.mCustomer.CustPriceLevel = this.comboPriceLevel.SelectedIndex;
        }

        /// <summary>
        /// Reuses an existing address when FindAddress returns one for the six typed values, and
        /// otherwise creates one. The resulting record's AddressId is linked to the customer.
        /// </summary>
        private void SaveFields_Address()
        {
            string addrLine1 = this.textAddress1.Text;
            string addrLine2 = this.textAddress2.Text;
            string addrCity = this.textCity.Text;
            string addrState = this.textState.Text;
            string addrZip = this.textZip.Text;
            string addrCountry = this.textCountry.Text;

            // The lookup receives all six parts exactly as typed. A null result is the only case
            // that creates a new record.
            this.mAddress = cAddress.FindAddress(addrLine1, addrLine2, 
                addrCity, addrState, addrZip, addrCountry);

            if (this.mAddress == null)
            {
                // CreateNew receives only the company code and the two address lines plus 0. City,
                // state, zip and country are filled in by the assignments below.
                this.mAddress = cAddress.CreateNew(cCompany.CompanyCode,
                    addrLine1, addrLine2, 0);
                // A newly created record starts with no ZipId.
                this.mAddress.ZipId = null;
            }

            // These assignments run for found and new records alike, so the record ends up holding
            // the editor text either way.
            this.mAddress.Address1 = addrLine1;
            this.mAddress.Address2 = addrLine2;
            this.mAddress.City = addrCity;
            this.mAddress.State = addrState;
            this.mAddress.Zip = addrZip;
            this.mAddress.Country = addrCountry;

            // Only the id links customer and address. Re-saving with the same typed address keeps
            // the same AddressId when FindAddress returns the same record.
            if (this.mCustomer.AddressId != this.mAddress.AddressId)
                this.mCustomer.AddressId = this.mAddress.AddressId;
        }

        /// <summary>
        /// Replaces the generic "Track Date n" and "UDF n" captions from the designer with the
        /// names configured on cCompany.
        /// </summary>
        private void SetFieldLabels()
        {
            this.labelTrackDate1.Text = cCompany.CustTrackDate1;
            this.labelTrackDate2.Text = cCompany.CustTrackDate2;
            this.labelTrackDate3.Text = cCompany.CustTrackDate3;
            this.labelTrackDate4.Text = cCompany.CustTrackDate4;
            this.labelTrackDate5.Text = cCompany.CustTrackDate5;
            this.labelUdf1.Text = cCompany.CustUdf1;
            this.labelUdf2.Text = cCompany.CustUdf2;
            this.labelUdf3.Text = cCompany.CustUdf3;
            this.labelUdf4.Text = cCompany.CustUdf4;
            this.labelUdf5.Text = cCompany.CustUdf5;
            this.labelUdf6.Text = cCompany.CustUdf6;
            this.labelUdf7.Text = cCompany.CustUdf7;
            this.labelUdf8.Text = cCompany.CustUdf8;
        }

        /// <summary>
        /// Switches the form between view and edit. The total-figure boxes and the two buttons are
        /// not touched here.
        /// </summary>
        private void SetFieldsEnabled(bool status)
        {
            this.textCustomerId.Enabled = status;
            this.textFirstName.Enabled = status;
            this.textLastName.Enabled = status;
            this.textCompany.Enabled = status;

            this.textAddress1.Enabled = status;
            this.textAddress2.Enabled = status;
            this.textCity.Enabled = status;
            this.textState.Enabled = status;
            this.textZip.Enabled = status;
            this.textCountry.Enabled = status;

            this.textPhone.Enabled = status;
            this.textMobile.Enabled = status;
            this.textFax.Enabled = status;
            this.textEmail.Enabled = status;

            this.dateTrackDate1.Enabled = status;
            this.dateTrackDate2.Enabled = status;
            this.dateTrackDate3.Enabled = status;
            this.dateTrackDate4.Enabled = status;
            this.dateTrackDate5.Enabled = status;

            this.textUdf1.Enabled = status;
            this.textUdf2.Enabled = status;
            this.textUdf3.Enabled = status;
            this.textUdf4.Enabled = status;
            this.textUdf5.Enabled = status;
            this.textUdf6.Enabled = status;
            this.textUdf7.Enabled = status;
            this.textUdf8.Enabled = status;

            this.memoNotes.Enabled = status;

            this.checkDisableCash.Enabled = status;
            this.checkDisableCreditCard.Enabled = status;
            this.checkDisableCheck.Enabled = status;
            this.checkDisableGiftCard.Enabled = status;
            
            // On enable, three groups depend on employee rights. The right names are literal
            // strings that must match the rights cEmployee checks. An employee without a right
            // sees that group stay disabled even in edit mode.
            if (status)
            {
                bool onAcctRights = cEmployee.hasRight("FrontEnd - Customer - Edit On Account");
                this.checkAllowOnAccount.Enabled = onAcctRights;
                this.spinOnAccountLimit.Enabled = onAcctRights;
                this.spinOnAccountBalance.Enabled = onAcctRights;

                bool taxExemptRights = cEmployee.hasRight("FrontEnd - Customer - Set Tax Exempt");
                this.checkIsTaxExempt.Enabled = taxExemptRights;

                bool priceLeveRights = cEmployee.hasRight("FrontEnd - Customer - Set Price Level");
                this.checkUsePriceLevel.Enabled = priceLeveRights;
                this.comboPriceLevel.Enabled = priceLeveRights;
            }
            else
            {
                // On disable, the rights-gated editors are turned off regardless of rights, so
                // view mode locks everything.
                this.checkAllowOnAccount.Enabled = false;
                this.spinOnAccountLimit.Enabled = false;
                this.spinOnAccountBalance.Enabled = false;
                this.checkIsTaxExempt.Enabled = false;
                this.checkUsePriceLevel.Enabled = false;
                this.comboPriceLevel.Enabled = false;
            }

            // Store credit, reseller id, billing terms and the discount editors follow the status
            // alone, with no rights check.
            this.spinStoreCredit.Enabled = status;

            this.textResellerId.Enabled = status;
            this.textBillingTerms.Enabled = status;
            this.checkIsGlobalDisc.Enabled = status;
            this.spinGlobalDiscPerc.Enabled = status;
            this.checkIsCatgDisc.Enabled = status;
        }

        /// <summary>
        /// Discards all changes made since the constructor's checkpoint. The flag is set before
        /// Close so OnFormClosed does not roll back a second time.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            cPersMgr.RollbackCheckpoint();
            this.mCheckpointEnded = true;
            this.Close();
        }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            // Closing the window by any other means discards changes the same way as Close.
            if (!this.mCheckpointEnded)
            {
                // Marking the checkpoint ended before the rollback keeps this block from running
                // again for the same form.
                this.mCheckpointEnded = true;
                cPersMgr.RollbackCheckpoint();
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// The button caption is the form's mode. "Edit" unlocks the editors and relabels the
        /// button "Save", and any other caption saves. The literal must match the designer's
        /// initial text.
        /// </summary>
        private void buttonEditSave_Click(object sender, EventArgs e)
        {
            if (this.buttonEditSave.Text == "Edit")
            {
                this.buttonEditSave.Text = "Save";
                SetFieldsEnabled(true);
            }
            else
            {
                // Editors are copied into the entity, including the address lookup, before
                // SaveChanges_base persists. Swapping these two calls would persist the values as
                // they were before the edit.
                SaveFields();
                cPersMgr.SaveChanges_base();
                // Set before Close. Otherwise OnFormClosed would see an open checkpoint and roll
                // back what was just saved.
                this.mCheckpointEnded = true;
                this.Close();
            }
        }

        /// <summary>
        /// Designer component container. InitializeComponent never assigns it, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container when there is one, then lets the base form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs. General holds identity, address, contact, the five track dates, the
        /// eight UDF boxes, notes, and a panel of disabled total boxes. Settings holds payment
        /// blocks, on-account amounts, store credit, reseller and billing fields, discount, tax
        /// exemption and price level. Date and spin editors allow null input, and the spin editors
        /// start at zero. The Edit/Save button starts as "Edit" and wires Click, along with the
        /// Close button and the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.textTotalItemsReturned = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.textTotalItemsSold = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.textTotalReceiptCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.textTotalReturnCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.textTotalSalesCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.textTotalReceiptAmt = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.textTotalReturnAmt = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.textTotalSalesAmt = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelTrackDate5 = new DevExpress.XtraEditors.LabelControl();
            this.textAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textUdf8 = new DevExpress.XtraEditors.TextEdit();
            this.textAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.dateTrackDate5 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelTrackDate4 = new DevExpress.XtraEditors.LabelControl();
            this.textCity = new DevExpress.XtraEditors.TextEdit();
            this.labelUdf8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.dateTrackDate4 = new DevExpress.XtraEditors.DateEdit();
            this.textState = new DevExpress.XtraEditors.TextEdit();
            this.labelTrackDate3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textUdf7 = new DevExpress.XtraEditors.TextEdit();
            this.textZip = new DevExpress.XtraEditors.TextEdit();
            this.dateTrackDate3 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textCountry = new DevExpress.XtraEditors.TextEdit();
            this.labelTrackDate1 = new DevExpress.XtraEditors.LabelControl();
            this.labelUdf7 = new DevExpress.XtraEditors.LabelControl();
            this.dateTrackDate1 = new DevExpress.XtraEditors.DateEdit();
            this.textEmail = new DevExpress.XtraEditors.TextEdit();
            this.labelTrackDate2 = new DevExpress.XtraEditors.LabelControl();
            this.textUdf6 = new DevExpress.XtraEditors.TextEdit();
            this.dateTrackDate2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelUdf6 = new DevExpress.XtraEditors.LabelControl();
            this.textFax = new DevExpress.XtraEditors.TextEdit();
            this.textUdf5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelUdf5 = new DevExpress.XtraEditors.LabelControl();
            this.textMobile = new DevExpress.XtraEditors.TextEdit();
            this.textUdf4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelUdf4 = new DevExpress.XtraEditors.LabelControl();
            this.textPhone = new DevExpress.XtraEditors.TextEdit();
            this.textUdf3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelUdf3 = new DevExpress.XtraEditors.LabelControl();
            this.textCompany = new DevExpress.XtraEditors.TextEdit();
            this.textUdf2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelUdf2 = new DevExpress.XtraEditors.LabelControl();
            this.textLastName = new DevExpress.XtraEditors.TextEdit();
            this.textUdf1 = new DevExpress.XtraEditors.TextEdit();
            this.labelUdf1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textFirstName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textCustomerId = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tabSettings = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.checkUsePriceLevel = new DevExpress.XtraEditors.CheckEdit();
            this.checkIsTaxExempt = new DevExpress.XtraEditors.CheckEdit();
            this.checkIsCatgDisc = new DevExpress.XtraEditors.CheckEdit();
            this.spinGlobalDiscPerc = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.checkIsGlobalDisc = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.textBillingTerms = new DevExpress.XtraEditors.TextEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.textResellerId = new DevExpress.XtraEditors.TextEdit();
            this.spinStoreCredit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.spinOnAccountBalance = new DevExpress.XtraEditors.SpinEdit();
            this.checkAllowOnAccount = new DevExpress.XtraEditors.CheckEdit();
            this.checkDisableGiftCard = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.checkDisableCheck = new DevExpress.XtraEditors.CheckEdit();
            this.spinOnAccountLimit = new DevExpress.XtraEditors.SpinEdit();
            this.checkDisableCreditCard = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.checkDisableCash = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditSave = new DevExpress.XtraEditors.SimpleButton();
            this.comboPriceLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.memoNotes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalItemsReturned.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalItemsSold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalReceiptCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalReturnCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalSalesCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalReceiptAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalReturnAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalSalesAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate5.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate4.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textZip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate3.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCustomerId.Properties)).BeginInit();
            this.tabSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkUsePriceLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsTaxExempt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsCatgDisc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinGlobalDiscPerc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsGlobalDisc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBillingTerms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textResellerId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStoreCredit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinOnAccountBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAllowOnAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisableGiftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisableCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinOnAccountLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisableCreditCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisableCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPriceLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoNotes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(837, 12);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(1, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabGeneral;
            this.xtraTabControl1.Size = new System.Drawing.Size(830, 511);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabSettings});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.labelControl30);
            this.tabGeneral.Controls.Add(this.memoNotes);
            this.tabGeneral.Controls.Add(this.panelControl1);
            this.tabGeneral.Controls.Add(this.labelControl5);
            this.tabGeneral.Controls.Add(this.labelTrackDate5);
            this.tabGeneral.Controls.Add(this.textAddress1);
            this.tabGeneral.Controls.Add(this.labelControl6);
            this.tabGeneral.Controls.Add(this.textUdf8);
            this.tabGeneral.Controls.Add(this.textAddress2);
            this.tabGeneral.Controls.Add(this.dateTrackDate5);
            this.tabGeneral.Controls.Add(this.labelControl7);
            this.tabGeneral.Controls.Add(this.labelTrackDate4);
            this.tabGeneral.Controls.Add(this.textCity);
            this.tabGeneral.Controls.Add(this.labelUdf8);
            this.tabGeneral.Controls.Add(this.labelControl8);
            this.tabGeneral.Controls.Add(this.dateTrackDate4);
            this.tabGeneral.Controls.Add(this.textState);
            this.tabGeneral.Controls.Add(this.labelTrackDate3);
            this.tabGeneral.Controls.Add(this.labelControl9);
            this.tabGeneral.Controls.Add(this.textUdf7);
            this.tabGeneral.Controls.Add(this.textZip);
            this.tabGeneral.Controls.Add(this.dateTrackDate3);
            this.tabGeneral.Controls.Add(this.labelControl10);
            this.tabGeneral.Controls.Add(this.textCountry);
            this.tabGeneral.Controls.Add(this.labelTrackDate1);
            this.tabGeneral.Controls.Add(this.labelUdf7);
            this.tabGeneral.Controls.Add(this.dateTrackDate1);
            this.tabGeneral.Controls.Add(this.textEmail);
            this.tabGeneral.Controls.Add(this.labelTrackDate2);
            this.tabGeneral.Controls.Add(this.textUdf6);
            this.tabGeneral.Controls.Add(this.dateTrackDate2);
            this.tabGeneral.Controls.Add(this.labelControl14);
            this.tabGeneral.Controls.Add(this.labelUdf6);
            this.tabGeneral.Controls.Add(this.textFax);
            this.tabGeneral.Controls.Add(this.textUdf5);
            this.tabGeneral.Controls.Add(this.labelControl13);
            this.tabGeneral.Controls.Add(this.labelUdf5);
            this.tabGeneral.Controls.Add(this.textMobile);
            this.tabGeneral.Controls.Add(this.textUdf4);
            this.tabGeneral.Controls.Add(this.labelControl12);
            this.tabGeneral.Controls.Add(this.labelUdf4);
            this.tabGeneral.Controls.Add(this.textPhone);
            this.tabGeneral.Controls.Add(this.textUdf3);
            this.tabGeneral.Controls.Add(this.labelControl11);
            this.tabGeneral.Controls.Add(this.labelUdf3);
            this.tabGeneral.Controls.Add(this.textCompany);
            this.tabGeneral.Controls.Add(this.textUdf2);
            this.tabGeneral.Controls.Add(this.labelControl4);
            this.tabGeneral.Controls.Add(this.labelUdf2);
            this.tabGeneral.Controls.Add(this.textLastName);
            this.tabGeneral.Controls.Add(this.textUdf1);
            this.tabGeneral.Controls.Add(this.labelUdf1);
            this.tabGeneral.Controls.Add(this.labelControl3);
            this.tabGeneral.Controls.Add(this.textFirstName);
            this.tabGeneral.Controls.Add(this.labelControl2);
            this.tabGeneral.Controls.Add(this.textCustomerId);
            this.tabGeneral.Controls.Add(this.labelControl1);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(824, 483);
            this.tabGeneral.Text = "General";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.textTotalItemsReturned);
            this.panelControl1.Controls.Add(this.labelControl22);
            this.panelControl1.Controls.Add(this.textTotalItemsSold);
            this.panelControl1.Controls.Add(this.labelControl21);
            this.panelControl1.Controls.Add(this.textTotalReceiptCount);
            this.panelControl1.Controls.Add(this.labelControl20);
            this.panelControl1.Controls.Add(this.textTotalReturnCount);
            this.panelControl1.Controls.Add(this.labelControl19);
            this.panelControl1.Controls.Add(this.textTotalSalesCount);
            this.panelControl1.Controls.Add(this.labelControl18);
            this.panelControl1.Controls.Add(this.textTotalReceiptAmt);
            this.panelControl1.Controls.Add(this.labelControl17);
            this.panelControl1.Controls.Add(this.textTotalReturnAmt);
            this.panelControl1.Controls.Add(this.labelControl16);
            this.panelControl1.Controls.Add(this.textTotalSalesAmt);
            this.panelControl1.Controls.Add(this.labelControl15);
            this.panelControl1.Location = new System.Drawing.Point(609, 3);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(212, 212);
            this.panelControl1.TabIndex = 44;
            // 
            // textTotalItemsReturned
            // 
            this.textTotalItemsReturned.Enabled = false;
            this.textTotalItemsReturned.Location = new System.Drawing.Point(94, 186);
            this.textTotalItemsReturned.Name = "textTotalItemsReturned";
            this.textTotalItemsReturned.Size = new System.Drawing.Size(113, 20);
            this.textTotalItemsReturned.TabIndex = 45;
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl22.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl22.Location = new System.Drawing.Point(5, 187);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(83, 17);
            this.labelControl22.TabIndex = 44;
            this.labelControl22.Text = "Items Returned:";
            // 
            // textTotalItemsSold
            // 
            this.textTotalItemsSold.Enabled = false;
            this.textTotalItemsSold.Location = new System.Drawing.Point(94, 160);
            this.textTotalItemsSold.Name = "textTotalItemsSold";
            this.textTotalItemsSold.Size = new System.Drawing.Size(113, 20);
            this.textTotalItemsSold.TabIndex = 43;
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl21.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl21.Location = new System.Drawing.Point(5, 161);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(83, 17);
            this.labelControl21.TabIndex = 42;
            this.labelControl21.Text = "Items Sold:";
            // 
            // textTotalReceiptCount
            // 
            this.textTotalReceiptCount.Enabled = false;
            this.textTotalReceiptCount.Location = new System.Drawing.Point(94, 134);
            this.textTotalReceiptCount.Name = "textTotalReceiptCount";
            this.textTotalReceiptCount.Size = new System.Drawing.Size(113, 20);
            this.textTotalReceiptCount.TabIndex = 41;
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl20.Location = new System.Drawing.Point(5, 135);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(83, 17);
            this.labelControl20.TabIndex = 40;
            this.labelControl20.Text = "Receipt Count:";
            // 
            // textTotalReturnCount
            // 
            this.textTotalReturnCount.Enabled = false;
            this.textTotalReturnCount.Location = new System.Drawing.Point(94, 108);
            this.textTotalReturnCount.Name = "textTotalReturnCount";
            this.textTotalReturnCount.Size = new System.Drawing.Size(113, 20);
            this.textTotalReturnCount.TabIndex = 39;
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl19.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl19.Location = new System.Drawing.Point(5, 109);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(83, 17);
            this.labelControl19.TabIndex = 38;
            this.labelControl19.Text = "Return Count:";
            // 
            // textTotalSalesCount
            // 
            this.textTotalSalesCount.Enabled = false;
            this.textTotalSalesCount.Location = new System.Drawing.Point(94, 82);
            this.textTotalSalesCount.Name = "textTotalSalesCount";
            this.textTotalSalesCount.Size = new System.Drawing.Size(113, 20);
            this.textTotalSalesCount.TabIndex = 37;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl18.Location = new System.Drawing.Point(5, 83);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(83, 17);
            this.labelControl18.TabIndex = 36;
            this.labelControl18.Text = "Sales Count:";
            // 
            // textTotalReceiptAmt
            // 
            this.textTotalReceiptAmt.Enabled = false;
            this.textTotalReceiptAmt.Location = new System.Drawing.Point(94, 56);
            this.textTotalReceiptAmt.Name = "textTotalReceiptAmt";
            this.textTotalReceiptAmt.Size = new System.Drawing.Size(113, 20);
            this.textTotalReceiptAmt.TabIndex = 35;
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl17.Location = new System.Drawing.Point(5, 57);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(83, 17);
            this.labelControl17.TabIndex = 34;
            this.labelControl17.Text = "Total Receipt $:";
            // 
            // textTotalReturnAmt
            // 
            this.textTotalReturnAmt.Enabled = false;
            this.textTotalReturnAmt.Location = new System.Drawing.Point(94, 30);
            this.textTotalReturnAmt.Name = "textTotalReturnAmt";
            this.textTotalReturnAmt.Size = new System.Drawing.Size(113, 20);
            this.textTotalReturnAmt.TabIndex = 33;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl16.Location = new System.Drawing.Point(5, 31);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(83, 17);
            this.labelControl16.TabIndex = 32;
            this.labelControl16.Text = "Total Returns $:";
            // 
            // textTotalSalesAmt
            // 
            this.textTotalSalesAmt.Enabled = false;
            this.textTotalSalesAmt.Location = new System.Drawing.Point(94, 4);
            this.textTotalSalesAmt.Name = "textTotalSalesAmt";
            this.textTotalSalesAmt.Size = new System.Drawing.Size(113, 20);
            this.textTotalSalesAmt.TabIndex = 31;
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl15.Location = new System.Drawing.Point(5, 5);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(83, 17);
            this.labelControl15.TabIndex = 30;
            this.labelControl15.Text = "Total Sales $:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(7, 110);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(106, 17);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Address 1";
            // 
            // labelTrackDate5
            // 
            this.labelTrackDate5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelTrackDate5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelTrackDate5.Location = new System.Drawing.Point(295, 110);
            this.labelTrackDate5.Name = "labelTrackDate5";
            this.labelTrackDate5.Size = new System.Drawing.Size(106, 17);
            this.labelTrackDate5.TabIndex = 37;
            this.labelTrackDate5.Text = "Track Date 5";
            // 
            // textAddress1
            // 
            this.textAddress1.Location = new System.Drawing.Point(119, 107);
            this.textAddress1.Name = "textAddress1";
            this.textAddress1.Size = new System.Drawing.Size(170, 20);
            this.textAddress1.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(7, 136);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(106, 17);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Address 2";
            // 
            // textUdf8
            // 
            this.textUdf8.Location = new System.Drawing.Point(407, 317);
            this.textUdf8.Name = "textUdf8";
            this.textUdf8.Size = new System.Drawing.Size(170, 20);
            this.textUdf8.TabIndex = 43;
            // 
            // textAddress2
            // 
            this.textAddress2.Location = new System.Drawing.Point(119, 133);
            this.textAddress2.Name = "textAddress2";
            this.textAddress2.Size = new System.Drawing.Size(170, 20);
            this.textAddress2.TabIndex = 11;
            // 
            // dateTrackDate5
            // 
            this.dateTrackDate5.EditValue = null;
            this.dateTrackDate5.Location = new System.Drawing.Point(407, 109);
            this.dateTrackDate5.Name = "dateTrackDate5";
            this.dateTrackDate5.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateTrackDate5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate5.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate5.Size = new System.Drawing.Size(170, 20);
            this.dateTrackDate5.TabIndex = 36;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Location = new System.Drawing.Point(7, 162);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(106, 17);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "City";
            // 
            // labelTrackDate4
            // 
            this.labelTrackDate4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelTrackDate4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelTrackDate4.Location = new System.Drawing.Point(295, 84);
            this.labelTrackDate4.Name = "labelTrackDate4";
            this.labelTrackDate4.Size = new System.Drawing.Size(106, 17);
            this.labelTrackDate4.TabIndex = 35;
            this.labelTrackDate4.Text = "Track Date 4";
            // 
            // textCity
            // 
            this.textCity.Location = new System.Drawing.Point(119, 159);
            this.textCity.Name = "textCity";
            this.textCity.Size = new System.Drawing.Size(170, 20);
            this.textCity.TabIndex = 13;
            // 
            // labelUdf8
            // 
            this.labelUdf8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUdf8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUdf8.Location = new System.Drawing.Point(295, 320);
            this.labelUdf8.Name = "labelUdf8";
            this.labelUdf8.Size = new System.Drawing.Size(106, 17);
            this.labelUdf8.TabIndex = 42;
            this.labelUdf8.Text = "UDF 8";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.Location = new System.Drawing.Point(7, 188);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(106, 17);
            this.labelControl8.TabIndex = 14;
            this.labelControl8.Text = "State";
            // 
            // dateTrackDate4
            // 
            this.dateTrackDate4.EditValue = null;
            this.dateTrackDate4.Location = new System.Drawing.Point(407, 83);
            this.dateTrackDate4.Name = "dateTrackDate4";
            this.dateTrackDate4.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateTrackDate4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate4.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate4.Size = new System.Drawing.Size(170, 20);
            this.dateTrackDate4.TabIndex = 34;
            // 
            // textState
            // 
            this.textState.Location = new System.Drawing.Point(119, 185);
            this.textState.Name = "textState";
            this.textState.Size = new System.Drawing.Size(170, 20);
            this.textState.TabIndex = 15;
            // 
            // labelTrackDate3
            // 
            this.labelTrackDate3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelTrackDate3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelTrackDate3.Location = new System.Drawing.Point(295, 58);
            this.labelTrackDate3.Name = "labelTrackDate3";
            this.labelTrackDate3.Size = new System.Drawing.Size(106, 17);
            this.labelTrackDate3.TabIndex = 33;
            this.labelTrackDate3.Text = "Track Date 3";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl9.Location = new System.Drawing.Point(7, 214);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(106, 17);
            this.labelControl9.TabIndex = 16;
            this.labelControl9.Text = "Zip";
            // 
            // textUdf7
            // 
            this.textUdf7.Location = new System.Drawing.Point(407, 291);
            this.textUdf7.Name = "textUdf7";
            this.textUdf7.Size = new System.Drawing.Size(170, 20);
            this.textUdf7.TabIndex = 41;
            // 
            // textZip
            // 
            this.textZip.Location = new System.Drawing.Point(119, 211);
            this.textZip.Name = "textZip";
            this.textZip.Size = new System.Drawing.Size(170, 20);
            this.textZip.TabIndex = 17;
            // 
            // dateTrackDate3
            // 
            this.dateTrackDate3.EditValue = null;
            this.dateTrackDate3.Location = new System.Drawing.Point(407, 57);
            this.dateTrackDate3.Name = "dateTrackDate3";
            this.dateTrackDate3.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateTrackDate3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate3.Size = new System.Drawing.Size(170, 20);
            this.dateTrackDate3.TabIndex = 32;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl10.Location = new System.Drawing.Point(7, 240);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(106, 17);
            this.labelControl10.TabIndex = 18;
            this.labelControl10.Text = "Country";
            // 
            // textCountry
            // 
            this.textCountry.Location = new System.Drawing.Point(119, 237);
            this.textCountry.Name = "textCountry";
            this.textCountry.Size = new System.Drawing.Size(170, 20);
            this.textCountry.TabIndex = 19;
            // 
            // labelTrackDate1
            // 
            this.labelTrackDate1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelTrackDate1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelTrackDate1.Location = new System.Drawing.Point(295, 6);
            this.labelTrackDate1.Name = "labelTrackDate1";
            this.labelTrackDate1.Size = new System.Drawing.Size(106, 17);
            this.labelTrackDate1.TabIndex = 29;
            this.labelTrackDate1.Text = "Track Date 1";
            // 
            // labelUdf7
            // 
            this.labelUdf7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUdf7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUdf7.Location = new System.Drawing.Point(295, 294);
            this.labelUdf7.Name = "labelUdf7";
            this.labelUdf7.Size = new System.Drawing.Size(106, 17);
            this.labelUdf7.TabIndex = 40;
            this.labelUdf7.Text = "UDF 7";
            // 
            // dateTrackDate1
            // 
            this.dateTrackDate1.EditValue = null;
            this.dateTrackDate1.Location = new System.Drawing.Point(407, 5);
            this.dateTrackDate1.Name = "dateTrackDate1";
            this.dateTrackDate1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateTrackDate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate1.Size = new System.Drawing.Size(170, 20);
            this.dateTrackDate1.TabIndex = 28;
            // 
            // textEmail
            // 
            this.textEmail.Location = new System.Drawing.Point(119, 341);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(170, 20);
            this.textEmail.TabIndex = 27;
            // 
            // labelTrackDate2
            // 
            this.labelTrackDate2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelTrackDate2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelTrackDate2.Location = new System.Drawing.Point(295, 32);
            this.labelTrackDate2.Name = "labelTrackDate2";
            this.labelTrackDate2.Size = new System.Drawing.Size(106, 17);
            this.labelTrackDate2.TabIndex = 31;
            this.labelTrackDate2.Text = "Track Date 2";
            // 
            // textUdf6
            // 
            this.textUdf6.Location = new System.Drawing.Point(407, 265);
            this.textUdf6.Name = "textUdf6";
            this.textUdf6.Size = new System.Drawing.Size(170, 20);
            this.textUdf6.TabIndex = 39;
            // 
            // dateTrackDate2
            // 
            this.dateTrackDate2.EditValue = null;
            this.dateTrackDate2.Location = new System.Drawing.Point(407, 31);
            this.dateTrackDate2.Name = "dateTrackDate2";
            this.dateTrackDate2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateTrackDate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTrackDate2.Size = new System.Drawing.Size(170, 20);
            this.dateTrackDate2.TabIndex = 30;
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl14.Location = new System.Drawing.Point(7, 344);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(106, 17);
            this.labelControl14.TabIndex = 26;
            this.labelControl14.Text = "Email";
            // 
            // labelUdf6
            // 
            this.labelUdf6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUdf6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUdf6.Location = new System.Drawing.Point(295, 268);
            this.labelUdf6.Name = "labelUdf6";
            this.labelUdf6.Size = new System.Drawing.Size(106, 17);
            this.labelUdf6.TabIndex = 38;
            this.labelUdf6.Text = "UDF 6";
            // 
            // textFax
            // 
            this.textFax.Location = new System.Drawing.Point(119, 315);
            this.textFax.Name = "textFax";
            this.textFax.Size = new System.Drawing.Size(170, 20);
            this.textFax.TabIndex = 25;
            // 
            // textUdf5
            // 
            this.textUdf5.Location = new System.Drawing.Point(407, 239);
            this.textUdf5.Name = "textUdf5";
            this.textUdf5.Size = new System.Drawing.Size(170, 20);
            this.textUdf5.TabIndex = 37;
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl13.Location = new System.Drawing.Point(7, 318);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(106, 17);
            this.labelControl13.TabIndex = 24;
            this.labelControl13.Text = "Fax";
            // 
            // labelUdf5
            // 
            this.labelUdf5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUdf5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUdf5.Location = new System.Drawing.Point(295, 242);
            this.labelUdf5.Name = "labelUdf5";
            this.labelUdf5.Size = new System.Drawing.Size(106, 17);
            this.labelUdf5.TabIndex = 36;
            this.labelUdf5.Text = "UDF 5";
            // 
            // textMobile
            // 
            this.textMobile.Location = new System.Drawing.Point(119, 289);
            this.textMobile.Name = "textMobile";
            this.textMobile.Size = new System.Drawing.Size(170, 20);
            this.textMobile.TabIndex = 23;
            // 
            // textUdf4
            // 
            this.textUdf4.Location = new System.Drawing.Point(407, 213);
            this.textUdf4.Name = "textUdf4";
            this.textUdf4.Size = new System.Drawing.Size(170, 20);
            this.textUdf4.TabIndex = 35;
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl12.Location = new System.Drawing.Point(7, 292);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(106, 17);
            this.labelControl12.TabIndex = 22;
            this.labelControl12.Text = "Mobile";
            // 
            // labelUdf4
            // 
            this.labelUdf4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUdf4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUdf4.Location = new System.Drawing.Point(295, 216);
            this.labelUdf4.Name = "labelUdf4";
            this.labelUdf4.Size = new System.Drawing.Size(106, 17);
            this.labelUdf4.TabIndex = 34;
            this.labelUdf4.Text = "UDF 4";
            // 
            // textPhone
            // 
            this.textPhone.Location = new System.Drawing.Point(119, 263);
            this.textPhone.Name = "textPhone";
            this.textPhone.Size = new System.Drawing.Size(170, 20);
            this.textPhone.TabIndex = 21;
            // 
            // textUdf3
            // 
            this.textUdf3.Location = new System.Drawing.Point(407, 187);
            this.textUdf3.Name = "textUdf3";
            this.textUdf3.Size = new System.Drawing.Size(170, 20);
            this.textUdf3.TabIndex = 33;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl11.Location = new System.Drawing.Point(7, 266);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(106, 17);
            this.labelControl11.TabIndex = 20;
            this.labelControl11.Text = "Phone";
            // 
            // labelUdf3
            // 
            this.labelUdf3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUdf3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUdf3.Location = new System.Drawing.Point(295, 190);
            this.labelUdf3.Name = "labelUdf3";
            this.labelUdf3.Size = new System.Drawing.Size(106, 17);
            this.labelUdf3.TabIndex = 32;
            this.labelUdf3.Text = "UDF 3";
            // 
            // textCompany
            // 
            this.textCompany.Location = new System.Drawing.Point(119, 81);
            this.textCompany.Name = "textCompany";
            this.textCompany.Size = new System.Drawing.Size(170, 20);
            this.textCompany.TabIndex = 7;
            // 
            // textUdf2
            // 
            this.textUdf2.Location = new System.Drawing.Point(407, 161);
            this.textUdf2.Name = "textUdf2";
            this.textUdf2.Size = new System.Drawing.Size(170, 20);
            this.textUdf2.TabIndex = 31;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(7, 84);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(106, 17);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Company";
            // 
            // labelUdf2
            // 
            this.labelUdf2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUdf2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUdf2.Location = new System.Drawing.Point(295, 164);
            this.labelUdf2.Name = "labelUdf2";
            this.labelUdf2.Size = new System.Drawing.Size(106, 17);
            this.labelUdf2.TabIndex = 30;
            this.labelUdf2.Text = "UDF 2";
            // 
            // textLastName
            // 
            this.textLastName.Location = new System.Drawing.Point(119, 55);
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new System.Drawing.Size(170, 20);
            this.textLastName.TabIndex = 5;
            // 
            // textUdf1
            // 
            this.textUdf1.Location = new System.Drawing.Point(407, 135);
            this.textUdf1.Name = "textUdf1";
            this.textUdf1.Size = new System.Drawing.Size(170, 20);
            this.textUdf1.TabIndex = 29;
            // 
            // labelUdf1
            // 
            this.labelUdf1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUdf1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUdf1.Location = new System.Drawing.Point(295, 138);
            this.labelUdf1.Name = "labelUdf1";
            this.labelUdf1.Size = new System.Drawing.Size(106, 17);
            this.labelUdf1.TabIndex = 28;
            this.labelUdf1.Text = "UDF 1";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(7, 58);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(106, 17);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Last Name";
            // 
            // textFirstName
            // 
            this.textFirstName.Location = new System.Drawing.Point(119, 29);
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new System.Drawing.Size(170, 20);
            this.textFirstName.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(7, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(106, 17);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "First Name";
            // 
            // textCustomerId
            // 
            this.textCustomerId.Location = new System.Drawing.Point(119, 3);
            this.textCustomerId.Name = "textCustomerId";
            this.textCustomerId.Size = new System.Drawing.Size(170, 20);
            this.textCustomerId.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(7, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(106, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Customer Id";
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.panelControl3);
            this.tabSettings.Controls.Add(this.panelControl2);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(824, 372);
            this.tabSettings.Text = "Settings";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelControl29);
            this.panelControl3.Controls.Add(this.comboPriceLevel);
            this.panelControl3.Controls.Add(this.checkUsePriceLevel);
            this.panelControl3.Controls.Add(this.checkIsTaxExempt);
            this.panelControl3.Controls.Add(this.checkIsCatgDisc);
            this.panelControl3.Controls.Add(this.spinGlobalDiscPerc);
            this.panelControl3.Controls.Add(this.labelControl25);
            this.panelControl3.Controls.Add(this.checkIsGlobalDisc);
            this.panelControl3.Location = new System.Drawing.Point(225, 3);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(216, 362);
            this.panelControl3.TabIndex = 1;
            // 
            // checkUsePriceLevel
            // 
            this.checkUsePriceLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkUsePriceLevel.Location = new System.Drawing.Point(3, 101);
            this.checkUsePriceLevel.Name = "checkUsePriceLevel";
            this.checkUsePriceLevel.Properties.Caption = "Use Price Levels";
            this.checkUsePriceLevel.Size = new System.Drawing.Size(210, 19);
            this.checkUsePriceLevel.TabIndex = 11;
            // 
            // checkIsTaxExempt
            // 
            this.checkIsTaxExempt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkIsTaxExempt.Location = new System.Drawing.Point(3, 76);
            this.checkIsTaxExempt.Name = "checkIsTaxExempt";
            this.checkIsTaxExempt.Properties.Caption = "Is Tax Exempt";
            this.checkIsTaxExempt.Size = new System.Drawing.Size(210, 19);
            this.checkIsTaxExempt.TabIndex = 10;
            // 
            // checkIsCatgDisc
            // 
            this.checkIsCatgDisc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkIsCatgDisc.Location = new System.Drawing.Point(3, 51);
            this.checkIsCatgDisc.Name = "checkIsCatgDisc";
            this.checkIsCatgDisc.Properties.Caption = "Is Catg Disc";
            this.checkIsCatgDisc.Size = new System.Drawing.Size(210, 19);
            this.checkIsCatgDisc.TabIndex = 9;
            // 
            // spinGlobalDiscPerc
            // 
            this.spinGlobalDiscPerc.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinGlobalDiscPerc.Location = new System.Drawing.Point(105, 25);
            this.spinGlobalDiscPerc.Name = "spinGlobalDiscPerc";
            this.spinGlobalDiscPerc.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spinGlobalDiscPerc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinGlobalDiscPerc.Size = new System.Drawing.Size(100, 20);
            this.spinGlobalDiscPerc.TabIndex = 8;
            // 
            // labelControl25
            // 
            this.labelControl25.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl25.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl25.Location = new System.Drawing.Point(3, 28);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(96, 13);
            this.labelControl25.TabIndex = 7;
            this.labelControl25.Text = "Global Disc Perc";
            // 
            // checkIsGlobalDisc
            // 
            this.checkIsGlobalDisc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkIsGlobalDisc.Location = new System.Drawing.Point(3, 3);
            this.checkIsGlobalDisc.Name = "checkIsGlobalDisc";
            this.checkIsGlobalDisc.Properties.Caption = "Is Global Disc";
            this.checkIsGlobalDisc.Size = new System.Drawing.Size(210, 19);
            this.checkIsGlobalDisc.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelControl28);
            this.panelControl2.Controls.Add(this.textBillingTerms);
            this.panelControl2.Controls.Add(this.labelControl27);
            this.panelControl2.Controls.Add(this.textResellerId);
            this.panelControl2.Controls.Add(this.spinStoreCredit);
            this.panelControl2.Controls.Add(this.labelControl26);
            this.panelControl2.Controls.Add(this.spinOnAccountBalance);
            this.panelControl2.Controls.Add(this.checkAllowOnAccount);
            this.panelControl2.Controls.Add(this.checkDisableGiftCard);
            this.panelControl2.Controls.Add(this.labelControl24);
            this.panelControl2.Controls.Add(this.checkDisableCheck);
            this.panelControl2.Controls.Add(this.spinOnAccountLimit);
            this.panelControl2.Controls.Add(this.checkDisableCreditCard);
            this.panelControl2.Controls.Add(this.labelControl23);
            this.panelControl2.Controls.Add(this.checkDisableCash);
            this.panelControl2.Location = new System.Drawing.Point(3, 3);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(216, 362);
            this.panelControl2.TabIndex = 0;
            // 
            // labelControl28
            // 
            this.labelControl28.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl28.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl28.Location = new System.Drawing.Point(3, 232);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(102, 17);
            this.labelControl28.TabIndex = 14;
            this.labelControl28.Text = "Billing Terms";
            // 
            // textBillingTerms
            // 
            this.textBillingTerms.Location = new System.Drawing.Point(111, 229);
            this.textBillingTerms.Name = "textBillingTerms";
            this.textBillingTerms.Size = new System.Drawing.Size(100, 20);
            this.textBillingTerms.TabIndex = 15;
            // 
            // labelControl27
            // 
            this.labelControl27.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl27.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl27.Location = new System.Drawing.Point(3, 206);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(102, 17);
            this.labelControl27.TabIndex = 12;
            this.labelControl27.Text = "Reseller Id";
            // 
            // textResellerId
            // 
            this.textResellerId.Location = new System.Drawing.Point(111, 203);
            this.textResellerId.Name = "textResellerId";
            this.textResellerId.Size = new System.Drawing.Size(100, 20);
            this.textResellerId.TabIndex = 13;
            // 
            // spinStoreCredit
            // 
            this.spinStoreCredit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinStoreCredit.Location = new System.Drawing.Point(111, 177);
            this.spinStoreCredit.Name = "spinStoreCredit";
            this.spinStoreCredit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spinStoreCredit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinStoreCredit.Size = new System.Drawing.Size(100, 20);
            this.spinStoreCredit.TabIndex = 10;
            // 
            // labelControl26
            // 
            this.labelControl26.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl26.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl26.Location = new System.Drawing.Point(3, 178);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(102, 17);
            this.labelControl26.TabIndex = 9;
            this.labelControl26.Text = "Store Credit";
            // 
            // spinOnAccountBalance
            // 
            this.spinOnAccountBalance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinOnAccountBalance.Location = new System.Drawing.Point(111, 151);
            this.spinOnAccountBalance.Name = "spinOnAccountBalance";
            this.spinOnAccountBalance.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spinOnAccountBalance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinOnAccountBalance.Size = new System.Drawing.Size(100, 20);
            this.spinOnAccountBalance.TabIndex = 8;
            // 
            // checkAllowOnAccount
            // 
            this.checkAllowOnAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkAllowOnAccount.Location = new System.Drawing.Point(3, 103);
            this.checkAllowOnAccount.Name = "checkAllowOnAccount";
            this.checkAllowOnAccount.Properties.Caption = "Allow On Account";
            this.checkAllowOnAccount.Size = new System.Drawing.Size(210, 19);
            this.checkAllowOnAccount.TabIndex = 4;
            // 
            // checkDisableGiftCard
            // 
            this.checkDisableGiftCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkDisableGiftCard.Location = new System.Drawing.Point(3, 78);
            this.checkDisableGiftCard.Name = "checkDisableGiftCard";
            this.checkDisableGiftCard.Properties.Caption = "Disable Gift Card";
            this.checkDisableGiftCard.Size = new System.Drawing.Size(210, 19);
            this.checkDisableGiftCard.TabIndex = 3;
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl24.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl24.Location = new System.Drawing.Point(3, 152);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(102, 17);
            this.labelControl24.TabIndex = 7;
            this.labelControl24.Text = "On Account Balance";
            // 
            // checkDisableCheck
            // 
            this.checkDisableCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkDisableCheck.Location = new System.Drawing.Point(3, 53);
            this.checkDisableCheck.Name = "checkDisableCheck";
            this.checkDisableCheck.Properties.Caption = "Disable Check";
            this.checkDisableCheck.Size = new System.Drawing.Size(210, 19);
            this.checkDisableCheck.TabIndex = 2;
            // 
            // spinOnAccountLimit
            // 
            this.spinOnAccountLimit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinOnAccountLimit.Location = new System.Drawing.Point(111, 125);
            this.spinOnAccountLimit.Name = "spinOnAccountLimit";
            this.spinOnAccountLimit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spinOnAccountLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinOnAccountLimit.Size = new System.Drawing.Size(100, 20);
            this.spinOnAccountLimit.TabIndex = 6;
            // 
            // checkDisableCreditCard
            // 
            this.checkDisableCreditCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkDisableCreditCard.Location = new System.Drawing.Point(3, 28);
            this.checkDisableCreditCard.Name = "checkDisableCreditCard";
            this.checkDisableCreditCard.Properties.Caption = "Disable Credit Card";
            this.checkDisableCreditCard.Size = new System.Drawing.Size(210, 19);
            this.checkDisableCreditCard.TabIndex = 1;
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl23.Location = new System.Drawing.Point(3, 126);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(102, 17);
            this.labelControl23.TabIndex = 5;
            this.labelControl23.Text = "On Account Limit";
            // 
            // checkDisableCash
            // 
            this.checkDisableCash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkDisableCash.Location = new System.Drawing.Point(3, 3);
            this.checkDisableCash.Name = "checkDisableCash";
            this.checkDisableCash.Properties.Caption = "Disable Cash";
            this.checkDisableCash.Size = new System.Drawing.Size(210, 19);
            this.checkDisableCash.TabIndex = 0;
            // 
            // buttonEditSave
            // 
            this.buttonEditSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditSave.Location = new System.Drawing.Point(837, 41);
            this.buttonEditSave.Name = "buttonEditSave";
            this.buttonEditSave.Size = new System.Drawing.Size(75, 23);
            this.buttonEditSave.TabIndex = 2;
            this.buttonEditSave.Text = "Edit";
            this.buttonEditSave.Click += new System.EventHandler(this.buttonEditSave_Click);
            // 
            // comboPriceLevel
            // 
            this.comboPriceLevel.Location = new System.Drawing.Point(105, 126);
            this.comboPriceLevel.Name = "comboPriceLevel";
            this.comboPriceLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboPriceLevel.Size = new System.Drawing.Size(100, 20);
            this.comboPriceLevel.TabIndex = 12;
            // 
            // labelControl29
            // 
            this.labelControl29.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl29.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl29.Location = new System.Drawing.Point(5, 127);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(94, 17);
            this.labelControl29.TabIndex = 13;
            this.labelControl29.Text = "Price Level";
            // 
            // memoNotes
            // 
            this.memoNotes.Location = new System.Drawing.Point(407, 343);
            this.memoNotes.Name = "memoNotes";
            this.memoNotes.Size = new System.Drawing.Size(170, 133);
            this.memoNotes.TabIndex = 45;
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl30.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl30.Location = new System.Drawing.Point(295, 345);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(106, 17);
            this.labelControl30.TabIndex = 46;
            this.labelControl30.Text = "Notes";
            // 
            // xCustEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 511);
            this.Controls.Add(this.buttonEditSave);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.buttonClose);
            this.Name = "xCustEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xCustEdit";
            this.Load += new System.EventHandler(this.xCustEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textTotalItemsReturned.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalItemsSold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalReceiptCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalReturnCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalSalesCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalReceiptAmt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalReturnAmt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalSalesAmt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate5.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate4.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textZip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate3.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTrackDate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUdf1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCustomerId.Properties)).EndInit();
            this.tabSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkUsePriceLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsTaxExempt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsCatgDisc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinGlobalDiscPerc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsGlobalDisc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBillingTerms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textResellerId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStoreCredit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinOnAccountBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAllowOnAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisableGiftCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisableCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinOnAccountLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisableCreditCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisableCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPriceLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoNotes.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls, named by the fields they edit or display. Unnamed
        /// labelControlN captions are fixed, while labelTrackDateN and labelUdfN captions can be
        /// replaced by SetFieldLabels.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraEditors.TextEdit textFirstName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textCustomerId;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTab.XtraTabPage tabSettings;
        private DevExpress.XtraEditors.TextEdit textLastName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textCompany;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textCountry;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textZip;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textState;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textCity;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textAddress2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textAddress1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textPhone;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textMobile;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textFax;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEmail;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelTrackDate1;
        private DevExpress.XtraEditors.DateEdit dateTrackDate1;
        private DevExpress.XtraEditors.LabelControl labelTrackDate2;
        private DevExpress.XtraEditors.DateEdit dateTrackDate2;
        private DevExpress.XtraEditors.LabelControl labelTrackDate5;
        private DevExpress.XtraEditors.DateEdit dateTrackDate5;
        private DevExpress.XtraEditors.LabelControl labelTrackDate4;
        private DevExpress.XtraEditors.DateEdit dateTrackDate4;
        private DevExpress.XtraEditors.LabelControl labelTrackDate3;
        private DevExpress.XtraEditors.DateEdit dateTrackDate3;
        private DevExpress.XtraEditors.TextEdit textUdf1;
        private DevExpress.XtraEditors.LabelControl labelUdf1;
        private DevExpress.XtraEditors.TextEdit textUdf8;
        private DevExpress.XtraEditors.LabelControl labelUdf8;
        private DevExpress.XtraEditors.TextEdit textUdf7;
        private DevExpress.XtraEditors.LabelControl labelUdf7;
        private DevExpress.XtraEditors.TextEdit textUdf6;
        private DevExpress.XtraEditors.LabelControl labelUdf6;
        private DevExpress.XtraEditors.TextEdit textUdf5;
        private DevExpress.XtraEditors.LabelControl labelUdf5;
        private DevExpress.XtraEditors.TextEdit textUdf4;
        private DevExpress.XtraEditors.LabelControl labelUdf4;
        private DevExpress.XtraEditors.TextEdit textUdf3;
        private DevExpress.XtraEditors.LabelControl labelUdf3;
        private DevExpress.XtraEditors.TextEdit textUdf2;
        private DevExpress.XtraEditors.LabelControl labelUdf2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// The read-only totals panel filled by LoadFields_Totals.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textTotalItemsReturned;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit textTotalItemsSold;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit textTotalReceiptCount;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit textTotalReturnCount;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit textTotalSalesCount;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit textTotalReceiptAmt;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit textTotalReturnAmt;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textTotalSalesAmt;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        /// <summary>
        /// Payment and on-account editors. The on-account trio is gated by the "Edit On Account"
        /// right in SetFieldsEnabled.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkAllowOnAccount;
        private DevExpress.XtraEditors.CheckEdit checkDisableGiftCard;
        private DevExpress.XtraEditors.CheckEdit checkDisableCheck;
        private DevExpress.XtraEditors.CheckEdit checkDisableCreditCard;
        private DevExpress.XtraEditors.CheckEdit checkDisableCash;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.SpinEdit spinOnAccountLimit;
        private DevExpress.XtraEditors.SpinEdit spinOnAccountBalance;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        /// <summary>
        /// Its Text is compared in buttonEditSave_Click to decide between entering edit mode and
        /// saving.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton buttonEditSave;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.CheckEdit checkIsGlobalDisc;
        private DevExpress.XtraEditors.SpinEdit spinGlobalDiscPerc;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.SpinEdit spinStoreCredit;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.TextEdit textResellerId;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit textBillingTerms;
        private DevExpress.XtraEditors.CheckEdit checkIsCatgDisc;
        private DevExpress.XtraEditors.CheckEdit checkIsTaxExempt;
        private DevExpress.XtraEditors.CheckEdit checkUsePriceLevel;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        /// <summary>
        /// Item order from the constructor defines the mapping between selected index and
        /// CustPriceLevel, in both LoadFields and SaveFields.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboPriceLevel;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.MemoEdit memoNotes;
    }
}
