/*
 * Runs five reports from tiles on a DevExpress tile panel, each in its own BackgroundWorker. Every
 * report follows the same two-click cycle. The first click starts a worker and a progress timer.
 * The completion handler stores the result and marks the tile "Complete". The next click prints
 * the stored data and clears the worker, so a further click starts a fresh run. Progress and
 * status text go in the third element of each tile, which the designer code creates blank.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Reports
{
    public class xReportUC : DevExpress.XtraEditors.XtraUserControl
    {
        #region My Variables
        /// <summary>
        /// Worker for the Employee Top Sales run. Null means the next tile click starts a new run.
        /// Non-null means a run was started, so the next click prints its result and resets this to
        /// null. The other four report regions use their workers the same way.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgEmpTopSales;
        /// <summary>
        /// Result of the last successful run, or null after a failed run or a run that returned
        /// null. A print click uses whatever is stored here.
        /// </summary>
        private cEmpTopSalesResult EmpTopSalesData;
        /// <summary>
        /// Polls the report's static progress while the worker runs. It is started just before
        /// RunWorkerAsync and stopped in the completion handler.
        /// </summary>
        private Timer timerEmpTopSales;

        private System.ComponentModel.BackgroundWorker bgInvOnHand;
        private cInvOnHandResult InvOnHandData;
        private Timer timerInvOnHand;

        private System.ComponentModel.BackgroundWorker bgSalesByCatg;
        private cSalesByCatgResult salesByCatgData;
        private Timer timerSalesByCatg;

        private System.ComponentModel.BackgroundWorker bgSalesByDept;
        private cSalesByDeptResult salesByDeptData;
        private Timer timerSalesByDept;

        private System.ComponentModel.BackgroundWorker bgSalesByItem;
        private cSalesByItemResult salesByItemData;
        private Timer timerSalesByItem;

        /// <summary>
        /// Report layouts built once with the control and reused for every print. Each report
        /// except Employee Top Sales also has a Letter variant, chosen by
        /// PrintingSettings.ReportLayout.
        /// </summary>
        private xrEmpTopSales xrEmpTopSales = new xrEmpTopSales();
        private xrInvOnHand xrInvOnHand = new xrInvOnHand();
        private xrInvOnHandLetter xrInvOnHandLetter = new xrInvOnHandLetter();
        private xrSalesByCatg xrSalesByCatg = new xrSalesByCatg();
        private xrSalesByCatgLetter xrSalesByCatgLetter = new xrSalesByCatgLetter();
        private xrSalesByDept xrSalesByDept = new xrSalesByDept();
        private xrSalesByDeptLetter xrSalesByDeptLetter = new xrSalesByDeptLetter();
        private xrSalesByItem xrSalesByItem = new xrSalesByItem();
        private xrSalesByItemLetter xrSalesByItemLetter = new xrSalesByItemLetter();
        #endregion

        /// <summary>
        /// Designer-built tiles. On each report tile, Elements[2] is the status line that the
        /// handlers below write to.
        /// </summary>
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tileClose;
        private DevExpress.XtraEditors.TileItem tileSalesByItem;
        private DevExpress.XtraEditors.TileItem tileSalesByCatg;
        private DevExpress.XtraEditors.TileItem tileSalesByDept;
        private DevExpress.XtraEditors.TileItem tileInvOnHand;
        private DevExpress.XtraEditors.TileItem tileEmpTopSales;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The timers are created here, not in the designer code, and start only when a report
        /// begins. No Interval is set, so the WinForms default of 100 ms applies.
        /// </summary>
        public xReportUC()
        {
            InitializeComponent();
            this.timerEmpTopSales = new System.Windows.Forms.Timer();
            this.timerEmpTopSales.Tick += new System.EventHandler(this.TimerEmpTopSales_Tick);
            this.timerInvOnHand = new System.Windows.Forms.Timer();
            this.timerInvOnHand.Tick += new System.EventHandler(this.TimerInvOnHand_Tick);
            this.timerSalesByCatg = new System.Windows.Forms.Timer();
            this.timerSalesByCatg.Tick += new System.EventHandler(this.TimerSalesByCatg_Tick);
            this.timerSalesByDept = new System.Windows.Forms.Timer();
            this.timerSalesByDept.Tick += new System.EventHandler(this.TimerSalesByDept_Tick);
            this.timerSalesByItem = new System.Windows.Forms.Timer();
            this.timerSalesByItem.Tick += new System.EventHandler(this.TimerSalesByItem_Tick);
        }

        /// <summary>
        /// Has no body; xReportTab.LoadForm forwards here.
        /// </summary>
        public void LoadForm()
        {
        }

        /// <summary>
        /// Only sets the static Form1.reportListClose flag; this control does not close or remove
        /// itself.
        /// </summary>
        private void tileClose_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            Form1.reportListClose = true;
        }

        #region Employee Top Sales
        /// <summary>
        /// Toggles between starting a run and printing its result. On the first click bg is null,
        /// so a worker is created, its handlers are wired, the timer is started and the report runs
        /// off the UI thread. On the next click bg is set, so the status text is cleared, the
        /// stored data is printed and bg is reset.
        /// </summary>
        private void tileEmpTopSales_ItemClick(object sender, TileItemEventArgs e)
        {
            if (this.bgEmpTopSales == null)
            {
                this.bgEmpTopSales = new System.ComponentModel.BackgroundWorker();
                this.bgEmpTopSales.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgEmpTopSales_DoWork);
                this.bgEmpTopSales.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgEmpTopSales_RunWorkerCompleted);
                timerEmpTopSales.Start();
                bgEmpTopSales.RunWorkerAsync();
            }
            else
            {
                // Any exception from setting the status element's text is swallowed, here and in
                // every other handler that writes Elements[2].
                try { this.tileEmpTopSales.Elements[2].Text = ""; } catch { }
                // When the last run failed the data is null, so nothing is printed and no message
                // is shown; the click only resets the worker.
                if (this.EmpTopSalesData != null)
                {
                    // A result with zero rows shows "No data for report", and nothing is printed.
                    if (EmpTopSalesData.reportData.Count > 0)
                    {
                        if (Settings.PrintingSettings.Default.ReportLayout == "Letter")
                            this.xrEmpTopSales.PrintReport(this.EmpTopSalesData);
                        else this.xrEmpTopSales.PrintReport(this.EmpTopSalesData);
                    }
                    else
                        XtraMessageBox.Show("No data for report");
                }
                // Resetting here makes the next click start a new run instead of printing again.
                this.bgEmpTopSales = null;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It disables the tile until the completion handler re-enables
        /// it. The report gets its own PersistenceManager, constructed from Form1.mPersMgr.
        /// </summary>
        private void BgEmpTopSales_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.tileEmpTopSales.Enabled = false;
            // Whatever RunReport returns becomes e.Result. An exception thrown here reaches the
            // completion handler as e.Error instead.
            e.Result = cEmpTopSales.RunReport(new IdeaBlade.Persistence.PersistenceManager(Form1.mPersMgr));
        }

        private void BgEmpTopSales_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.timerEmpTopSales.Stop();
            // A failed run stores null without reading e.Result, because reading Result when Error
            // is set rethrows the error.
            this.EmpTopSalesData = e.Error == null ? (cEmpTopSalesResult)e.Result : null;
            // On failure or a null result, the click handler is called directly. Since bg is still
            // set, it takes the print branch, finds null data, clears the status text and resets
            // bg. This leaves the tile ready for a fresh run. The other four reports recover the
            // same way.
            if (this.EmpTopSalesData == null) { tileEmpTopSales_ItemClick(new object(), new TileItemEventArgs()); }
            else
            { try { this.tileEmpTopSales.Elements[2].Text = "Complete"; } catch { } }
            // Re-enabled on both success and failure.
            this.tileEmpTopSales.Enabled = true;
        }

        /// <summary>
        /// Writes progressString, then getProgressUnit, then a percent sign. For example, a
        /// progressString of "Loading " and a unit of 40 give "Loading 40%".
        /// </summary>
        private void TimerEmpTopSales_Tick(object sender, System.EventArgs e)
        {
            string configStr = string.Format("{1}{0}%", cEmpTopSales.getProgressUnit, cEmpTopSales.progressString);
            try { this.tileEmpTopSales.Elements[2].Text = configStr; } catch { }
        }
        #endregion

        #region Inventory On Hand
        /// <summary>
        /// Same start-then-print cycle as Employee Top Sales. The print branch picks
        /// xrInvOnHandLetter or xrInvOnHand depending on ReportLayout.
        /// </summary>
        private void tileInvOnHand_ItemClick(object sender, TileItemEventArgs e)
        {
            if (this.bgInvOnHand == null)
            {
                this.bgInvOnHand = new System.ComponentModel.BackgroundWorker();
                this.bgInvOnHand.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgInvOnHand_DoWork);
                this.bgInvOnHand.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgInvOnHand_RunWorkerCompleted);
                timerInvOnHand.Start();
                bgInvOnHand.RunWorkerAsync();
            }
            else
            {
                try { this.tileInvOnHand.Elements[2].Text = ""; } catch { }
                if (this.InvOnHandData != null)
                {
                    if (InvOnHandData.reportData.Count > 0)
                    {
                        // The == comparison is ordinal and case-sensitive. Any value other than
                        // exactly "Letter", including "letter", selects the default layout; the
                        // same holds in the other regions.
                        if (Settings.PrintingSettings.Default.ReportLayout == "Letter")
                            this.xrInvOnHandLetter.PrintReport(InvOnHandData);
                        else this.xrInvOnHand.PrintReport(InvOnHandData);
                    }
                    else
                        XtraMessageBox.Show("No data for report");
                }
                this.bgInvOnHand = null;
            }
        }

        /// <summary>
        /// Same as the Employee Top Sales worker, but calls cInvOnHand.RunReport.
        /// </summary>
        private void BgInvOnHand_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.tileInvOnHand.Enabled = false;
            e.Result = cInvOnHand.RunReport(new IdeaBlade.Persistence.PersistenceManager(Form1.mPersMgr));
        }

        private void BgInvOnHand_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.timerInvOnHand.Stop();
            // A null result, or one with an error, leads to the same reset-by-click recovery as
            // the other reports.
            this.InvOnHandData = e.Error == null ? (cInvOnHandResult)e.Result : null;
            if (this.InvOnHandData == null) { tileInvOnHand_ItemClick(new object(), new TileItemEventArgs()); }
            else
            { try { this.tileInvOnHand.Elements[2].Text = "Complete"; } catch { } }
            this.tileInvOnHand.Enabled = true;
        }

        /// <summary>
        /// Shows cInvOnHand's progress in the same "text, number, %" form.
        /// </summary>
        private void TimerInvOnHand_Tick(object sender, System.EventArgs e)
        {
            String configStr = String.Format("{1}{0}%", cInvOnHand.getProgressUnit, cInvOnHand.progressString);
            try { this.tileInvOnHand.Elements[2].Text = configStr; } catch { }
        }
        #endregion

        #region Sales By Category
        /// <summary>
        /// Same cycle, using cSalesByCatg and the two category layouts.
        /// </summary>
        private void tileSalesByCatg_ItemClick(object sender, TileItemEventArgs e)
        {
            if (this.bgSalesByCatg == null)
            {
                this.bgSalesByCatg = new System.ComponentModel.BackgroundWorker();
                this.bgSalesByCatg.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgSalesByCatg_DoWork);
                this.bgSalesByCatg.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgSalesByCatg_RunWorkerCompleted);
                timerSalesByCatg.Start();
                bgSalesByCatg.RunWorkerAsync();
            }
            else
            {
                try { this.tileSalesByCatg.Elements[2].Text = ""; } catch { }
                if (this.salesByCatgData != null)
                {
                    if (salesByCatgData.reportData.Count > 0)
                    {
                        if (Settings.PrintingSettings.Default.ReportLayout == "Letter")
                            this.xrSalesByCatgLetter.PrintReport(salesByCatgData);
                        else this.xrSalesByCatg.PrintReport(salesByCatgData);
                    }
                    else
                        XtraMessageBox.Show("No data for report");
                }
                bgSalesByCatg = null;
            }
        }

        /// <summary>
        /// Disables the category tile and runs cSalesByCatg.RunReport on its own
        /// PersistenceManager.
        /// </summary>
        private void BgSalesByCatg_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.tileSalesByCatg.Enabled = false;
            e.Result = cSalesByCatg.RunReport(new IdeaBlade.Persistence.PersistenceManager(Form1.mPersMgr));
        }

        private void BgSalesByCatg_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.timerSalesByCatg.Stop();
            // The cast expects RunReport to return a cSalesByCatgResult.
            this.salesByCatgData = e.Error == null ? (cSalesByCatgResult)e.Result : null;
            if (this.salesByCatgData == null) { tileSalesByCatg_ItemClick(new object(), new TileItemEventArgs()); }
            else { try { this.tileSalesByCatg.Elements[2].Text = "Complete"; } catch { } }
            this.tileSalesByCatg.Enabled = true;
        }

        /// <summary>
        /// Shows cSalesByCatg's progress text while the category run is active.
        /// </summary>
        private void TimerSalesByCatg_Tick(object sender, System.EventArgs e)
        {
            String configStr = String.Format("{1}{0}%", cSalesByCatg.getProgressUnit, cSalesByCatg.progressString);
            try { this.tileSalesByCatg.Elements[2].Text = configStr; } catch { }
        }
        #endregion

        #region Sales By Department
        /// <summary>
        /// Same cycle, using cSalesByDept and the two department layouts.
        /// </summary>
        private void tileSalesByDept_ItemClick(object sender, TileItemEventArgs e)
        {
            if (this.bgSalesByDept == null)
            {
                this.bgSalesByDept = new System.ComponentModel.BackgroundWorker();
                this.bgSalesByDept.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgSalesByDept_DoWork);
                this.bgSalesByDept.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgSalesByDept_RunWorkerCompleted);
                timerSalesByDept.Start();
                bgSalesByDept.RunWorkerAsync();
            }
            else
            {
                try { this.tileSalesByDept.Elements[2].Text = ""; } catch { }
                if (this.salesByDeptData != null)
                {
                    if (salesByDeptData.reportData.Count > 0)
                    {
                        if (Settings.PrintingSettings.Default.ReportLayout == "Letter")
                            this.xrSalesByDeptLetter.PrintReport(salesByDeptData);
                        else this.xrSalesByDept.PrintReport(salesByDeptData);
                    }
                    else
                        XtraMessageBox.Show("No data for report");
                }
                bgSalesByDept = null;
            }
        }

        /// <summary>
        /// Disables the department tile and runs cSalesByDept.RunReport on its own
        /// PersistenceManager.
        /// </summary>
        private void BgSalesByDept_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.tileSalesByDept.Enabled = false;
            e.Result = cSalesByDept.RunReport(new IdeaBlade.Persistence.PersistenceManager(Form1.mPersMgr));
        }

        private void BgSalesByDept_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.timerSalesByDept.Stop();
            // The cast expects RunReport to return a cSalesByDeptResult.
            this.salesByDeptData = e.Error == null ? (cSalesByDeptResult)e.Result : null;
            if (this.salesByDeptData == null) { tileSalesByDept_ItemClick(new object(), new TileItemEventArgs()); }
            else { try { this.tileSalesByDept.Elements[2].Text = "Complete"; } catch { } }
            this.tileSalesByDept.Enabled = true;
        }

        /// <summary>
        /// Shows cSalesByDept's progress text while the department run is active.
        /// </summary>
        private void TimerSalesByDept_Tick(object sender, System.EventArgs e)
        {
            String configStr = String.Format("{1}{0}%", cSalesByDept.getProgressUnit, cSalesByDept.progressString);
            try { this.tileSalesByDept.Elements[2].Text = configStr; } catch { }
        }
        #endregion

        #region Sales By Item
        /// <summary>
        /// Same cycle. The print branch differs in passing reportData and dateRange to the report
        /// separately, not the whole result object.
        /// </summary>
        private void tileSalesByItem_ItemClick(object sender, TileItemEventArgs e)
        {
            if (this.bgSalesByItem == null)
            {
                this.bgSalesByItem = new System.ComponentModel.BackgroundWorker();
                this.bgSalesByItem.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgSalesByItem_DoWork);
                this.bgSalesByItem.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgSalesByItem_RunWorkerCompleted);
                timerSalesByItem.Start();
                bgSalesByItem.RunWorkerAsync();
            }
            else
            {
                try { this.tileSalesByItem.Elements[2].Text = ""; } catch { }
                if (this.salesByItemData != null)
                {
                    if (salesByItemData.reportData.Count > 0)
                    {
                        if (Settings.PrintingSettings.Default.ReportLayout == "Letter")
                            this.xrSalesByItemLetter.PrintReport(salesByItemData.reportData, salesByItemData.dateRange);
                        else this.xrSalesByItem.PrintReport(salesByItemData.reportData, salesByItemData.dateRange);
                    }
                    else
                        XtraMessageBox.Show("No data for report");
                }
                bgSalesByItem = null;
            }
        }

        private void BgSalesByItem_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.tileSalesByItem.Enabled = false;
            // Calls RunReportAsync rather than RunReport. Its return value becomes e.Result, which
            // the completion handler casts to cSalesByItemResult.
            e.Result = cSalesByItem.RunReportAsync(new IdeaBlade.Persistence.PersistenceManager(Form1.mPersMgr));
        }

        private void BgSalesByItem_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.timerSalesByItem.Stop();
            // Like the other reports, a failed run leaves salesByItemData null, so the next print
            // click does nothing but reset.
            this.salesByItemData = e.Error == null ? (cSalesByItemResult)e.Result : null;
            if (this.salesByItemData == null) { tileSalesByItem_ItemClick(new object(), new TileItemEventArgs()); }
            else { try { this.tileSalesByItem.Elements[2].Text = "Complete"; } catch { } }
            this.tileSalesByItem.Enabled = true;
        }

        /// <summary>
        /// Shows cSalesByItem's progress text while the item run is active.
        /// </summary>
        private void TimerSalesByItem_Tick(object sender, System.EventArgs e)
        {
            String configStr = String.Format("{1}{0}%", cSalesByItem.getProgressUnit, cSalesByItem.progressString);
            try { this.tileSalesByItem.Elements[2].Text = configStr; } catch { }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer code. It builds one tile group of six wide tiles, shown in the order Close,
        /// Inventory, Employee, Item, Category, Department. Each report tile gets three elements: a
        /// title and two blank ones, the third of which serves as the status line. Tile Ids go up
        /// to 19, under MaxId 20.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement12 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement13 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement14 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement15 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement16 = new DevExpress.XtraEditors.TileItemElement();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileClose = new DevExpress.XtraEditors.TileItem();
            this.tileInvOnHand = new DevExpress.XtraEditors.TileItem();
            this.tileSalesByItem = new DevExpress.XtraEditors.TileItem();
            this.tileSalesByCatg = new DevExpress.XtraEditors.TileItem();
            this.tileSalesByDept = new DevExpress.XtraEditors.TileItem();
            this.tileEmpTopSales = new DevExpress.XtraEditors.TileItem();
            this.SuspendLayout();
            // 
            // tileControl1
            // 
            this.tileControl1.AppearanceItem.Normal.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tileControl1.AppearanceItem.Normal.ForeColor = System.Drawing.Color.Black;
            this.tileControl1.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileControl1.AppearanceItem.Normal.Options.UseForeColor = true;
            this.tileControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.tileGroup2);
            this.tileControl1.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tileControl1.ItemSize = 50;
            this.tileControl1.Location = new System.Drawing.Point(0, 0);
            this.tileControl1.MaxId = 20;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.RowCount = 20;
            this.tileControl1.Size = new System.Drawing.Size(902, 575);
            this.tileControl1.TabIndex = 1;
            this.tileControl1.Text = "tileControl1";
            this.tileControl1.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.tileClose);
            this.tileGroup2.Items.Add(this.tileInvOnHand);
            this.tileGroup2.Items.Add(this.tileEmpTopSales);
            this.tileGroup2.Items.Add(this.tileSalesByItem);
            this.tileGroup2.Items.Add(this.tileSalesByCatg);
            this.tileGroup2.Items.Add(this.tileSalesByDept);
            this.tileGroup2.Name = "tileGroup2";
            this.tileGroup2.Text = null;
            // 
            // tileClose
            // 
            tileItemElement1.Text = "Close";
            this.tileClose.Elements.Add(tileItemElement1);
            this.tileClose.Id = 1;
            this.tileClose.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileClose.Name = "tileClose";
            this.tileClose.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileClose_ItemClick);
            // 
            // tileInvOnHand
            // 
            tileItemElement2.Text = "Inventory On Hand";
            tileItemElement3.Text = "";
            tileItemElement4.Text = "";
            this.tileInvOnHand.Elements.Add(tileItemElement2);
            this.tileInvOnHand.Elements.Add(tileItemElement3);
            this.tileInvOnHand.Elements.Add(tileItemElement4);
            this.tileInvOnHand.Id = 18;
            this.tileInvOnHand.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileInvOnHand.Name = "tileInvOnHand";
            this.tileInvOnHand.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileInvOnHand_ItemClick);
            // 
            // tileSalesByItem
            // 
            tileItemElement5.Text = "Sales By Item";
            tileItemElement6.Text = "";
            tileItemElement7.Text = "";
            this.tileSalesByItem.Elements.Add(tileItemElement5);
            this.tileSalesByItem.Elements.Add(tileItemElement6);
            this.tileSalesByItem.Elements.Add(tileItemElement7);
            this.tileSalesByItem.Id = 15;
            this.tileSalesByItem.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesByItem.Name = "tileSalesByItem";
            this.tileSalesByItem.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileSalesByCatg
            // 
            tileItemElement8.Text = "Sales By Category";
            tileItemElement9.Text = "";
            tileItemElement10.Text = "";
            this.tileSalesByCatg.Elements.Add(tileItemElement8);
            this.tileSalesByCatg.Elements.Add(tileItemElement9);
            this.tileSalesByCatg.Elements.Add(tileItemElement10);
            this.tileSalesByCatg.Id = 16;
            this.tileSalesByCatg.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesByCatg.Name = "tileSalesByCatg";
            this.tileSalesByCatg.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByCatg_ItemClick);
            // 
            // tileSalesByDept
            // 
            tileItemElement11.Text = "Sales By Department";
            tileItemElement12.Text = "";
            tileItemElement13.Text = "";
            this.tileSalesByDept.Elements.Add(tileItemElement11);
            this.tileSalesByDept.Elements.Add(tileItemElement12);
            this.tileSalesByDept.Elements.Add(tileItemElement13);
            this.tileSalesByDept.Id = 17;
            this.tileSalesByDept.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesByDept.Name = "tileSalesByDept";
            this.tileSalesByDept.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByDept_ItemClick);
            // 
            // tileEmpTopSales
            // 
            tileItemElement14.Text = "Employee Top Sales";
            tileItemElement15.Text = "";
            tileItemElement16.Text = "";
            this.tileEmpTopSales.Elements.Add(tileItemElement14);
            this.tileEmpTopSales.Elements.Add(tileItemElement15);
            this.tileEmpTopSales.Elements.Add(tileItemElement16);
            this.tileEmpTopSales.Id = 19;
            this.tileEmpTopSales.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileEmpTopSales.Name = "tileEmpTopSales";
            this.tileEmpTopSales.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileEmpTopSales_ItemClick);
            // 
            // xReportUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tileControl1);
            this.Name = "xReportUC";
            this.Size = new System.Drawing.Size(902, 575);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
