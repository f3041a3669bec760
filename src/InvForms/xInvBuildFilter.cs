/*
 * Shows a modal dialog that copies an item filter into check boxes, combos, text boxes and
 * lookups, and copies them back only when OK is pressed. The eight text fields are handled by
 * index: the names in mTextFields select properties of cInvBuildFilter by reflection and line up
 * with the control arrays built in InitializeComponent. ShowForm hands back the same filter object
 * it was given, or a fresh one for null, edited in place on OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.InvForms
{
    /// <summary>
    /// Edits an item search filter: for each field a check box that uses it, how text is compared
    /// and the value; department, category and vendor from lists; inactive items; a price range.
    /// OK returns the filter with isContinue true, Cancel returns it unchanged.
    /// </summary>
    public class xInvBuildFilter : XtraForm
    {
        /// <summary>
        /// The text fields of cInvBuildFilter; each has X, X_Check and X_Type.
        /// </summary>
        private static readonly string[] mTextFields = new string[] { "Sku", "Descrip", "Descrip2", "Descrip3", "Descrip4", "Size", "Attribute", "Attribute2" };

        /// <summary>
        /// The caller's own filter object, not a copy, so OK changes are visible through the
        /// reference the caller already holds.
        /// </summary>
        private cInvBuildFilter mFilter;
        /// <summary>
        /// These three arrays are sized by mTextFields and indexed in its order, as is the caption
        /// list in InitializeComponent; a new text field needs an entry in both lists.
        /// </summary>
        private CheckEdit[] checkText;
        private ComboBoxEdit[] comboText;
        private TextEdit[] textText;
        private CheckEdit checkDepartment, checkCategory, checkVendor, checkInactive, checkPrice;
        private LookUpEdit lookDepartment, lookCategory, lookVendor;
        private CheckEdit checkInactiveValue;
        private ComboBoxEdit comboPrice;
        private TextEdit textPrice1, textPrice2;

        public xInvBuildFilter(cInvBuildFilter pFilter)
        {
            mFilter = pFilter ?? new cInvBuildFilter();
            // The controls must exist before LoadFilter writes into them, so this call has to come
            // first.
            InitializeComponent();
            this.Text = cCompany.CompanyName + " - Item Filter";
            LoadFilter();
        }

        /// <summary>
        /// Returns the edited filter; isContinue tells whether OK was pressed.
        /// </summary>
        public static cInvBuildFilter ShowForm(cInvBuildFilter pFilter)
        {
            xInvBuildFilter f = new xInvBuildFilter(pFilter);
            f.ShowDialog();
            // The filter is read out before Dispose; the dialog result is not checked, so callers
            // go by isContinue.
            cInvBuildFilter lResult = f.mFilter;
            f.Dispose();

            return lResult;
        }

        #region - Filter -

        /// <summary>
        /// Type.GetProperty returns null when no public property has that name, so a name in
        /// mTextFields without matching X, X_Check and X_Type properties fails with a
        /// NullReferenceException on first use.
        /// </summary>
        private PropertyInfo FilterProperty(string pName)
        {
            return typeof(cInvBuildFilter).GetProperty(pName);
        }

        private void LoadFilter()
        {
            for (int i = 0; i < mTextFields.Length; i++)
            {
                checkText[i].Checked = (bool)FilterProperty(mTextFields[i] + "_Check").GetValue(mFilter, null);
                comboText[i].EditValue = FilterProperty(mTextFields[i] + "_Type").GetValue(mFilter, null);
                textText[i].Text = (string)FilterProperty(mTextFields[i]).GetValue(mFilter, null);
            } //for

            checkDepartment.Checked = mFilter.Department_Check;
            lookDepartment.EditValue = mFilter.Department;
            checkCategory.Checked = mFilter.Category_Check;
            lookCategory.EditValue = mFilter.Category;
            checkVendor.Checked = mFilter.Vendor_Check;
            lookVendor.EditValue = mFilter.Vendor;
            checkInactive.Checked = mFilter.Inactive_Check;
            checkInactiveValue.Checked = mFilter.Inactive;
            checkPrice.Checked = mFilter.Price_Check;
            comboPrice.EditValue = mFilter.Price_Type;
            textPrice1.Text = cConvert.ToString(mFilter.Price_var1);
            textPrice2.Text = cConvert.ToString(mFilter.Price_var2);
        }

        private void SaveFilter()
        {
            for (int i = 0; i < mTextFields.Length; i++)
            {
                FilterProperty(mTextFields[i] + "_Check").SetValue(mFilter, checkText[i].Checked, null);
                // The comparison type is stored as the text of the chosen combo item, converted by
                // cConvert.ToString.
                FilterProperty(mTextFields[i] + "_Type").SetValue(mFilter, cConvert.ToString(comboText[i].EditValue), null);
                FilterProperty(mTextFields[i]).SetValue(mFilter, cString.Trim(textText[i].Text), null);
            } //for

            mFilter.Department_Check = checkDepartment.Checked;
            // Lookup values are the DepartmentCode, CategoryCode and VendorCode members set in
            // InitializeComponent; only the department code is converted to a number.
            mFilter.Department = cConvert.ToInt64Var(lookDepartment.EditValue);
            mFilter.Category_Check = checkCategory.Checked;
            mFilter.Category = cConvert.ToString(lookCategory.EditValue);
            mFilter.Vendor_Check = checkVendor.Checked;
            mFilter.Vendor = cConvert.ToString(lookVendor.EditValue);
            mFilter.Inactive_Check = checkInactive.Checked;
            mFilter.Inactive = checkInactiveValue.Checked;
            mFilter.Price_Check = checkPrice.Checked;
            mFilter.Price_Type = cConvert.ToString(comboPrice.EditValue);
            mFilter.Price_var1 = cConvert.ToDecimal(textPrice1.Text);
            mFilter.Price_var2 = cConvert.ToDecimal(textPrice2.Text);
        }

        #endregion

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Only OK writes the controls back, so Cancel or closing the window leaves the filter
            // as it came in.
            SaveFilter();
            mFilter.isContinue = true;
            Close();
        }

        /// <summary>
        /// Rows are placed 28 pixels apart from 12: the eight text rows leave lTop at 236, so
        /// Department, Category, Vendor, Inactive and Price sit at 236, 264, 292, 320 and 348, the
        /// buttons at 388, and the client height becomes 425.
        /// </summary>
        private void InitializeComponent()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            string[] lCaptions = new string[] { "Sku", "Description", cCompany.Description2Label, cCompany.Description3Label,
                cCompany.Description4Label, "Size", cCompany.AttributeLabel, cCompany.Attribute2Label };
            object[] lTextTypes = new object[] { cInvBuildFilterTypes.typeStartsWith, cInvBuildFilterTypes.typeContains, cInvBuildFilterTypes.typeExact };
            checkText = new CheckEdit[mTextFields.Length];
            comboText = new ComboBoxEdit[mTextFields.Length];
            textText = new TextEdit[mTextFields.Length];
            int lTop = 12;
            for (int i = 0; i < mTextFields.Length; i++, lTop += 28)
            {
                checkText[i] = NewCheck(lCaptions[i], lTop);
                comboText[i] = NewCombo(lTextTypes, lTop);
                textText[i] = NewText(300, lTop);
            } //for

            checkDepartment = NewCheck("Department", lTop);
            lookDepartment = NewLookUp(cDepartment.getActive(), "Description", "DepartmentCode", lTop);
            lTop += 28;
            checkCategory = NewCheck("Category", lTop);
            lookCategory = NewLookUp(cCategory.getActive(), "Description", "CategoryCode", lTop);
            lTop += 28;
            checkVendor = NewCheck("Vendor", lTop);
            lookVendor = NewLookUp(cVendor.getActive(false), "Company", "VendorCode", lTop);
            lTop += 28;
            checkInactive = NewCheck("Inactive", lTop);
            checkInactiveValue = new CheckEdit();
            checkInactiveValue.Location = new System.Drawing.Point(150, lTop);
            checkInactiveValue.Text = "Inactive items only";
            checkInactiveValue.AutoSize = true;
            this.Controls.Add(checkInactiveValue);
            lTop += 28;
            checkPrice = NewCheck("Price", lTop);
            comboPrice = NewCombo(new object[] { cInvBuildFilterTypes.typeBetween, cInvBuildFilterTypes.typeExact, cInvBuildFilterTypes.typeGreaterThan,
                cInvBuildFilterTypes.typeGreaterEqual, cInvBuildFilterTypes.typeLessThan, cInvBuildFilterTypes.typeLessEqual }, lTop);
            textPrice1 = NewText(300, lTop);
            textPrice1.Width = 95;
            textPrice2 = NewText(405, lTop);
            textPrice2.Width = 95;
            lTop += 40;

            SimpleButton lOk = new SimpleButton();
            lOk.Location = new System.Drawing.Point(330, lTop);
            lOk.Size = new System.Drawing.Size(80, 25);
            lOk.Text = "OK";
            lOk.Click += new EventHandler(this.buttonOk_Click);
            SimpleButton lCancel = new SimpleButton();
            lCancel.Location = new System.Drawing.Point(420, lTop);
            lCancel.Size = new System.Drawing.Size(80, 25);
            lCancel.Text = "Cancel";
            lCancel.Click += delegate (object sender, EventArgs e) { Close(); };
            this.Controls.AddRange(new Control[] { lOk, lCancel });
            this.AcceptButton = lOk;
            this.CancelButton = lCancel;
            this.ClientSize = new System.Drawing.Size(512, lTop + 37);
        }

        private CheckEdit NewCheck(string pText, int pTop)
        {
            CheckEdit lCheck = new CheckEdit();
            lCheck.Location = new System.Drawing.Point(12, pTop);
            lCheck.Size = new System.Drawing.Size(130, 20);
            lCheck.Text = pText;
            this.Controls.Add(lCheck);
            return lCheck;
        }

        private ComboBoxEdit NewCombo(object[] pItems, int pTop)
        {
            ComboBoxEdit lCombo = new ComboBoxEdit();
            lCombo.Location = new System.Drawing.Point(150, pTop);
            lCombo.Size = new System.Drawing.Size(140, 20);
            lCombo.Properties.Items.AddRange(pItems);
            lCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Selecting the first item gives a default comparison, which LoadFilter then replaces
            // with the filter's own value.
            lCombo.SelectedIndex = 0;
            this.Controls.Add(lCombo);
            return lCombo;
        }

        private TextEdit NewText(int pLeft, int pTop)
        {
            TextEdit lText = new TextEdit();
            lText.Location = new System.Drawing.Point(pLeft, pTop);
            lText.Size = new System.Drawing.Size(200, 20);
            this.Controls.Add(lText);
            return lText;
        }

        /// <summary>
        /// The editor shows pDisplayMember, and its EditValue is the pValueMember of the chosen
        /// row, which is what LoadFilter and SaveFilter read and write.
        /// </summary>
        private LookUpEdit NewLookUp(object pDataSource, string pDisplayMember, string pValueMember, int pTop)
        {
            LookUpEdit lLookUp = new LookUpEdit();
            lLookUp.Location = new System.Drawing.Point(150, pTop);
            lLookUp.Size = new System.Drawing.Size(350, 20);
            lLookUp.Properties.DataSource = pDataSource;
            lLookUp.Properties.DisplayMember = pDisplayMember;
            lLookUp.Properties.ValueMember = pValueMember;
            this.Controls.Add(lLookUp);
            return lLookUp;
        }
    }
}
