/*
 * Shows one grid row per received line from the given details and lets the user change how many
 * labels each row prints, then prints them as a report. The rows in mLabels are built once in the
 * constructor and bound to the grid, so edits in the LabelCount column change those same objects.
 * On Print, cLabelData.CreateLabels expands the rows into one label record each, BuildReport lays
 * them out on a page the size of the chosen label, and the report goes to the chosen printer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.Labels
{
    /// <summary>
    /// Prints shelf labels for received lines: one line per item received, with one label per unit
    /// (the count can be changed), on the chosen label size and printer.
    /// </summary>
    public class xLabelMulti : XtraForm
    {
        /// <summary>
        /// The grid edits these rows in place, and buttonPrint_Click reads them back, so a changed
        /// LabelCount reaches CreateLabels without any copying.
        /// </summary>
        private List<cLabelPref> mLabels;
        private DevExpress.XtraGrid.GridControl mLabelGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mLabelGV;
        private ComboBoxEdit comboLabelSize;
        private ComboBoxEdit comboPrinter;

        public xLabelMulti(EntityList<ReceivingDetail> pDetails)
        {
            mLabels = cLabelPref.BuildList(pDetails);
            InitializeComponent();
            this.Text = cCompany.CompanyName + " - Print Labels";
            mLabelGC.DataSource = mLabels;
            mLabelGV.RefreshData();
        }

        /// <summary>
        /// Shows the labels of the received lines (lines with a quantity above zero).
        /// </summary>
        public static void ShowForm(EntityList<ReceivingDetail> pDetails)
        {
            xLabelMulti f = new xLabelMulti(pDetails);
            f.ShowDialog();
            f.Dispose();
        }

        #region - Report -

        /// <summary>
        /// A label report for the size: one detail band per label, showing description, barcode
        /// (except the no-barcode sizes), price and size/attribute; the page is the label.
        /// </summary>
        private static XtraReport BuildReport(List<cLabelData> pLabels, string pLabelSize)
        {
            // The size text must hold a width and length such as "2.25W x 1.25L", which gives 225
            // by 125 after the multiplication by 100. Text without that pattern leaves the groups
            // empty, and float.Parse throws.
            Match lMatch = Regex.Match(pLabelSize, @"([\d.]+)W x ([\d.]+)L");
            // InvariantCulture makes "." the decimal point whatever the machine's regional
            // settings are.
            float lWidth = float.Parse(lMatch.Groups[1].Value, CultureInfo.InvariantCulture) * 100F;
            float lHeight = float.Parse(lMatch.Groups[2].Value, CultureInfo.InvariantCulture) * 100F;

            XtraReport lReport = new XtraReport();
            lReport.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            lReport.PageWidth = (int)lWidth;
            lReport.PageHeight = (int)lHeight;
            lReport.DataSource = pLabels;

            DetailBand lDetail = new DetailBand();
            lDetail.HeightF = lHeight;
            List<string> lFields = new List<string> { "Description1", "Barcode", "Price", "Size" };
            if (pLabelSize.Contains("no Barcode")) lFields.Remove("Barcode");
            // The label height is split evenly between the printed fields. For example, a height
            // of 125 gives four lines of 31.25, or three lines of about 41.67 when the barcode
            // line is removed.
            float lLine = lHeight / lFields.Count;
            for (int i = 0; i < lFields.Count; i++)
            {
                XRLabel lLabel = new XRLabel();
                lLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, i * lLine);
                lLabel.SizeF = new System.Drawing.SizeF(lWidth, lLine);
                // Each label binds to one property of the data source, so the detail band repeats
                // once for each cLabelData in the list.
                lLabel.DataBindings.Add("Text", pLabels, lFields[i]);
                lDetail.Controls.Add(lLabel);
            } //for
            lReport.Bands.Add(lDetail);

            return lReport;
        }

        #endregion

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            List<cLabelData> lLabels = cLabelData.CreateLabels(mLabels);
            // An empty list leaves the form open, so the counts can be changed and Print tried
            // again.
            if (lLabels.Count == 0)
            {
                XtraMessageBox.Show("No labels to print.");
                return;
            } //if

            XtraReport lReport = BuildReport(lLabels, cConvert.ToString(comboLabelSize.EditValue));
            ReportPrintTool lTool = new ReportPrintTool(lReport);
            string lPrinter = cConvert.ToString(comboPrinter.EditValue);
            // An empty printer choice sends the job to the default printer.
            if (lPrinter != "") lTool.Print(lPrinter);
            else lTool.Print();
            Close();
        }

        /// <summary>
        /// Both combos disable typing, so BuildReport only receives sizes from cLabelSize.getList.
        /// If listing the printers fails, the printer combo stays empty and printing falls back to
        /// the default printer.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLabelGC = new DevExpress.XtraGrid.GridControl();
            this.mLabelGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGV)).BeginInit();
            this.SuspendLayout();

            this.mLabelGC.Location = new System.Drawing.Point(12, 12);
            this.mLabelGC.Size = new System.Drawing.Size(560, 300);
            this.mLabelGC.MainView = this.mLabelGV;
            this.mLabelGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.mLabelGV });
            this.mLabelGV.GridControl = this.mLabelGC;
            this.mLabelGV.OptionsView.ShowGroupPanel = false;
            string[] lFields = new string[] { "Barcode", "Description", "Quantity", "LabelCount" };
            for (int i = 0; i < lFields.Length; i++)
            {
                GridColumn lColumn = new GridColumn();
                lColumn.FieldName = lFields[i];
                // Only the number of labels can be changed.
                lColumn.OptionsColumn.AllowEdit = lFields[i] == "LabelCount";
                lColumn.Visible = true;
                lColumn.VisibleIndex = i;
                this.mLabelGV.Columns.Add(lColumn);
            } //for

            LabelControl lSizeLabel = new LabelControl();
            lSizeLabel.Location = new System.Drawing.Point(12, 327);
            lSizeLabel.Text = "Label Size";
            this.comboLabelSize = new ComboBoxEdit();
            this.comboLabelSize.Location = new System.Drawing.Point(90, 324);
            this.comboLabelSize.Size = new System.Drawing.Size(200, 20);
            this.comboLabelSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboLabelSize.Properties.Items.AddRange(cLabelSize.getList.ToArray());
            this.comboLabelSize.SelectedIndex = 0;

            LabelControl lPrinterLabel = new LabelControl();
            lPrinterLabel.Location = new System.Drawing.Point(12, 355);
            lPrinterLabel.Text = "Printer";
            this.comboPrinter = new ComboBoxEdit();
            this.comboPrinter.Location = new System.Drawing.Point(90, 352);
            this.comboPrinter.Size = new System.Drawing.Size(200, 20);
            this.comboPrinter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            try
            {
                foreach (string lName in cPrinter.InstalledPrinters) this.comboPrinter.Properties.Items.Add(lName);
            }
            catch { }

            SimpleButton lPrint = new SimpleButton();
            lPrint.Location = new System.Drawing.Point(410, 350);
            lPrint.Size = new System.Drawing.Size(75, 25);
            lPrint.Text = "Print";
            lPrint.Click += new EventHandler(this.buttonPrint_Click);
            SimpleButton lClose = new SimpleButton();
            lClose.Location = new System.Drawing.Point(497, 350);
            lClose.Size = new System.Drawing.Size(75, 25);
            lClose.Text = "Close";
            lClose.Click += delegate (object sender, EventArgs e) { Close(); };

            this.Controls.AddRange(new Control[] { this.mLabelGC, lSizeLabel, this.comboLabelSize, lPrinterLabel, this.comboPrinter, lPrint, lClose });
            this.CancelButton = lClose;
            this.ClientSize = new System.Drawing.Size(584, 387);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGV)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
