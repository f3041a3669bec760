// Stand-in for DevExpress.XtraReports.UI (reports, bands, labels, lines, group fields, bindings,
// ReportPrintTool). Printing or previewing writes the report as plain text, band by band (report
// header, page header, group headers, a detail band per row of the DataSource with its bound values,
// group footers, report footer, page footer), into the spool folder "printed" beside the program,
// one file per print, and names the file in the trace and on the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }
    public enum XRColumnSortOrder { None, Ascending, Descending }

    /// <summary>
    /// The library's StylePriority carries further flags, such as UseBackColor, UseForeColor,
    /// UseBorders and UsePadding; only these two exist here, both starting as true, and the text
    /// rendering never reads them.
    /// </summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    /// <summary>
    /// A binding of a control property to a field of a data source.
    /// </summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, "") { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString ?? "";
        }
        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public XRBinding this[string propertyName] { get { return this.FirstOrDefault(b => b.PropertyName == propertyName); } }
        public void Add(string propertyName, object dataSource, string dataMember) { Add(new XRBinding(propertyName, dataSource, dataMember)); }
        public void Add(string propertyName, object dataSource, string dataMember, string formatString) { Add(new XRBinding(propertyName, dataSource, dataMember, formatString)); }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        public void AddRange(XRControl[] controls) { foreach (XRControl c in controls) Add(c); }
    }

    /// <summary>
    /// A report element placed at LocationFloat with SizeF (report units).
    /// </summary>
    public class XRControl : Component
    {
        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public Font Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public XRControlCollection Controls { get; } = new XRControlCollection();
        public bool Visible { get; set; } = true;
        public float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }

        /// <summary>
        /// The text printed for the current row: the bound field (formatted), its summary over the
        /// rows in scope (the group's rows, or all rows), or Text.
        /// </summary>
        internal virtual string GetPrintText(object pRow, IList<object> pScope)
        {
            XRBinding lBinding = DataBindings["Text"];
            XRSummary lSummary = (this as XRLabel) == null ? null : ((XRLabel)this).Summary;
            if (lBinding == null) return Text ?? "";
            bool lBound = lBinding.DataSource == null || cFieldAccess.GetList(lBinding.DataSource) != null;
            object lValue;
            string lFormat = lBinding.FormatString;
            if (lSummary != null && lSummary.Running != SummaryRunning.None && lBound)
            {
                List<object> lValues = pScope.Select(r => cFieldAccess.GetValue(r, lBinding.DataMember)).Where(v => v != null).ToList();
                if (lSummary.FormatString != "") lFormat = lSummary.FormatString;
                if (lSummary.Func == SummaryFunc.Count) lValue = lValues.Count;
                else if (lValues.Count == 0) lValue = null;
                else
                {
                    List<decimal> lNumbers = lValues.Select(v => Convert.ToDecimal(v)).ToList();
                    lValue = lSummary.Func == SummaryFunc.Avg ? lNumbers.Average() : lSummary.Func == SummaryFunc.Min ? lNumbers.Min()
                        : lSummary.Func == SummaryFunc.Max ? lNumbers.Max() : lNumbers.Sum();
                } //if
            }
            else lValue = cFieldAccess.GetValue(lBound ? pRow : lBinding.DataSource, lBinding.DataMember);
            if (lValue == null) return "";
            if (lFormat.Contains("{0")) return string.Format(lFormat, lValue);
            IFormattable lFormattable = lValue as IFormattable;
            return lFormattable != null && lFormat != "" ? lFormattable.ToString(lFormat, null) : lValue.ToString();
        }
    }

    /// <summary>
    /// Only None and Group exist here, while the library's SummaryRunning also has Report and Page,
    /// so a total over the whole report or over a page cannot be requested through this stub.
    /// </summary>
    public enum SummaryRunning { None, Group }
    /// <summary>
    /// The library's SummaryFunc offers many more functions, among them Median, variance, standard
    /// deviation, running sum, percentage and distinct counts; this stub knows only these five, and
    /// the label text falls back to a plain sum for any value it does not check.
    /// </summary>
    public enum SummaryFunc { Sum, Count, Avg, Min, Max }

    /// <summary>
    /// A total of a label's bound field over its group or the report.
    /// </summary>
    public class XRSummary
    {
        public SummaryRunning Running { get; set; }
        public SummaryFunc Func { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; }
    }

    public class XRLine : XRControl
    {
        internal override string GetPrintText(object pRow, IList<object> pScope) { return "\u0001"; }
    }

    public class Band : XRControl
    {
        public Band() { Text = ""; }
        public int Level { get; set; } = -1;
    }

    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class GroupFooterBand : Band { }

    public class GroupField
    {
        public GroupField() { FieldName = ""; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }

    public class GroupFieldCollection : Collection<GroupField>
    {
    }

    public class GroupHeaderBand : Band
    {
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
    }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands) { foreach (Band b in bands) Add(b); }
    }

    /// <summary>
    /// A report: its bands, page settings and DataSource; Print/Show* write it to the spool folder.
    /// </summary>
    public class XtraReport : Band, ISupportInitialize
    {
        public BandCollection Bands { get; } = new BandCollection();
        public object DataSource { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageHeight { get; set; } = 1100;
        public int PageWidth { get; set; } = 850;
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public ReportUnit ReportUnit { get; set; }
        public string Version { get; set; }
        public string DisplayName { get; set; } = "";
        public string PrinterName { get; set; } = "";
        public bool ShowPrintMarginsWarning { get; set; } = true;
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();

        public void BeginInit() { }
        public void EndInit() { }

        public void Print(string printerName) { Spool("Print to " + printerName); }
        /// <summary>
        /// No preview window opens and nothing waits for the user: ShowPreview and
        /// ShowRibbonPreviewDialog both return as soon as the same text file is written, whereas
        /// the library shows a preview form, the dialog variant modally.
        /// </summary>
        public void ShowPreview() { Spool("Preview"); }
        public void ShowRibbonPreviewDialog() { Spool("Preview"); }

        #region - Text rendering -

        /// <summary>
        /// Writes the report as text into the spool folder and returns the file's path.
        /// </summary>
        internal string Spool(string pHow)
        {
            string lFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            Directory.CreateDirectory(lFolder);
            string lBase = Path.Combine(lFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + GetType().Name);
            string lPath = lBase + ".txt";
            for (int i = 2; File.Exists(lPath); i++) lPath = lBase + "-" + i + ".txt";

            StringBuilder lText = new StringBuilder();
            lText.AppendLine(string.Format("[{0}{1}] {2}", GetType().Name, DisplayName != "" ? " " + DisplayName : "", pHow));
            foreach (string lLine in Render()) lText.AppendLine(lLine);
            File.WriteAllText(lPath, lText.ToString());

            string lMessage = string.Format("Report {0} ({1}) written to {2}", GetType().Name, pHow, lPath);
            System.Diagnostics.Trace.WriteLine(lMessage);
            Console.WriteLine(lMessage);
            return lPath;
        }

        /// <summary>
        /// The report's lines: headers, groups and detail rows over the DataSource, footers.
        /// </summary>
        internal List<string> Render()
        {
            List<string> lOut = new List<string>();
            IList lList = cFieldAccess.GetList(DataSource);
            List<object> lRows = lList == null ? new List<object> { null } : lList.Cast<object>().ToList();
            object lFirst = lRows.Count > 0 ? lRows[0] : null;

            // Group bands, outermost first (Level 0 is next to the detail band).
            List<GroupHeaderBand> lHeaders = Bands.OfType<GroupHeaderBand>().ToList();
            List<GroupHeaderBand> lGroups = lHeaders.OrderByDescending(g => g.Level >= 0 ? g.Level : lHeaders.IndexOf(g)).ToList();
            List<GroupFooterBand> lFooters = Bands.OfType<GroupFooterBand>().ToList();
            Func<int, GroupFooterBand> lFooterOf = delegate (int k)
            {
                GroupHeaderBand h = lGroups[k];
                int lLevel = h.Level >= 0 ? h.Level : lHeaders.IndexOf(h);
                return lFooters.FirstOrDefault(f => (f.Level >= 0 ? f.Level : lFooters.IndexOf(f)) == lLevel);
            };

            if (lList != null && lGroups.Count > 0)
            {
                IOrderedEnumerable<object> lSorted = null;
                foreach (GroupField f in lGroups.SelectMany(g => g.GroupFields).Where(f => f.FieldName != "" && f.SortOrder != XRColumnSortOrder.None))
                {
                    GroupField lField = f;
                    Func<object, object> lKey = r => cFieldAccess.GetValue(r, lField.FieldName);
                    bool lDesc = f.SortOrder == XRColumnSortOrder.Descending;
                    lSorted = lSorted == null ? (lDesc ? lRows.OrderByDescending(lKey, Comparer<object>.Default) : lRows.OrderBy(lKey, Comparer<object>.Default))
                        : (lDesc ? lSorted.ThenByDescending(lKey, Comparer<object>.Default) : lSorted.ThenBy(lKey, Comparer<object>.Default));
                } //foreach
                if (lSorted != null) lRows = lSorted.ToList();
            } //if

            RenderBands<ReportHeaderBand>(lOut, lFirst, lRows);
            RenderBands<PageHeaderBand>(lOut, lFirst, lRows);

            List<string[]> lKeys = lRows.Select(r => lGroups.Select(g => string.Join("|", g.GroupFields.Select(f => Convert.ToString(cFieldAccess.GetValue(r, f.FieldName))))).ToArray()).ToList();
            // The rows of row i's group at level k (same keys down to k).
            Func<int, int, List<object>> lGroupRows = delegate (int i, int k)
            {
                Func<int, bool> lSame = j => Enumerable.Range(0, k + 1).All(x => lKeys[j][x] == lKeys[i][x]);
                int lFrom = i, lTo = i;
                while (lFrom > 0 && lSame(lFrom - 1)) lFrom--;
                while (lTo < lRows.Count - 1 && lSame(lTo + 1)) lTo++;
                return lRows.GetRange(lFrom, lTo - lFrom + 1);
            };
            for (int i = 0; i < lRows.Count; i++)
            {
                int lChanged = 0;
                if (i > 0)
                {
                    while (lChanged < lGroups.Count && lKeys[i][lChanged] == lKeys[i - 1][lChanged]) lChanged++;
                    for (int k = lGroups.Count - 1; k >= lChanged; k--) RenderBand(lOut, lFooterOf(k), lRows[i - 1], lGroupRows(i - 1, k));
                } //if
                for (int k = lChanged; k < lGroups.Count; k++) RenderBand(lOut, lGroups[k], lRows[i], lGroupRows(i, k));
                RenderBands<DetailBand>(lOut, lRows[i], lRows);
            } //for
            for (int k = lGroups.Count - 1; k >= 0 && lRows.Count > 0; k--) RenderBand(lOut, lFooterOf(k), lRows[lRows.Count - 1], lGroupRows(lRows.Count - 1, k));

            object lLast = lRows.Count > 0 ? lRows[lRows.Count - 1] : null;
            RenderBands<ReportFooterBand>(lOut, lLast, lRows);
            RenderBands<PageFooterBand>(lOut, lLast, lRows);
            return lOut;
        }

        private void RenderBands<T>(List<string> pOut, object pRow, List<object> pScope) where T : Band
        {
            foreach (T lBand in Bands.OfType<T>()) RenderBand(pOut, lBand, pRow, pScope);
        }

        private float CharWidth
        {
            get { return ReportUnit == ReportUnit.TenthsOfAMillimeter ? 17.78F : ReportUnit == ReportUnit.Pixels ? 6.72F : 7F; }
        }

        /// <summary>
        /// Lays a band's visible controls out as text lines: controls at about the same height share
        /// a line, each placed at its column and aligned in its width; a line control prints dashes.
        /// </summary>
        private void RenderBand(List<string> pOut, Band pBand, object pRow, List<object> pScope)
        {
            if (pBand == null || !pBand.Visible) return;
            float w = CharWidth;
            List<XRControl> lControls = pBand.Controls.Where(c => c.Visible).OrderBy(c => c.LocationFloat.Y).ThenBy(c => c.LocationFloat.X).ToList();
            while (lControls.Count > 0)
            {
                XRControl lTop = lControls[0];
                float lLimit = lTop.LocationFloat.Y + Math.Max(1F, Math.Min(lTop.SizeF.Height, 15F) / 2F);
                List<XRControl> lLine = lControls.Where(c => c.LocationFloat.Y < lLimit).OrderBy(c => c.LocationFloat.X).ToList();
                lControls.RemoveAll(c => lLine.Contains(c));

                List<string[]> lTexts = lLine.Select(c => c.GetPrintText(pRow, pScope).Replace("\r\n", "\n").Split('\n')).ToList();
                int lHeight = lTexts.Max(t => t.Length);
                for (int i = 0; i < lHeight; i++)
                {
                    StringBuilder lBuffer = new StringBuilder();
                    for (int j = 0; j < lLine.Count; j++)
                    {
                        XRControl c = lLine[j];
                        int lCol = (int)Math.Round(c.LocationFloat.X / w);
                        int lWidth = Math.Max(1, (int)Math.Round(c.SizeF.Width / w));
                        string lText = i < lTexts[j].Length ? lTexts[j][i] : "";
                        if (lText == "\u0001") lText = i == 0 ? new string('-', lWidth) : "";
                        if (lText == "") continue;
                        string lAlign = c.TextAlignment.ToString();
                        int lStart = lAlign.EndsWith("Right") ? lCol + lWidth - lText.Length
                            : lAlign.EndsWith("Center") ? lCol + (lWidth - lText.Length) / 2 : lCol;
                        int lUsed = lBuffer.ToString().TrimEnd().Length;
                        lStart = Math.Max(lStart, lUsed == 0 ? 0 : lUsed + 1);
                        if (lBuffer.Length < lStart) lBuffer.Append(' ', lStart - lBuffer.Length);
                        lBuffer.Length = lStart;
                        lBuffer.Append(lText);
                    } //for
                    pOut.Add(lBuffer.ToString().TrimEnd());
                } //for
            } //while
        }

        #endregion
    }

    /// <summary>
    /// Prints or previews a report (both write it to the spool folder).
    /// </summary>
    public class ReportPrintTool : IDisposable
    {
        private readonly XtraReport mReport;

        public ReportPrintTool(XtraReport report) { mReport = report; }

        public void Print() { mReport.Spool("Print" + (mReport.PrinterName != "" ? " to " + mReport.PrinterName : "")); }
        public void Print(string printerName) { mReport.Spool("Print to " + printerName); }
        public void ShowRibbonPreview() { mReport.Spool("Preview"); }
        public void ShowRibbonPreviewDialog() { mReport.Spool("Preview"); }
        /// <summary>
        /// Dispose does nothing here; the library's print tool releases the preview form and
        /// printing resources it created.
        /// </summary>
        public void Dispose() { }
    }
}
