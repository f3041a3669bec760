// Stand-in for DevExpress.XtraGrid: GridControl is a DataGridView, GridView fills it from the
// DataSource list (any list or list source; values read by FieldName from the row objects), maps
// row handles to list indexes, writes edited cells back to the rows and raises the grid view's
// events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int NewItemRowHandle = -2147483647;
        private object mDataSource;
        private BaseView mMainView;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            VirtualMode = true;
            BackgroundColor = SystemColors.Window;
        }

        /// <summary>
        /// The rows' list (a list, or a list source such as a BindingSource); the grid view reads it.
        /// </summary>
        public new object DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; if (mMainView != null) mMainView.RefreshData(); }
        }

        public BaseView MainView
        {
            get { return mMainView; }
            set { mMainView = value; if (value != null) value.GridControl = this; }
        }

        public bool ShowOnlyPredefinedDetails { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        /// <summary>
        /// Enter closes the editor and keeps the focused cell, as the grid view does.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                if (IsCurrentCellInEditMode) EndEdit();
                return true;
            } //if
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (mMainView != null) mMainView.RefreshData();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn mOwner;
        private bool mAllowEdit = true, mReadOnly;

        public OptionsColumn(GridColumn pOwner) { mOwner = pOwner; }
        public bool AllowEdit { get { return mAllowEdit; } set { mAllowEdit = value; mOwner.Changed(); } }
        public bool ReadOnly { get { return mReadOnly; } set { mReadOnly = value; mOwner.Changed(); } }
    }

    /// <summary>
    /// A grid column bound to FieldName; shown when Visible, in VisibleIndex order.
    /// </summary>
    public class GridColumn
    {
        private string mCaption = "", mFieldName = "";
        private int mVisibleIndex = -1, mWidth = 75, mMinWidth = 20;
        internal GridView mView;
        internal DataGridViewColumn mColumn;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            AppearanceCell = new AppearanceObject();
            AppearanceCell.Changed += delegate { Changed(); };
        }

        internal void Changed() { if (mView != null) mView.ColumnsChanged(); }

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        /// <summary>
        /// MaxWidth is stored only here. In DevExpress, a non-zero MaxWidth keeps the column from
        /// growing wider than it.
        /// </summary>
        public int MaxWidth { get; set; }

        public string Caption { get { return mCaption; } set { mCaption = value ?? ""; Changed(); } }
        public string FieldName { get { return mFieldName; } set { mFieldName = value ?? ""; Changed(); } }
        public int Width { get { return mWidth; } set { mWidth = value; Changed(); } }
        public int MinWidth { get { return mMinWidth; } set { mMinWidth = value; Changed(); } }
        public int VisibleIndex { get { return mVisibleIndex; } set { mVisibleIndex = value; Changed(); } }

        public bool Visible
        {
            get { return mVisibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                mVisibleIndex = value ? (mView == null ? 0 : mView.VisibleColumns.Count) : -1;
                Changed();
            }
        }

        /// <summary>
        /// The header text: Caption, or FieldName split into words.
        /// </summary>
        internal string HeaderText
        {
            get { return mCaption != "" ? mCaption : Regex.Replace(mFieldName, "(?<=[a-z])(?=[A-Z])", " "); }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView mView;

        public GridColumnCollection(GridView pView) { mView = pView; }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.mView = mView;
            base.InsertItem(index, item);
            mView.ColumnsChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo> { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }

    /// <summary>
    /// A view of a grid control.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public abstract GridControl GridControl { get; set; }
        public abstract void RefreshData();
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle; Column = column;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    public class InitNewRowEventArgs : EventArgs
    {
    }

    public class GridOptionsView
    {
        public bool ShowDetailButtons { get; set; } = true;
        /// <summary>
        /// ShowGroupPanel and ShowDetailButtons are stored only. DevExpress shows the group panel
        /// above the column headers while ShowGroupPanel is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    /// <summary>
    /// The table view: fills its GridControl with one row per list item (sorted by SortInfo; row
    /// handle = grid row), and posts edited cells to the item's property.
    /// </summary>
    public class GridView : BaseView
    {
        private GridControl mGrid;
        private IList mList;
        private IBindingList mBound;
        private int[] mRowMap = new int[0];
        private bool mDirty = true, mLoading, mInEvent, mRowModified, mQueued;
        private int mLastFocused = GridControl.InvalidRowHandle;
        private object mPendingValue;
        private bool mHasPending;
        private Control mEditor;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public int RowHeight { get; set; } = -1;

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event EventHandler Click;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        /// <summary>
        /// This stub never raises InitNewRow, since its grid shows no new item row. DevExpress
        /// raises InitNewRow when a row is started in the new item row.
        /// </summary>
        public event InitNewRowEventHandler InitNewRow;
        public event KeyPressEventHandler KeyPress;
        public event RowCellClickEventHandler RowCellClick;
        public event CancelEventHandler ShowingEditor;
        public event ValidateRowEventHandler ValidateRow;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        #region - Grid control -

        public override GridControl GridControl
        {
            get { return mGrid; }
            set
            {
                if (mGrid == value || value == null) return;
                mGrid = value;
                mGrid.CellValueNeeded += Grid_CellValueNeeded;
                mGrid.CellBeginEdit += Grid_CellBeginEdit;
                mGrid.CellValidating += Grid_CellValidating;
                mGrid.CellEndEdit += Grid_CellEndEdit;
                mGrid.CellMouseClick += Grid_CellMouseClick;
                mGrid.CurrentCellChanged += Grid_CurrentCellChanged;
                mGrid.RowValidating += Grid_RowValidating;
                mGrid.EditingControlShowing += Grid_EditingControlShowing;
                mGrid.KeyPress += delegate (object s, KeyPressEventArgs e) { if (KeyPress != null) KeyPress(this, e); };
                mGrid.Click += delegate (object s, EventArgs e) { if (Click != null) Click(this, e); };
                mGrid.DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
                if (mGrid.MainView == null) mGrid.MainView = this;
            }
        }

        internal void ColumnsChanged()
        {
            mDirty = true;
            if (mGrid != null && mGrid.IsHandleCreated) RefreshData();
        }

        /// <summary>
        /// Runs a grid-changing call now, or after the grid event being handled.
        /// </summary>
        private bool Deferred(Action pAction)
        {
            if (!mInEvent && !mLoading) return false;
            if (mGrid != null && mGrid.IsHandleCreated) mGrid.BeginInvoke(pAction);
            return true;
        }

        private void Raise(Action pAction)
        {
            bool lWas = mInEvent;
            mInEvent = true;
            try { pAction(); }
            finally { mInEvent = lWas; }
        }

        private void BuildColumns()
        {
            mDirty = false;
            mGrid.Columns.Clear();
            mGrid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            if (RowHeight > 0) mGrid.RowTemplate.Height = RowHeight;
            if (!OptionsSelection.EnableAppearanceFocusedRow)
            {
                mGrid.DefaultCellStyle.SelectionBackColor = mGrid.DefaultCellStyle.BackColor;
                mGrid.DefaultCellStyle.SelectionForeColor = mGrid.DefaultCellStyle.ForeColor;
            } //if
            foreach (GridColumn c in Columns) c.mColumn = null;
            foreach (GridColumn c in VisibleColumns)
            {
                // Every column is a text box column. A ColumnEdit such as a check or look-up edit
                // changes only key handling and events here, not the cell. DevExpress draws and
                // edits the cell with the ColumnEdit.
                DataGridViewTextBoxColumn lCol = new DataGridViewTextBoxColumn();
                lCol.Name = c.Name ?? c.FieldName;
                lCol.HeaderText = c.HeaderText;
                lCol.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                // A header click never sorts here. DevExpress sorts by a column when its header is
                // clicked, unless sorting is turned off for that column.
                lCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                lCol.MinimumWidth = Math.Max(2, c.MinWidth);
                lCol.FillWeight = Math.Max(1, c.Width);
                if (c.AppearanceCell.Font != null) lCol.DefaultCellStyle.Font = c.AppearanceCell.Font;
                if (c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far) lCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center) lCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                c.mColumn = lCol;
                mGrid.Columns.Add(lCol);
            } //foreach
        }

        private string Format(object pValue, GridColumn pColumn)
        {
            if (pValue == null) return "";
            IFormattable lFormattable = pValue as IFormattable;
            if (lFormattable != null && pColumn.DisplayFormat.FormatString != "") return lFormattable.ToString(pColumn.DisplayFormat.FormatString, null);
            return pValue.ToString();
        }

        /// <summary>
        /// A cell shows its item's field, read each time it is drawn.
        /// </summary>
        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn lColumn = ColumnAt(e.ColumnIndex);
            if (lColumn != null) e.Value = Format(cFieldAccess.GetValue(GetRow(e.RowIndex), lColumn.FieldName), lColumn);
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (mLoading || mGrid == null || !mGrid.IsHandleCreated) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && mList != null && mList.Count == mRowMap.Length)
            {
                int lHandle = Array.IndexOf(mRowMap, e.NewIndex);
                if (lHandle >= 0) mGrid.BeginInvoke((Action)delegate { RefreshRow(lHandle); });
            }
            else if (!mQueued)
            {
                mQueued = true;
                mGrid.BeginInvoke((Action)delegate { mQueued = false; RefreshData(); });
            } //if
        }

        #endregion

        #region - Data -

        /// <summary>
        /// Reloads the rows from the data source, keeping the focused row and column where possible.
        /// </summary>
        public override void RefreshData()
        {
            if (mGrid == null || Deferred(RefreshData)) return;
            if (mGrid.IsCurrentCellInEditMode) mGrid.CancelEdit();
            mLoading = true;
            try
            {
                if (mDirty) BuildColumns();
                mList = cFieldAccess.GetList(mGrid.DataSource);
                IBindingList lBound = mGrid.DataSource as IBindingList ?? mList as IBindingList;
                if (lBound != mBound)
                {
                    if (mBound != null) mBound.ListChanged -= List_ListChanged;
                    mBound = lBound;
                    if (mBound != null) mBound.ListChanged += List_ListChanged;
                } //if

                int lCount = mList == null ? 0 : mList.Count;
                List<int> lMap = new List<int>();
                for (int i = 0; i < lCount; i++) lMap.Add(i);
                if (SortInfo.Count > 0)
                {
                    object[] lRows = new object[lCount];
                    for (int i = 0; i < lCount; i++) lRows[i] = mList[i];
                    lMap.Sort(delegate (int a, int b)
                    {
                        foreach (GridColumnSortInfo s in SortInfo)
                        {
                            if (s.SortOrder == ColumnSortOrder.None) continue;
                            int r = Comparer.Default.Compare(cFieldAccess.GetValue(lRows[a], s.Column.FieldName), cFieldAccess.GetValue(lRows[b], s.Column.FieldName));
                            if (r != 0) return s.SortOrder == ColumnSortOrder.Descending ? -r : r;
                        } //foreach
                        return a.CompareTo(b);
                    });
                } //if

                int lRowIndex = mGrid.CurrentCell == null ? 0 : mGrid.CurrentCell.RowIndex;
                int lColIndex = mGrid.CurrentCell == null ? 0 : mGrid.CurrentCell.ColumnIndex;
                mRowMap = lMap.ToArray();
                mGrid.Rows.Clear();
                if (lCount > 0) mGrid.Rows.Add(lCount);
                mGrid.Invalidate();
                if (lCount > 0 && mGrid.Columns.Count > 0)
                    mGrid.CurrentCell = mGrid.Rows[Math.Min(lRowIndex, lCount - 1)].Cells[Math.Min(lColIndex, mGrid.Columns.Count - 1)];
            }
            finally { mLoading = false; }
            CheckFocusedRow();
        }

        /// <summary>
        /// Re-reads one row from its list item.
        /// </summary>
        public void RefreshRow(int rowHandle)
        {
            if (mGrid == null || Deferred(delegate { RefreshRow(rowHandle); })) return;
            if (rowHandle < 0 || rowHandle >= mRowMap.Length || rowHandle >= mGrid.Rows.Count) return;
            mGrid.InvalidateRow(rowHandle);
            if (mGrid.IsCurrentCellInEditMode && mGrid.CurrentCell.RowIndex == rowHandle) mGrid.RefreshEdit();
        }

        public int RowCount { get { return mRowMap.Length; } }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < mRowMap.Length ? mRowMap[rowHandle] : GridControl.InvalidRowHandle;
        }

        public object GetRow(int rowHandle)
        {
            int lIndex = GetDataSourceRowIndex(rowHandle);
            return lIndex >= 0 && mList != null && lIndex < mList.Count ? mList[lIndex] : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return cFieldAccess.GetValue(GetRow(rowHandle), column.FieldName); }

        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }

        #endregion

        #region - Focus -

        /// <summary>
        /// The visible columns in VisibleIndex order.
        /// </summary>
        public List<GridColumn> VisibleColumns
        {
            get
            {
                List<GridColumn> lList = new List<GridColumn>();
                foreach (GridColumn c in Columns) if (c.Visible) lList.Add(c);
                List<GridColumn> lOrder = new List<GridColumn>(lList);
                lList.Sort(delegate (GridColumn a, GridColumn b) { int r = a.VisibleIndex.CompareTo(b.VisibleIndex); return r != 0 ? r : lOrder.IndexOf(a).CompareTo(lOrder.IndexOf(b)); });
                return lList;
            }
        }

        /// <summary>
        /// The focused grid row (InvalidRowHandle when there is none); handles without a row are ignored.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return mGrid == null || mGrid.CurrentCell == null ? GridControl.InvalidRowHandle : mGrid.CurrentCell.RowIndex; }
            set
            {
                if (mGrid == null || value < 0 || value >= mGrid.Rows.Count || mGrid.Columns.Count == 0) return;
                // During a grid event or a reload, the new focus is applied later through
                // BeginInvoke, so FocusedRowHandle still reads the old row right after the set. If
                // the grid has no handle yet, the change is dropped. DevExpress moves the focus at
                // once.
                if (Deferred(delegate { FocusedRowHandle = value; })) return;
                int lCol = mGrid.CurrentCell == null ? 0 : mGrid.CurrentCell.ColumnIndex;
                mGrid.CurrentCell = mGrid.Rows[value].Cells[lCol];
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                if (mGrid == null || mGrid.CurrentCell == null) return null;
                foreach (GridColumn c in Columns) if (c.mColumn != null && c.mColumn.Index == mGrid.CurrentCell.ColumnIndex) return c;
                return null;
            }
            set
            {
                if (mGrid == null || value == null || value.mColumn == null || mGrid.CurrentCell == null) return;
                if (Deferred(delegate { FocusedColumn = value; })) return;
                mGrid.CurrentCell = mGrid.Rows[mGrid.CurrentCell.RowIndex].Cells[value.mColumn.Index];
            }
        }

        public void MoveLast() { FocusedRowHandle = RowCount - 1; }

        /// <summary>
        /// Opens the editor of the focused cell.
        /// </summary>
        public void ShowEditor()
        {
            if (mGrid == null || Deferred(ShowEditor)) return;
            if (mGrid.CurrentCell != null) mGrid.BeginEdit(true);
        }

        public bool Focus() { return mGrid != null && mGrid.Focus(); }

        private void CheckFocusedRow()
        {
            int lFocused = FocusedRowHandle;
            if (lFocused == mLastFocused) return;
            int lPrev = mLastFocused;
            mLastFocused = lFocused;
            mRowModified = false;
            if (FocusedRowChanged != null) Raise(delegate { FocusedRowChanged(this, new FocusedRowChangedEventArgs(lPrev, lFocused)); });
        }

        #endregion

        #region - Grid events -

        private GridColumn ColumnAt(int pIndex)
        {
            foreach (GridColumn c in Columns) if (c.mColumn != null && c.mColumn.Index == pIndex) return c;
            return null;
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!mLoading) CheckFocusedRow();
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn lColumn = ColumnAt(e.ColumnIndex);
            if (e.RowIndex < 0 || lColumn == null) return;
            if (RowCellClick != null) Raise(delegate { RowCellClick(this, new RowCellClickEventArgs(e, e.RowIndex, lColumn)); });
            if (!mGrid.IsCurrentCellInEditMode && mGrid.CurrentCell != null && mGrid.CurrentCell.RowIndex == e.RowIndex
                && mGrid.CurrentCell.ColumnIndex == e.ColumnIndex && !mGrid.Columns[e.ColumnIndex].ReadOnly)
                mGrid.BeginEdit(true);
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (mLoading) return;
            mHasPending = false;
            CancelEventArgs lArgs = new CancelEventArgs();
            if (ShowingEditor != null) Raise(delegate { ShowingEditor(this, lArgs); });
            e.Cancel = lArgs.Cancel;
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (mEditor != null) mEditor.KeyPress -= Editor_KeyPress;
            mEditor = e.Control;
            mEditor.KeyPress += Editor_KeyPress;
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            GridColumn lColumn = FocusedColumn;
            if (lColumn == null || lColumn.ColumnEdit == null) return;
            Raise(delegate { lColumn.ColumnEdit.RaiseKeyPress(sender, e); });
            if (lColumn.ColumnEdit is RepositoryItemSpinEdit && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && e.KeyChar.ToString() != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                e.Handled = true;
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            GridColumn lColumn = ColumnAt(e.ColumnIndex);
            if (mLoading || !mGrid.IsCurrentCellInEditMode || lColumn == null) return;
            string lText = Convert.ToString(e.FormattedValue);
            if (lText == Convert.ToString(mGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)) return;

            BaseContainerValidateEditorEventArgs lArgs;
            try { lArgs = new BaseContainerValidateEditorEventArgs(cFieldAccess.Convert(lText, cFieldAccess.GetFieldType(GetRow(e.RowIndex), lColumn.FieldName))); }
            catch (Exception ex)
            {
                lArgs = new BaseContainerValidateEditorEventArgs(lText);
                lArgs.Valid = false;
                lArgs.ErrorText = ex.Message;
            }
            if (lArgs.Valid && ValidatingEditor != null) Raise(delegate { ValidatingEditor(this, lArgs); });
            // The error shows only as the row's ErrorText, and with row headers hidden its icon is
            // not drawn. DevExpress marks the open editor with an error icon that shows ErrorText.
            mGrid.Rows[e.RowIndex].ErrorText = lArgs.Valid ? "" : lArgs.ErrorText;
            e.Cancel = !lArgs.Valid;
            mHasPending = lArgs.Valid;
            mPendingValue = lArgs.Value;
        }

        /// <summary>
        /// Posts the validated value to the row's item and raises CellValueChanging/CellValueChanged.
        /// </summary>
        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn lColumn = ColumnAt(e.ColumnIndex);
            if (mLoading || !mHasPending || lColumn == null) return;
            mHasPending = false;
            object lValue = mPendingValue;
            object lRow = GetRow(e.RowIndex);
            Raise(delegate
            {
                // This stub raises CellValueChanging once, with the posted value, just before
                // writing it. DevExpress raises it each time the value in the open editor changes,
                // before anything is posted.
                if (CellValueChanging != null) CellValueChanging(this, new CellValueChangedEventArgs(e.RowIndex, lColumn, lValue));
                cFieldAccess.SetValue(lRow, lColumn.FieldName, lValue);
                mRowModified = true;
                if (lColumn.ColumnEdit != null) lColumn.ColumnEdit.RaiseEditValueChanged(mEditor);
            });
            if (CellValueChanged != null) Raise(delegate { CellValueChanged(this, new CellValueChangedEventArgs(e.RowIndex, lColumn, lValue)); });
            mGrid.Invalidate();
        }

        private void Grid_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (mLoading || !mRowModified || ValidateRow == null) return;
            ValidateRowEventArgs lArgs = new ValidateRowEventArgs(e.RowIndex, GetRow(e.RowIndex));
            Raise(delegate { ValidateRow(this, lArgs); });
            mRowModified = !lArgs.Valid;
            // The failure shows only as the row's ErrorText, which is not drawn while row headers
            // are hidden. DevExpress by default shows ErrorText in a message box that asks whether
            // to correct the value.
            mGrid.Rows[e.RowIndex].ErrorText = lArgs.Valid ? "" : lArgs.ErrorText;
            e.Cancel = !lArgs.Valid;
        }

        #endregion

        public override void EndInit() { RefreshData(); }
    }
}
