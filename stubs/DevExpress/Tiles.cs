// Stand-in for the DevExpress.XtraEditors tile control: TileControl is a flow panel, each TileItem
// a button showing its text and element lines, TileGroup an ordered list of items.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum TileItemSize { Default, Small, Wide, Large }

    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs() { }
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; set; }
    }

    /// <summary>
    /// A line of text on a tile.
    /// </summary>
    public class TileItemElement
    {
        private string mText = "";
        internal TileItem mOwner;

        public string Text { get { return mText; } set { mText = value ?? ""; if (mOwner != null) mOwner.UpdateText(); } }
    }

    public class TileItemElementCollection : Collection<TileItemElement>
    {
        private readonly TileItem mOwner;

        public TileItemElementCollection(TileItem pOwner) { mOwner = pOwner; }

        protected override void InsertItem(int index, TileItemElement item)
        {
            item.mOwner = mOwner;
            base.InsertItem(index, item);
            mOwner.UpdateText();
        }
    }

    /// <summary>
    /// A tile: a button showing one line per element; a click raises ItemClick.
    /// </summary>
    public class TileItem : Button
    {
        private TileItemSize mItemSize;
        internal TileControl mControl;

        public TileItem()
        {
            Elements = new TileItemElementCollection(this);
            Margin = new Padding(4);
            TextAlign = ContentAlignment.TopLeft;
        }

        public TileItemElementCollection Elements { get; private set; }
        public int Id { get; set; }
        public event TileItemClickEventHandler ItemClick;

        public TileItemSize ItemSize { get { return mItemSize; } set { mItemSize = value; UpdateSize(); } }

        /// <summary>
        /// The text of the first element (added when there is none).
        /// </summary>
        public new string Text
        {
            get { return Elements.Count > 0 ? Elements[0].Text : ""; }
            set { if (Elements.Count == 0) Elements.Add(new TileItemElement { Text = value }); else Elements[0].Text = value; }
        }

        /// <summary>
        /// The button shows one line per element.
        /// </summary>
        internal void UpdateText()
        {
            base.Text = string.Join(Environment.NewLine, Elements.Select(x => x.Text));
        }

        internal void UpdateSize()
        {
            int s = mControl == null ? 120 : mControl.ItemSize;
            int w = mItemSize == TileItemSize.Small ? s / 2 : mItemSize == TileItemSize.Wide || mItemSize == TileItemSize.Large ? s * 2 + 8 : s;
            int h = mItemSize == TileItemSize.Small ? s / 2 : mItemSize == TileItemSize.Large ? s * 2 + 8 : s;
            Size = new Size(w, h);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ItemClick != null) ItemClick(this, new TileItemEventArgs(this));
        }
    }

    public class TileItemCollection : Collection<TileItem>
    {
        private readonly TileGroup mOwner;

        public TileItemCollection(TileGroup pOwner) { mOwner = pOwner; }

        protected override void InsertItem(int index, TileItem item) { base.InsertItem(index, item); mOwner.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); mOwner.Changed(); }
        protected override void ClearItems() { base.ClearItems(); mOwner.Changed(); }
    }

    public class TileGroup : Component
    {
        internal TileControl mControl;

        public TileGroup() { Items = new TileItemCollection(this); }

        public TileItemCollection Items { get; private set; }
        public string Name { get; set; }
        public string Text { get; set; }

        internal void Changed() { if (mControl != null) mControl.LayoutTiles(); }
    }

    public class TileGroupCollection : Collection<TileGroup>
    {
        private readonly TileControl mOwner;

        public TileGroupCollection(TileControl pOwner) { mOwner = pOwner; }

        /// <summary>
        /// Only insertion lays the tiles out again. Removing or clearing groups calls no
        /// LayoutTiles, so a removed group's tiles stay shown until the next layout. DevExpress
        /// updates the control when its groups change.
        /// </summary>
        protected override void InsertItem(int index, TileGroup item) { item.mControl = mOwner; base.InsertItem(index, item); mOwner.LayoutTiles(); }
    }

    /// <summary>
    /// Flow panel holding the tiles of its groups in order (rows when Orientation is Vertical,
    /// columns otherwise).
    /// </summary>
    public class TileControl : FlowLayoutPanel
    {
        private int mItemSize = 120;
        private Orientation mOrientation = Orientation.Horizontal;

        public TileControl()
        {
            Groups = new TileGroupCollection(this);
            AppearanceItem = new TileItemAppearances();
            AppearanceItem.Normal.Changed += delegate { LayoutTiles(); };
            AutoScroll = true;
            FlowDirection = FlowDirection.TopDown;
        }

        public TileGroupCollection Groups { get; private set; }
        public TileItemAppearances AppearanceItem { get; private set; }
        /// <summary>
        /// ColumnCount and RowCount are only stored here. LayoutTiles never reads them and just
        /// lets the flow panel wrap tiles at its edge, whereas the DevExpress tile control uses
        /// them to limit its rows or columns of tiles.
        /// </summary>
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public int MaxId { get; set; }
        public Size DragSize { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }

        public int ItemSize { get { return mItemSize; } set { mItemSize = value; LayoutTiles(); } }

        public Orientation Orientation
        {
            get { return mOrientation; }
            set { mOrientation = value; FlowDirection = value == Orientation.Vertical ? FlowDirection.LeftToRight : FlowDirection.TopDown; }
        }

        internal void LayoutTiles()
        {
            SuspendLayout();
            Controls.Clear();
            foreach (TileGroup lGroup in Groups)
            {
                foreach (TileItem lItem in lGroup.Items)
                {
                    lItem.mControl = this;
                    lItem.UpdateSize();
                    AppearanceItem.Normal.ApplyTo(lItem);
                    Controls.Add(lItem);
                } //foreach
            } //foreach
            ResumeLayout();
        }
    }

    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }
}
