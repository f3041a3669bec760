// Stand-in for DevExpress.Utils, DevExpress.Data and DevExpress.XtraPrinting: the enums and small
// value types the designers set (alignment, word wrap, format info, appearance objects, PointFloat,
// PaddingInfo, TextAlignment), kept and applied by the controls of this stand-in.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Wrap, NoWrap }
    public enum FormatType { None, DateTime }

    /// <summary>
    /// Display format of a column or editor: FormatString applied through String.Format.
    /// </summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    /// <summary>
    /// A point in report units.
    /// </summary>
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>
    /// The Use* flags of an appearance (stored; a set value is always applied).
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// Text alignment and wrapping of an appearance.
    /// </summary>
    public class TextOptions
    {
        private readonly AppearanceObject mOwner;
        private HorzAlignment mHAlignment;
        private VertAlignment mVAlignment;
        private WordWrap mWordWrap;

        public TextOptions(AppearanceObject pOwner) { mOwner = pOwner; }

        public HorzAlignment HAlignment { get { return mHAlignment; } set { mHAlignment = value; mOwner.OnChanged(); } }
        public VertAlignment VAlignment { get { return mVAlignment; } set { mVAlignment = value; mOwner.OnChanged(); } }
        public WordWrap WordWrap { get { return mWordWrap; } set { mWordWrap = value; mOwner.OnChanged(); } }
    }

    /// <summary>
    /// Font, colours and text options of a control part; Changed lets the owner control apply them.
    /// </summary>
    public class AppearanceObject
    {
        private Font mFont;
        private Color mForeColor = Color.Empty, mBackColor = Color.Empty;

        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(this); }

        public event EventHandler Changed;
        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public Font Font { get { return mFont; } set { mFont = value; OnChanged(); } }
        public Color ForeColor { get { return mForeColor; } set { mForeColor = value; OnChanged(); } }
        public Color BackColor { get { return mBackColor; } set { mBackColor = value; OnChanged(); } }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        /// <summary>
        /// Applies the set font and colours to a control.
        /// </summary>
        public void ApplyTo(Control pControl)
        {
            if (mFont != null) pControl.Font = mFont;
            if (!mForeColor.IsEmpty) pControl.ForeColor = mForeColor;
            if (!mBackColor.IsEmpty) pControl.BackColor = mBackColor;
        }

        /// <summary>
        /// The content alignment for the set text options (top left by default).
        /// </summary>
        public ContentAlignment ContentAlignment
        {
            get
            {
                int h = TextOptions.HAlignment == HorzAlignment.Center ? 1 : TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
                int v = TextOptions.VAlignment == VertAlignment.Center ? 1 : TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 0;
                return (ContentAlignment)(1 << (v * 4 + h));
            }
        }

        /// <summary>
        /// The horizontal alignment for a text box.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                if (TextOptions.HAlignment == HorzAlignment.Center) return HorizontalAlignment.Center;
                return TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Descending }
}

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment
    {
        TopLeft = 1, TopCenter = 2, TopRight = 4, MiddleLeft = 16
    }

    /// <summary>
    /// Padding of a report control, in report units at the given dpi.
    /// </summary>
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) : this()
        {
            Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi;
        }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
    }

    /// <summary>
    /// The print settings of a report (stored only).
    /// </summary>
    public class PrintingSystem
    {
        public bool ShowMarginsWarning { get; set; } = true;
    }
}
