// Stand-in for DevExpress.XtraEditors (forms, labels, buttons, panels and the edit controls with
// their Properties objects), DevExpress.XtraEditors.Controls, .Repository and .Mask: each control
// is a thin subclass of the nearest Windows Forms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A form. Its designer layout (6x13 font units, DevExpress' Tahoma 8.25) is kept as drawn:
    /// AutoScaleMode is stored but not applied, so Mono's wider default font does not rescale it.
    /// </summary>
    public class XtraForm : Form
    {
        public new AutoScaleMode AutoScaleMode { get; set; }
    }

    /// <summary>
    /// A user control; its layout is kept as drawn, as for XtraForm.
    /// </summary>
    public class XtraUserControl : UserControl
    {
        public new AutoScaleMode AutoScaleMode { get; set; }
    }

    /// <summary>
    /// Message box (Windows Forms' MessageBox).
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode mAutoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); TextAlign = Appearance.ContentAlignment; };
        }

        public AppearanceObject Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
            set { base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>
        /// None and Vertical keep the designer's size; Default and Horizontal size to the text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return mAutoSizeMode; }
            // Vertical keeps the designer's size here. In DevExpress, Vertical wraps the text and
            // grows the label's height to fit while keeping its width.
            set { mAutoSizeMode = value; AutoSize = (value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal); }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles mBorderStyle;

        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }

        public new BorderStyles BorderStyle
        {
            get { return mBorderStyle; }
            set
            {
                mBorderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Text box; EditValue is its text, and a numeric mask accepts only digits, separators and minus.
    /// </summary>
    public class TextEdit : TextBox
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        protected TextEdit(RepositoryItemTextEdit pProperties)
        {
            Properties = pProperties;
            Properties.Changed += delegate { ApplyProperties(); };
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// Reading gives the box's text, so a decimal written here comes back as a string, and a
        /// null comes back as empty text. The DevExpress editor returns the value that was
        /// assigned.
        /// </summary>
        public virtual object EditValue
        {
            get { return Text; }
            set { Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// True while the editor has the focus.
        /// </summary>
        public bool IsEditorActive { get { return Focused; } }

        protected virtual void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            TextAlign = Properties.Appearance.HorizontalAlignment;
            // These Properties can only switch settings on. A later MaxLength of 0, a zero
            // PasswordChar or a ReadOnly of false leaves the box as it was, whereas the DevExpress
            // editor follows its Properties both ways.
            if (Properties.MaxLength > 0) MaxLength = Properties.MaxLength;
            if (Properties.PasswordChar != '\0') PasswordChar = Properties.PasswordChar;
            if (Properties.ReadOnly) ReadOnly = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Only keystrokes are filtered here: EditMask and UseMaskAsDisplayFormat are never
            // read. A DevExpress numeric mask also formats and limits the value by EditMask.
            if (Properties.Mask.MaskType == Mask.MaskType.Numeric && !e.Handled && !char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar.ToString() != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                e.Handled = true;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// Numeric up-down without a range unless MinValue/MaxValue are set; EditValue may be null.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        private bool mIsNull, mSetting;

        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit();
            Properties.Changed += delegate { ApplyRange(); };
            ApplyRange();
        }

        public RepositoryItemSpinEdit Properties { get; private set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return mIsNull ? null : (object)Value; }
            set
            {
                mSetting = true;
                mIsNull = value == null || value is DBNull;
                Value = mIsNull ? Math.Max(Minimum, Math.Min(Maximum, 0)) : Clamp(Convert.ToDecimal(value));
                UpdateEditText();
                mSetting = false;
            }
        }

        private decimal Clamp(decimal pValue) { return Math.Max(Minimum, Math.Min(Maximum, pValue)); }

        private void ApplyRange()
        {
            bool lRange = Properties.MinValue != 0 || Properties.MaxValue != 0;
            // When MinValue and MaxValue are both 0, this stub limits the value to plus or minus
            // 999999999999. DevExpress leaves the range unlimited in that case.
            Minimum = lRange ? Properties.MinValue : -999999999999m;
            Maximum = lRange ? Properties.MaxValue : 999999999999m;
        }

        protected override void UpdateEditText()
        {
            Text = mIsNull ? "" : Value.ToString(CultureInfo.CurrentCulture);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!mSetting) mIsNull = false;
            base.OnValueChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }
    }

    /// <summary>
    /// Date picker; an unticked check box is a null EditValue.
    /// </summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit();
            Format = DateTimePickerFormat.Short;
            ShowCheckBox = true;
        }

        public RepositoryItemDateEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Checked ? (object)Value : null; }
            set
            {
                DateTime? lDate = value == null || value is DBNull ? (DateTime?)null : Convert.ToDateTime(value);
                if (lDate.HasValue) Value = lDate.Value < MinDate ? MinDate : lDate.Value > MaxDate ? MaxDate : lDate.Value;
                Checked = lDate.HasValue;
            }
        }

        /// <summary>
        /// With the check box cleared, this still gives the last shown date. DevExpress gives
        /// DateTime.MinValue when EditValue is null.
        /// </summary>
        public DateTime DateTime { get { return Value; } set { EditValue = value; } }
    }

    /// <summary>
    /// Combo box; DisableTextEditor makes it a drop-down list.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
            Properties.Changed += delegate
            {
                Properties.Appearance.ApplyTo(this);
                DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            };
        }

        public RepositoryItemComboBox Properties { get; private set; }

        public object EditValue
        {
            get { return SelectedItem ?? (object)Text; }
            set { if (value == null) SelectedIndex = -1; else if (Items.Contains(value)) SelectedItem = value; else Text = value.ToString(); }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Changed += delegate { Text = Properties.Caption; };
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    /// <summary>
    /// Drop-down list over Properties.DataSource (any list, read by property name): shows
    /// DisplayMember, EditValue is the ValueMember of the selected row.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private object mEditValue;
        private bool mFilling;
        private IBindingList mBoundList;

        private class cLookUpItem
        {
            public object Row;
            public string Text;
            public override string ToString() { return Text; }
        }

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit();
            Properties.Changed += delegate { FillItems(); };
        }

        public RepositoryItemLookUpEdit Properties { get; private set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return mEditValue; }
            set
            {
                bool lChanged = !Data.cFieldAccess.SameValue(mEditValue, value);
                mEditValue = value;
                FillItems();
                if (lChanged && EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The data source row of the selected value (null when none).
        /// </summary>
        public object GetSelectedDataRow()
        {
            cLookUpItem lItem = SelectedItem as cLookUpItem;
            return lItem == null ? null : lItem.Row;
        }

        private void FillItems()
        {
            IList lList = Data.cFieldAccess.GetList(Properties.DataSource);
            IBindingList lBound = Properties.DataSource as IBindingList;
            if (lBound != mBoundList)
            {
                if (mBoundList != null) mBoundList.ListChanged -= BoundList_ListChanged;
                mBoundList = lBound;
                if (mBoundList != null) mBoundList.ListChanged += BoundList_ListChanged;
            } //if

            mFilling = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                int lSelect = -1;
                if (lList != null)
                {
                    foreach (object lRow in lList)
                    {
                        object lText = Data.cFieldAccess.GetValue(lRow, Properties.DisplayMember);
                        Items.Add(new cLookUpItem { Row = lRow, Text = lText == null ? "" : lText.ToString() });
                        if (lSelect < 0 && mEditValue != null && Data.cFieldAccess.SameValue(Data.cFieldAccess.GetValue(lRow, Properties.ValueMember), mEditValue))
                            lSelect = Items.Count - 1;
                    } //foreach
                } //if
                EndUpdate();
                SelectedIndex = lSelect;
            }
            finally { mFilling = false; }
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!mFilling) FillItems();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (mFilling) return;
            cLookUpItem lItem = SelectedItem as cLookUpItem;
            object lValue = lItem == null ? null : Data.cFieldAccess.GetValue(lItem.Row, Properties.ValueMember);
            if (!Data.cFieldAccess.SameValue(lValue, mEditValue))
            {
                mEditValue = lValue;
                if (EditValueChanged != null) EditValueChanged(this, e);
            } //if
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum ButtonPredefines { Combo, Plus }

    /// <summary>
    /// A button of a button edit (stored only; the Windows Forms control draws its own).
    /// </summary>
    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines pKind) { Kind = pKind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    /// <summary>
    /// A column of a look-up's drop-down (stored only; the list shows DisplayMember).
    /// </summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, Data.ColumnSortOrder sortOrder = Data.ColumnSortOrder.None, DefaultBoolean allowSort = DefaultBoolean.Default)
            : this(fieldName, caption) { Width = width; Visible = visible; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    /// <summary>
    /// The value about to be posted by a grid editor; Valid=false keeps the editor open.
    /// </summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor (the Properties object, or a grid column's ColumnEdit); Changed lets
    /// the owner apply them.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            Appearance.Changed += delegate { OnChanged(); };
        }

        internal event EventHandler Changed;
        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }

        public event EventHandler EditValueChanged;
        public event KeyPressEventHandler KeyPress;
        internal void RaiseEditValueChanged(object sender) { if (EditValueChanged != null) EditValueChanged(sender, EventArgs.Empty); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { if (KeyPress != null) KeyPress(sender, e); }

        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int mMaxLength;
        private char mPasswordChar;
        private bool mReadOnly;

        public int MaxLength { get { return mMaxLength; } set { mMaxLength = value; OnChanged(); } }
        public char PasswordChar { get { return mPasswordChar; } set { mPasswordChar = value; OnChanged(); } }
        public bool ReadOnly { get { return mReadOnly; } set { mReadOnly = value; OnChanged(); } }
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles mTextEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return mTextEditStyle; } set { mTextEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal mMinValue, mMaxValue;

        public decimal MinValue { get { return mMinValue; } set { mMinValue = value; OnChanged(); } }
        public decimal MaxValue { get { return mMaxValue; } set { mMaxValue = value; OnChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DefaultBoolean AllowNullInput { get; set; }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private ComboBox mOwner;

        internal RepositoryItemComboBox(ComboBox pOwner) { mOwner = pOwner; }

        /// <summary>
        /// The owner combo box's items.
        /// </summary>
        public ComboBox.ObjectCollection Items { get { return (mOwner ?? (mOwner = new ComboBox())).Items; } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string mCaption = "";

        public string Caption { get { return mCaption; } set { mCaption = value; OnChanged(); } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object mDataSource;
        private string mDisplayMember = "", mValueMember = "";

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public object DataSource { get { return mDataSource; } set { mDataSource = value; OnChanged(); } }
        public string DisplayMember { get { return mDisplayMember; } set { mDisplayMember = value; OnChanged(); } }
        public string ValueMember { get { return mValueMember; } set { mValueMember = value; OnChanged(); } }
        /// <summary>
        /// NullText is stored only, so with a null EditValue the list shows nothing. DevExpress
        /// shows NullText in the editor instead.
        /// </summary>
        public string NullText { get; set; } = "";
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// Reads and writes row values by field name (a dotted path of property names, or a DataRow
    /// column), whatever list holds the rows.
    /// </summary>
    internal static class cFieldAccess
    {
        /// <summary>
        /// The list behind a data source (a list, a list source such as a BindingSource, or null).
        /// </summary>
        public static IList GetList(object pDataSource)
        {
            if (pDataSource is IListSource) return ((IListSource)pDataSource).GetList();
            return pDataSource as IList;
        }

        private static PropertyDescriptor Find(object pRow, string pName)
        {
            return pRow == null || string.IsNullOrEmpty(pName) ? null : TypeDescriptor.GetProperties(pRow).Find(pName, false);
        }

        public static object GetValue(object pRow, string pPath)
        {
            if (pRow == null || string.IsNullOrEmpty(pPath)) return null;
            object lValue = pRow;
            foreach (string lName in pPath.Split('.'))
            {
                if (lValue == null) return null;
                PropertyDescriptor lProp = Find(lValue, lName);
                System.Data.DataRow lDataRow = lValue as System.Data.DataRow;
                if (lProp != null) lValue = lProp.GetValue(lValue);
                else if (lDataRow != null && lDataRow.Table != null && lDataRow.Table.Columns.Contains(lName)) lValue = lDataRow[lName];
                else return null;
                if (lValue is DBNull) lValue = null;
            } //foreach
            return lValue;
        }

        /// <summary>
        /// The type of the field (its underlying type when nullable), or null when unknown.
        /// </summary>
        public static Type GetFieldType(object pRow, string pPath)
        {
            int lDot = pPath == null ? -1 : pPath.LastIndexOf('.');
            object lOwner = lDot < 0 ? pRow : GetValue(pRow, pPath.Substring(0, lDot));
            PropertyDescriptor lProp = Find(lOwner, lDot < 0 ? pPath : pPath.Substring(lDot + 1));
            if (lProp == null) return null;
            return Nullable.GetUnderlyingType(lProp.PropertyType) ?? lProp.PropertyType;
        }

        public static void SetValue(object pRow, string pPath, object pValue)
        {
            int lDot = pPath.LastIndexOf('.');
            object lOwner = lDot < 0 ? pRow : GetValue(pRow, pPath.Substring(0, lDot));
            PropertyDescriptor lProp = Find(lOwner, lDot < 0 ? pPath : pPath.Substring(lDot + 1));
            if (lProp != null && !lProp.IsReadOnly) lProp.SetValue(lOwner, pValue);
        }

        /// <summary>
        /// Converts typed text or a value to the field's type (null for empty text).
        /// </summary>
        public static object Convert(object pValue, Type pType)
        {
            if (pType == null || pValue == null || pType.IsInstanceOfType(pValue)) return pValue;
            string lText = pValue as string;
            if (lText != null && lText.Trim() == "") return pType == typeof(string) ? lText : null;
            if (lText != null) return TypeDescriptor.GetConverter(pType).ConvertFromString(null, CultureInfo.CurrentCulture, lText);
            return System.Convert.ChangeType(pValue, pType, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Equal values, numbers compared by value whatever their types.
        /// </summary>
        public static bool SameValue(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            try
            {
                if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                    return System.Convert.ToDecimal(a) == System.Convert.ToDecimal(b);
            }
            catch { }
            return a.ToString() == b.ToString();
        }
    }
}
