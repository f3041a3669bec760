// Stand-in for DevExpress.XtraTab (XtraTabControl on TabControl, XtraTabPage on TabPage) and
// DevExpress.XtraBars (BarManager whose item shortcuts fire ItemClick; the bars themselves are not
// drawn).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// A tab page; PageVisible=false takes it out of its tab control.
    /// </summary>
    public class XtraTabPage : TabPage
    {
        private bool mPageVisible = true;

        /// <summary>
        /// Setting false removes the page from TabPages here, and setting true does not put it
        /// back. DevExpress keeps a hidden page in TabPages and only hides its tab, so the page can
        /// be shown again.
        /// </summary>
        public bool PageVisible
        {
            get { return mPageVisible; }
            set
            {
                mPageVisible = value;
                TabControl lOwner = Parent as TabControl;
                if (!value && lOwner != null) lOwner.TabPages.Remove(this);
            }
        }
    }

    /// <summary>
    /// A tab control; ShowTabHeader=False gives the pages the whole area, hiding the tabs.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private DefaultBoolean mShowTabHeader = DefaultBoolean.Default;
        private XtraTabPage mPending, mPrevPage;

        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;

        public DefaultBoolean ShowTabHeader
        {
            get { return mShowTabHeader; }
            set { mShowTabHeader = value; PerformLayout(); foreach (TabPage p in TabPages) p.Bounds = DisplayRectangle; }
        }

        public override Rectangle DisplayRectangle
        {
            get { return mShowTabHeader == DefaultBoolean.False ? ClientRectangle : base.DisplayRectangle; }
        }

        /// <summary>
        /// The selected page; a page not added yet is selected when it is added.
        /// </summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedIndex >= 0 && SelectedIndex < TabPages.Count ? TabPages[SelectedIndex] as XtraTabPage : null; }
            set
            {
                if (value != null && !TabPages.Contains(value)) mPending = value;
                else SelectedTab = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == mPending) { mPending = null; SelectedTab = (TabPage)e.Control; }
            if (mShowTabHeader == DefaultBoolean.False) e.Control.Bounds = DisplayRectangle;
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (SelectedPageChanging == null || e.Cancel) return;
            TabPageChangingEventArgs lArgs = new TabPageChangingEventArgs(SelectedTab as XtraTabPage, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, lArgs);
            e.Cancel = lArgs.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage lPrev = mPrevPage;
            mPrevPage = SelectedTabPage;
            if (mShowTabHeader == DefaultBoolean.False && SelectedTab != null) SelectedTab.Bounds = DisplayRectangle;
            if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(lPrev, mPrevPage));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (mShowTabHeader == DefaultBoolean.False) foreach (TabPage p in TabPages) p.Bounds = DisplayRectangle;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Only Top and Bottom exist here, numbered 0 and 1. DevExpress's BarDockStyle also has None,
    /// Left, Right and Standalone, so numeric values will not match it.
    /// </summary>
    public enum BarDockStyle { Top, Bottom }

    [Flags]
    public enum BarCanDockStyle { Bottom = 16 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }

    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; private set; }
        public Guid Guid { get; private set; }
    }

    public class BarOptions
    {
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
    }

    /// <summary>
    /// A bar (its settings are stored; it is not drawn).
    /// </summary>
    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public bool Visible { get; set; } = true;
        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    /// <summary>
    /// A docking area of the bars: hidden, so it takes no room.
    /// </summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { Visible = false; }
        public BarManager Manager { get; set; }
    }

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public Guid CategoryGuid { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public BarShortcut ItemShortcut { get; set; }
        public event ItemClickEventHandler ItemClick;

        /// <summary>
        /// Raises ItemClick.
        /// </summary>
        public void PerformClick() { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this)); }
    }

    public class BarButtonItem : BarItem { }

    /// <summary>
    /// Holds the bar items; while its Form is visible and active, a key matching an item's
    /// ItemShortcut fires that item's ItemClick (through an application message filter).
    /// </summary>
    public class BarManager : Component, ISupportInitialize, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
        private Control mForm;

        public BarManager(IContainer container) { container.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public Control Form
        {
            get { return mForm; }
            set
            {
                if (mForm == null && value != null) Application.AddMessageFilter(this);
                mForm = value;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || mForm == null || mForm.IsDisposed || !mForm.Visible) return false;
            Control lTarget = Control.FromChildHandle(m.HWnd);
            if (lTarget == null || lTarget.FindForm() != mForm.FindForm()) return false;
            Keys lKey = (Keys)((int)m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys;
            foreach (BarItem lItem in Items)
            {
                if (lItem.ItemShortcut != null && lItem.ItemShortcut.Key == lKey && lItem.Enabled)
                {
                    lItem.PerformClick();
                    return true;
                } //if
            } //foreach
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (mForm != null) Application.RemoveMessageFilter(this);
            mForm = null;
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
