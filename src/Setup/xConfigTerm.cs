/*
 * A modal dialog, opened only for employees holding a setup right, that edits this terminal's
 * stored settings. On Load, five Load methods copy the DebugSettings, PrintingSettings,
 * ReceiptSettings and TerminalSettings stores into the controls. The Save button copies the
 * controls back in matching groups and calls each store's Save before closing. The Close button
 * closes without writing anything, so unsaved edits are lost. Printer lists come from the
 * installed printers, and the pole display type is read from and written to whichever inner tab
 * page is selected. Pole display values live in PrintingSettings, so that store is saved twice on
 * one Save.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using FrontEndV1_4.Helper_Classes;
using FrontEndV1_4.Reports;
using FrontEndV1_4.SalesForms;
using FrontEndV1_4.Settings;
using System.Collections.Generic;

namespace FrontEndV1_4.Setup
{
    /// <summary>
    /// Summary description for xConfigTerminal.
    /// </summary>
    public class xConfigTerm : DevExpress.XtraEditors.XtraForm
    {
        #region vars
        /// <summary>
        /// Installed printer names from cPrinter.InstalledPrinters, filled in LoadPrintingSettings
        /// and used to build both printer combo lists.
        /// </summary>
        private System.Drawing.Printing.PrinterSettings.StringCollection mPrinterNames;
        #endregion
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraTab.XtraTabPage tabDebug;
        private DevExpress.XtraEditors.CheckEdit checkDebugDatabaseVersion;
        private DevExpress.XtraEditors.CheckEdit checkDebugConnection;
        private DevExpress.XtraEditors.CheckEdit checkDebugGeneral;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit checkDebugEps;
        private DevExpress.XtraEditors.CheckEdit checkDebugMercuryXmlLog;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.CheckEdit checkDebugSalesDoc;
        private DevExpress.XtraEditors.CheckEdit checkPrintDesc2OnReceipt;
        private DevExpress.XtraEditors.CheckEdit checkPrintAttr2OnReceipt;
        private DevExpress.XtraEditors.CheckEdit checkPrintDesc3OnReceipt;
        private DevExpress.XtraEditors.CheckEdit checkPrintSizeAttrOnReceipt;
        private DevExpress.XtraEditors.CheckEdit checkPrintDesc4OnReceipt;
        private DevExpress.XtraTab.XtraTabPage tabHardware;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTab.XtraTabControl tabControlPrinters;
        private DevExpress.XtraTab.XtraTabPage tabReceiptPrinter;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit mReceiptPrinterHorzAdjust_SE;
        private DevExpress.XtraEditors.ComboBoxEdit mReceiptLayout_CE;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.ComboBoxEdit mReceiptPrinterCB;
        private DevExpress.XtraEditors.SimpleButton mReceiptPrinterTest_Button;
        private DevExpress.XtraTab.XtraTabPage tabReportPrinter;
        private DevExpress.XtraEditors.CheckEdit checkReceiptAutoPrint;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LookUpEdit lookupCustInfoLine5;
        private DevExpress.XtraEditors.LookUpEdit lookupCustInfoLine4;
        private DevExpress.XtraEditors.LookUpEdit lookupCustInfoLine3;
        private DevExpress.XtraEditors.LookUpEdit lookupCustInfoLine2;
        private DevExpress.XtraEditors.LookUpEdit lookupCustInfoLine1;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private System.Windows.Forms.BindingSource custInfoLineListBS;
        private DevExpress.XtraEditors.CheckEdit checkSellBelowOnHand;
        private DevExpress.XtraEditors.CheckEdit checkNotifyNotEnoughOnHand;
        private DevExpress.XtraEditors.CheckEdit checkConsolidateLikeItems;
        private DevExpress.XtraEditors.CheckEdit checkEpsPrintItemized;
        private DevExpress.XtraEditors.CheckEdit checkDebugZout;
        private DevExpress.XtraEditors.GroupControl mPoleDisplay_GroupPanel;
        private DevExpress.XtraTab.XtraTabControl poleDisplayTabControl;
        private DevExpress.XtraTab.XtraTabPage poleComTabPage;
        private DevExpress.XtraEditors.ComboBoxEdit mDataBits_CB;
        private DevExpress.XtraEditors.ComboBoxEdit mPort_CB;
        private DevExpress.XtraEditors.ComboBoxEdit mBaudRate_CB;
        private DevExpress.XtraEditors.LabelControl mPort_Label;
        private DevExpress.XtraEditors.ComboBoxEdit mParity_CB;
        private DevExpress.XtraEditors.ComboBoxEdit mStopBits_CB;
        private DevExpress.XtraEditors.LabelControl mBaudRate_Label;
        private DevExpress.XtraEditors.LabelControl mStopBits_Label;
        private DevExpress.XtraEditors.LabelControl mParity_Label;
        private DevExpress.XtraEditors.LabelControl mDataBits_Label;
        private DevExpress.XtraTab.XtraTabPage poleScreenTabPage;
        private DevExpress.XtraEditors.SpinEdit spinPoleScreenId;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraTab.XtraTabPage poleNoneTabPage;
        private DevExpress.XtraEditors.TextEdit mGreetingLine1_TE;
        private DevExpress.XtraEditors.TextEdit mGreetingLine2_TE;
        private DevExpress.XtraEditors.LabelControl mGreetingLine1_Label;
        private DevExpress.XtraEditors.LabelControl mGreetingLine2_Label;
        private DevExpress.XtraEditors.ComboBoxEdit comboReportLayout;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboReportPrinter;
        private DevExpress.XtraEditors.CheckEdit checkDebugReports;

        /// <summary>
        /// Saved printer names are read once, when the form is constructed, and are used only to
        /// preselect the combos in LoadPrintingSettings. Later changes to PrintingSettings during
        /// the dialog's life do not reach these fields.
        /// </summary>
        private string receiptPrinter = PrintingSettings.Default.ReceiptPrinterName;
        private string reportPrinter = PrintingSettings.Default.ReportPrinterName;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because every Load and Save method below
        /// dereferences the controls it creates.
        /// </summary>
        public xConfigTerm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set after InitializeComponent so it replaces the window title the designer assigns.
            Text = "DaldaRix";
        }

        /// <summary>
        /// Checks the right before building the form, so a user without it gets no dialog and no
        /// message. The dialog is modal, and it is disposed explicitly because a form closed after
        /// ShowDialog is hidden rather than disposed by WinForms.
        /// </summary>
        public static void ShowForm()
        {
            if (cEmployee.hasRight("FrontEnd - Setup - Change Terminal Settings"))
            {
                var xConfigTerm = new xConfigTerm();
                xConfigTerm.ShowDialog();
                xConfigTerm.Dispose();
            }
        }
        /// <summary>
        /// Wired to the Load event in InitializeComponent, so the controls are filled just before
        /// first display. Each call reads one settings area and they do not depend on each other's
        /// results.
        /// </summary>
        private void xConfigTerm_Load(object sender, EventArgs e)
        {
            LoadDebugSettings();
            LoadPrintingSettings();
            LoadReceiptSettings();
            LoadTerminalSettings();
            LoadPoleDisplay();
        }
        /// <summary>
        /// Maps each debug checkbox one to one onto a DebugSettings flag. SaveDebugSettings writes
        /// the same pairs back, so a new flag needs a line in both methods.
        /// </summary>
        public void LoadDebugSettings()
        {
            // First load all debug settings
            checkDebugGeneral.Checked = DebugSettings.Default.General;
            checkDebugConnection.Checked = DebugSettings.Default.Connection;
            checkDebugDatabaseVersion.Checked = DebugSettings.Default.DatabaseVersion;
            checkDebugMercuryXmlLog.Checked = DebugSettings.Default.DebugMercuryXmlLog;
            checkDebugEps.Checked = DebugSettings.Default.EPS;
            checkDebugSalesDoc.Checked = DebugSettings.Default.SalesDoc;
            checkDebugZout.Checked = DebugSettings.Default.Zout;
            checkDebugReports.Checked = DebugSettings.Default.Reports;
        }

        /// <summary>
        /// Writes every checkbox back and persists DebugSettings. Unlike the load side, this ends
        /// with Save, which makes the flags stick beyond the current session.
        /// </summary>
        public void SaveDebugSettings()
        {
            DebugSettings.Default.General = checkDebugGeneral.Checked;
            DebugSettings.Default.Connection = checkDebugConnection.Checked;
            DebugSettings.Default.DatabaseVersion = checkDebugDatabaseVersion.Checked;
            DebugSettings.Default.EPS = checkDebugEps.Checked;
            DebugSettings.Default.DebugMercuryXmlLog = checkDebugMercuryXmlLog.Checked;
            DebugSettings.Default.SalesDoc = checkDebugSalesDoc.Checked;
            DebugSettings.Default.Zout = checkDebugZout.Checked;
            DebugSettings.Default.Reports = checkDebugReports.Checked;
            DebugSettings.Default.Save();
        }

        /// <summary>
        /// Fills both printer combos from the installed printers, preselects the saved names and
        /// sets the layout and receipt options. Only comboReportPrinter is cleared before filling,
        /// and the two layout combos are cleared and refilled with the same two entries the
        /// designer already gives them.
        /// </summary>
        public void LoadPrintingSettings()
        {
            mPrinterNames = cPrinter.InstalledPrinters;
            comboReportPrinter.Properties.Items.Clear();

            // Both combos receive the same names in the same order. For example, with three
            // installed printers each list holds three entries at indexes 0 to 2.
            for (var i = 0; i < mPrinterNames.Count; i++)
            {
                mReceiptPrinterCB.Properties.Items.Add(mPrinterNames[i].ToString());
                comboReportPrinter.Properties.Items.Add(mPrinterNames[i].ToString());
            }

            // A null saved name skips the lookup. A saved name that is not installed gives IndexOf
            // -1, so the combo keeps no selection.
            if (receiptPrinter != null)
            {
                var index = mReceiptPrinterCB.Properties.Items.IndexOf(receiptPrinter);
                if (index >= 0)
                {
                    mReceiptPrinterCB.SelectedIndex = index;
                }
            }

            if (reportPrinter != null)
            {
                var reportIndex = comboReportPrinter.Properties.Items.IndexOf(reportPrinter);
                if (reportIndex >= 0)
                {
                    comboReportPrinter.SelectedIndex = reportIndex;
                }
            }

            mReceiptLayout_CE.Properties.Items.Clear();
            mReceiptLayout_CE.Properties.Items.Add("40col");
            mReceiptLayout_CE.Properties.Items.Add("Letter");
            // The layout is shown by assigning Text, not SelectedIndex, so the saved string is
            // displayed as stored.
            mReceiptLayout_CE.Text = PrintingSettings.Default.ReceiptLayout;
            
            checkReceiptAutoPrint.Checked = PrintingSettings.Default.ReceiptAutoPrint;
            // The stored int widens to the decimal Value of the spin edit. SavePrintingSettings
            // converts it back with cConvert.ToInt.
            mReceiptPrinterHorzAdjust_SE.Value = PrintingSettings.Default.ReceiptPrinterHorzAdjust;
            checkEpsPrintItemized.Checked = PrintingSettings.Default.EpsPrintItemized;
            
            comboReportLayout.Properties.Items.Clear();
            comboReportLayout.Properties.Items.Add("40col");
            comboReportLayout.Properties.Items.Add("Letter");
            comboReportLayout.Text = PrintingSettings.Default.ReportLayout;


        }

        /// <summary>
        /// The printer names are saved from Text rather than from the selected index. Whatever the
        /// combo shows, including an empty string when nothing matched on load, becomes the stored
        /// name.
        /// </summary>
        public void SavePrintingSettings()
        {
            PrintingSettings.Default.ReceiptPrinterName = mReceiptPrinterCB.Text;
            PrintingSettings.Default.ReceiptLayout = mReceiptLayout_CE.Text;
            PrintingSettings.Default.ReceiptAutoPrint = checkReceiptAutoPrint.Checked;
            // The spin edit holds a decimal, and the stored setting is an int, so the value is
            // converted back here.
            PrintingSettings.Default.ReceiptPrinterHorzAdjust = cConvert.ToInt(mReceiptPrinterHorzAdjust_SE.Value);
            PrintingSettings.Default.EpsPrintItemized = checkEpsPrintItemized.Checked;
            PrintingSettings.Default.ReportLayout = comboReportLayout.Text;
            PrintingSettings.Default.ReportPrinterName = comboReportPrinter.Text;

            PrintingSettings.Default.Save();
        }

        /// <summary>
        /// Five receipt line options, each a checkbox mapped directly to a ReceiptSettings flag.
        /// </summary>
        public void LoadReceiptSettings()
        {
            checkPrintDesc2OnReceipt.Checked = ReceiptSettings.Default.PrintDescrip2;
            checkPrintDesc3OnReceipt.Checked = ReceiptSettings.Default.PrintDescrip3;
            checkPrintDesc4OnReceipt.Checked = ReceiptSettings.Default.PrintDescrip4;
            checkPrintSizeAttrOnReceipt.Checked = ReceiptSettings.Default.PrintSize;
            checkPrintAttr2OnReceipt.Checked = ReceiptSettings.Default.PrintAttribute2;
        }

        /// <summary>
        /// Writes each receipt option back and persists ReceiptSettings.
        /// </summary>
        public void SaveReceiptSettings()
        {
            ReceiptSettings.Default.PrintDescrip2 = checkPrintDesc2OnReceipt.Checked;
            ReceiptSettings.Default.PrintDescrip3 = checkPrintDesc3OnReceipt.Checked;
            ReceiptSettings.Default.PrintDescrip4 = checkPrintDesc4OnReceipt.Checked;
            ReceiptSettings.Default.PrintSize = checkPrintSizeAttrOnReceipt.Checked;
            ReceiptSettings.Default.PrintAttribute2 = checkPrintAttr2OnReceipt.Checked;
            ReceiptSettings.Default.Save();
        }

        /// <summary>
        /// Rebuilds the choice list on each call and binds it through custInfoLineListBS. All five
        /// lookups use that source, with DisplayName as the shown text and SettingName as the
        /// EditValue. A stored CustInfoLine value is shown only if it equals one SettingName in
        /// this list.
        /// </summary>
        public void LoadTerminalSettings()
        {
            custInfoLineList = new List<cSetting>();

            // Nineteen entries in display order. Adding an entry here is enough to offer it on all
            // five lines.
            custInfoLineList.Add(new cSetting("Address 1", "Address1", false));
            custInfoLineList.Add(new cSetting("Address 2", "Address2", false));
            custInfoLineList.Add(new cSetting("City State Zip", "CityStateZip", false));
            custInfoLineList.Add(new cSetting("Phone", "Phone", false));
            custInfoLineList.Add(new cSetting("Email", "Email", false));
            custInfoLineList.Add(new cSetting("TrackDate1", "TrackDate1", false));
            custInfoLineList.Add(new cSetting("TrackDate2", "TrackDate2", false));
            custInfoLineList.Add(new cSetting("TrackDate3", "TrackDate3", false));
            custInfoLineList.Add(new cSetting("TrackDate4", "TrackDate4", false));
            custInfoLineList.Add(new cSetting("TrackDate5", "TrackDate5", false));
            custInfoLineList.Add(new cSetting("Udf1", "Udf1", false));
            custInfoLineList.Add(new cSetting("Udf2", "Udf2", false));
            custInfoLineList.Add(new cSetting("Udf3", "Udf3", false));
            custInfoLineList.Add(new cSetting("Udf4", "Udf4", false));
            custInfoLineList.Add(new cSetting("Udf5", "Udf5", false));
            custInfoLineList.Add(new cSetting("Udf6", "Udf6", false));
            custInfoLineList.Add(new cSetting("Udf7", "Udf7", false));
            custInfoLineList.Add(new cSetting("Udf8", "Udf8", false));
            custInfoLineList.Add(new cSetting("Company", "Company", false));

            // The list is bound before the EditValues are assigned, so each lookup can resolve its
            // stored SettingName to a display name.
            custInfoLineListBS.DataSource = custInfoLineList;

            // The values are stored SettingName strings, for example CityStateZip, which the
            // lookup shows as City State Zip.
            lookupCustInfoLine1.EditValue = TerminalSettings.Default.CustInfoLine1;
            lookupCustInfoLine2.EditValue = TerminalSettings.Default.CustInfoLine2;
            lookupCustInfoLine3.EditValue = TerminalSettings.Default.CustInfoLine3;
            lookupCustInfoLine4.EditValue = TerminalSettings.Default.CustInfoLine4;
            lookupCustInfoLine5.EditValue = TerminalSettings.Default.CustInfoLine5;
            checkSellBelowOnHand.Checked = TerminalSettings.Default.SellBelowOnHand;
            checkNotifyNotEnoughOnHand.Checked = TerminalSettings.Default.NotifyNotEnoughOnHand;
            checkConsolidateLikeItems.Checked = TerminalSettings.Default.ConsolidateLikeItems;
        }

        /// <summary>
        /// cConvert.ToString turns each lookup's EditValue, a SettingName string or nothing when
        /// unset, into the stored string.
        /// </summary>
        public void SaveTerminalSettings()
        {
            TerminalSettings.Default.CustInfoLine1 = cConvert.ToString(lookupCustInfoLine1.EditValue);
            TerminalSettings.Default.CustInfoLine2 = cConvert.ToString(lookupCustInfoLine2.EditValue);
            TerminalSettings.Default.CustInfoLine3 = cConvert.ToString(lookupCustInfoLine3.EditValue);
            TerminalSettings.Default.CustInfoLine4 = cConvert.ToString(lookupCustInfoLine4.EditValue);
            TerminalSettings.Default.CustInfoLine5 = cConvert.ToString(lookupCustInfoLine5.EditValue);
            TerminalSettings.Default.SellBelowOnHand = checkSellBelowOnHand.Checked;
            TerminalSettings.Default.NotifyNotEnoughOnHand = checkNotifyNotEnoughOnHand.Checked;
            TerminalSettings.Default.ConsolidateLikeItems = checkConsolidateLikeItems.Checked;

            TerminalSettings.Default.Save();
        }

       

        /// <summary>
        /// Reflects PoleDisplayType by selecting a tab page. Screen selects the second-screen page
        /// and Com selects the Com Port page, which the designer creates with PageVisible false.
        /// Any other value falls to the None page. StorePoleDisplay reverses this mapping from the
        /// selected page.
        /// </summary>
        private void LoadPoleDisplay()
        {
            if( PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen ) {
                poleDisplayTabControl.SelectedTabPage = poleScreenTabPage;
                }
            else if (PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Com ) {
                poleDisplayTabControl.SelectedTabPage = poleComTabPage;
                }
            else
                poleDisplayTabControl.SelectedTabPage = poleNoneTabPage;

            mGreetingLine1_TE.Text = PrintingSettings.Default.GreetingLine1;
            mGreetingLine2_TE.Text = PrintingSettings.Default.GreetingLine2;
            mPort_CB.Text = PrintingSettings.Default.PoleDisplay_Port;
            // The baud and data bit numbers are shown as text, so 9600 becomes "9600" and matches
            // a combo item.
            mBaudRate_CB.Text = PrintingSettings.Default.PoleDisplay_Baud.ToString();
            // Parity and stop bits are turned into the combo's item strings by the Retrieve
            // helpers below.
            mParity_CB.Text = RetrievePoleDisplayParity();
            mDataBits_CB.Text = PrintingSettings.Default.PoleDisplay_DataBits.ToString();
            mStopBits_CB.Text = RetrievePoleDisplayStopBits();
            // The designer limits this spin edit to 1 to 100, with 2 as the starting value before
            // this assignment.
            spinPoleScreenId.EditValue = PrintingSettings.Default.PoleDisplayScreenId;
        }

        /// <summary>
        /// Closes the pole display form through cPoleDisplaySwitch first and reopens it only when
        /// the second-screen page is selected. The reopened form then starts after the new
        /// settings, including the screen id, have been set. The port fields are stored whichever
        /// page is selected.
        /// </summary>
        private void StorePoleDisplay()
        {
            cPoleDisplaySwitch.CloseForm();
            PrintingSettings.Default.GreetingLine1 = mGreetingLine1_TE.Text;
            PrintingSettings.Default.GreetingLine2 = mGreetingLine2_TE.Text;
            PrintingSettings.Default.PoleDisplay_Port = mPort_CB.Text;
            // Convert.ToInt32 throws on empty or non-numeric text. The exception leaves
            // buttonSave_Click, after the earlier stores have already been saved, and then neither
            // the remaining pole values nor Close are reached.
            PrintingSettings.Default.PoleDisplay_Baud = Convert.ToInt32(mBaudRate_CB.Text);
            StorePoleDisplayParity();
            PrintingSettings.Default.PoleDisplay_DataBits = Convert.ToInt32(mDataBits_CB.Text);
            StorePoleDisplayStopBits();
            PrintingSettings.Default.PoleDisplayScreenId = cConvert.ToInt(spinPoleScreenId.EditValue);
            // The selected tab page is the only source of the pole display type. Selecting None
            // stores PoleDisplayType_None and leaves the pole display form closed.
            if( poleDisplayTabControl.SelectedTabPage == poleScreenTabPage ) {
                PrintingSettings.Default.PoleDisplayType = cCompanyConstants.PoleDisplayType_Screen;
                cPoleDisplaySwitch.ShowForm();
                }
            else if( poleDisplayTabControl.SelectedTabPage == poleComTabPage ) {
                PrintingSettings.Default.PoleDisplayType = cCompanyConstants.PoleDisplayType_Com;
                }
            else {
                PrintingSettings.Default.PoleDisplayType = cCompanyConstants.PoleDisplayType_None;
                }
            // Persists the pole values into PrintingSettings, after SavePrintingSettings has
            // already saved that store once.
            PrintingSettings.Default.Save();
        }

        /// <summary>
        /// Maps the stored Parity enum to the combo's item text. A value outside the five named
        /// members shows as "None".
        /// </summary>
        private string RetrievePoleDisplayParity()
        {
            if( PrintingSettings.Default.PoleDisplay_Parity == System.IO.Ports.Parity.Even ) return "Even";
            if( PrintingSettings.Default.PoleDisplay_Parity == System.IO.Ports.Parity.Mark ) return "Mark";
            if( PrintingSettings.Default.PoleDisplay_Parity == System.IO.Ports.Parity.None ) return "None";
            if( PrintingSettings.Default.PoleDisplay_Parity == System.IO.Ports.Parity.Odd ) return "Odd";
            if( PrintingSettings.Default.PoleDisplay_Parity == System.IO.Ports.Parity.Space ) return "Space";
            return "None";
        }

        /// <summary>
        /// The reverse of RetrievePoleDisplayParity. Text that matches no item, such as an empty
        /// combo, is stored as Parity.None.
        /// </summary>
        private void StorePoleDisplayParity()
        {
            if( mParity_CB.Text == "Even" ) PrintingSettings.Default.PoleDisplay_Parity = System.IO.Ports.Parity.Even;
            else if( mParity_CB.Text == "Mark" ) PrintingSettings.Default.PoleDisplay_Parity =  System.IO.Ports.Parity.Mark;
            else if( mParity_CB.Text == "None" ) PrintingSettings.Default.PoleDisplay_Parity = System.IO.Ports.Parity.None;
            else if( mParity_CB.Text == "Odd" ) PrintingSettings.Default.PoleDisplay_Parity = System.IO.Ports.Parity.Odd;
            else if( mParity_CB.Text == "Space" ) PrintingSettings.Default.PoleDisplay_Parity = System.IO.Ports.Parity.Space;
            else PrintingSettings.Default.PoleDisplay_Parity = System.IO.Ports.Parity.None;
        }

        /// <summary>
        /// Maps the stored StopBits enum to the item text in mStopBits_CB. Any other value shows as
        /// "None".
        /// </summary>
        private string RetrievePoleDisplayStopBits()
        {
            if( PrintingSettings.Default.PoleDisplay_StopBits == System.IO.Ports.StopBits.None ) return "None";
            if( PrintingSettings.Default.PoleDisplay_StopBits == System.IO.Ports.StopBits.One ) return "One";
            if( PrintingSettings.Default.PoleDisplay_StopBits == System.IO.Ports.StopBits.OnePointFive ) return "OnePointFive";
            if( PrintingSettings.Default.PoleDisplay_StopBits == System.IO.Ports.StopBits.Two ) return "Two";
            return "None";
        }

        /// <summary>
        /// There is no final else, so text that matches none of the four items leaves the stored
        /// StopBits value unchanged. Parity is handled differently and falls back to None.
        /// </summary>
        private void StorePoleDisplayStopBits()
        {
            if( mStopBits_CB.Text == "None" ) PrintingSettings.Default.PoleDisplay_StopBits = System.IO.Ports.StopBits.None;
            else if( mStopBits_CB.Text == "One" ) PrintingSettings.Default.PoleDisplay_StopBits = System.IO.Ports.StopBits.One;
            else if( mStopBits_CB.Text == "OnePointFive" ) PrintingSettings.Default.PoleDisplay_StopBits = System.IO.Ports.StopBits.OnePointFive;
            else if( mStopBits_CB.Text == "Two" ) PrintingSettings.Default.PoleDisplay_StopBits = System.IO.Ports.StopBits.Two;
        }


        /// <summary>
        /// Closes without calling any Save method, so edits made in the dialog are discarded.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves each group to its own store in turn and closes only after all five succeed. A
        /// failure part way through leaves the earlier stores already saved.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveDebugSettings();
            SavePrintingSettings();
            SaveReceiptSettings();
            SaveTerminalSettings();
            StorePoleDisplay();
            Close();
        }

        /// <summary>
        /// Prints a test message to the printer chosen in the combo, using the horizontal adjust
        /// currently in the spin edit. The unsaved value can therefore be tried before Save.
        /// </summary>
        private void mReceiptPrinterTest_Button_Click(object sender, EventArgs e)
        {
            try
            {
                // The items are the strings added in LoadPrintingSettings, so the cast holds. With
                // no selection, SelectedIndex is -1 and the indexer throws.
                var printerName = (string)mReceiptPrinterCB.Properties.Items[mReceiptPrinterCB.SelectedIndex];
                // The empty catch swallows any failure here, including no selection or a print
                // error, so the button then does nothing visible.
                xrPrinterMessage.PrintMessage("This is a test of the selected Receipt Printer", printerName, cConvert.ToInt(mReceiptPrinterHorzAdjust_SE.Value));
            } catch { };
        }


        #region designer generated stuff
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns custInfoLineListBS, which is created with it in InitializeComponent,
            // so disposing components also releases that binding source.
            if (disposing) if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.checkConsolidateLikeItems = new DevExpress.XtraEditors.CheckEdit();
            this.checkNotifyNotEnoughOnHand = new DevExpress.XtraEditors.CheckEdit();
            this.checkSellBelowOnHand = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lookupCustInfoLine5 = new DevExpress.XtraEditors.LookUpEdit();
            this.custInfoLineListBS = new System.Windows.Forms.BindingSource(this.components);
            this.lookupCustInfoLine4 = new DevExpress.XtraEditors.LookUpEdit();
            this.lookupCustInfoLine3 = new DevExpress.XtraEditors.LookUpEdit();
            this.lookupCustInfoLine2 = new DevExpress.XtraEditors.LookUpEdit();
            this.lookupCustInfoLine1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.checkPrintDesc2OnReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.checkPrintAttr2OnReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.checkPrintDesc3OnReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.checkPrintSizeAttrOnReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.checkPrintDesc4OnReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.tabHardware = new DevExpress.XtraTab.XtraTabPage();
            this.mPoleDisplay_GroupPanel = new DevExpress.XtraEditors.GroupControl();
            this.poleDisplayTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.poleComTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mDataBits_CB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mPort_CB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mBaudRate_CB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mPort_Label = new DevExpress.XtraEditors.LabelControl();
            this.mParity_CB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mStopBits_CB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mBaudRate_Label = new DevExpress.XtraEditors.LabelControl();
            this.mStopBits_Label = new DevExpress.XtraEditors.LabelControl();
            this.mParity_Label = new DevExpress.XtraEditors.LabelControl();
            this.mDataBits_Label = new DevExpress.XtraEditors.LabelControl();
            this.poleScreenTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.spinPoleScreenId = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.poleNoneTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mGreetingLine1_TE = new DevExpress.XtraEditors.TextEdit();
            this.mGreetingLine2_TE = new DevExpress.XtraEditors.TextEdit();
            this.mGreetingLine1_Label = new DevExpress.XtraEditors.LabelControl();
            this.mGreetingLine2_Label = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tabControlPrinters = new DevExpress.XtraTab.XtraTabControl();
            this.tabReceiptPrinter = new DevExpress.XtraTab.XtraTabPage();
            this.checkEpsPrintItemized = new DevExpress.XtraEditors.CheckEdit();
            this.checkReceiptAutoPrint = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.mReceiptPrinterHorzAdjust_SE = new DevExpress.XtraEditors.SpinEdit();
            this.mReceiptLayout_CE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.mReceiptPrinterCB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mReceiptPrinterTest_Button = new DevExpress.XtraEditors.SimpleButton();
            this.tabReportPrinter = new DevExpress.XtraTab.XtraTabPage();
            this.comboReportLayout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboReportPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tabDebug = new DevExpress.XtraTab.XtraTabPage();
            this.checkDebugZout = new DevExpress.XtraEditors.CheckEdit();
            this.checkDebugSalesDoc = new DevExpress.XtraEditors.CheckEdit();
            this.checkDebugMercuryXmlLog = new DevExpress.XtraEditors.CheckEdit();
            this.checkDebugEps = new DevExpress.XtraEditors.CheckEdit();
            this.checkDebugDatabaseVersion = new DevExpress.XtraEditors.CheckEdit();
            this.checkDebugConnection = new DevExpress.XtraEditors.CheckEdit();
            this.checkDebugGeneral = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.checkDebugReports = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkConsolidateLikeItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNotifyNotEnoughOnHand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSellBelowOnHand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custInfoLineListBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintDesc2OnReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintAttr2OnReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintDesc3OnReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintSizeAttrOnReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintDesc4OnReceipt.Properties)).BeginInit();
            this.tabHardware.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPoleDisplay_GroupPanel)).BeginInit();
            this.mPoleDisplay_GroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poleDisplayTabControl)).BeginInit();
            this.poleDisplayTabControl.SuspendLayout();
            this.poleComTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDataBits_CB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPort_CB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBaudRate_CB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mParity_CB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStopBits_CB.Properties)).BeginInit();
            this.poleScreenTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPoleScreenId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGreetingLine1_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGreetingLine2_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlPrinters)).BeginInit();
            this.tabControlPrinters.SuspendLayout();
            this.tabReceiptPrinter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEpsPrintItemized.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkReceiptAutoPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptPrinterHorzAdjust_SE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptLayout_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptPrinterCB.Properties)).BeginInit();
            this.tabReportPrinter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboReportLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboReportPrinter.Properties)).BeginInit();
            this.tabDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugZout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugSalesDoc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugMercuryXmlLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugEps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugDatabaseVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugConnection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugGeneral.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugReports.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(516, 62);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(74, 44);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabGeneral;
            this.xtraTabControl1.Size = new System.Drawing.Size(498, 479);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabHardware,
            this.tabDebug});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.checkConsolidateLikeItems);
            this.tabGeneral.Controls.Add(this.checkNotifyNotEnoughOnHand);
            this.tabGeneral.Controls.Add(this.checkSellBelowOnHand);
            this.tabGeneral.Controls.Add(this.groupControl2);
            this.tabGeneral.Controls.Add(this.checkPrintDesc2OnReceipt);
            this.tabGeneral.Controls.Add(this.checkPrintAttr2OnReceipt);
            this.tabGeneral.Controls.Add(this.checkPrintDesc3OnReceipt);
            this.tabGeneral.Controls.Add(this.checkPrintSizeAttrOnReceipt);
            this.tabGeneral.Controls.Add(this.checkPrintDesc4OnReceipt);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(492, 451);
            this.tabGeneral.Text = "General";
            // 
            // checkConsolidateLikeItems
            // 
            this.checkConsolidateLikeItems.Location = new System.Drawing.Point(3, 174);
            this.checkConsolidateLikeItems.Name = "checkConsolidateLikeItems";
            this.checkConsolidateLikeItems.Properties.Caption = "Consolidate Like Items on Receipt";
            this.checkConsolidateLikeItems.Size = new System.Drawing.Size(219, 19);
            this.checkConsolidateLikeItems.TabIndex = 62;
            // 
            // checkNotifyNotEnoughOnHand
            // 
            this.checkNotifyNotEnoughOnHand.Location = new System.Drawing.Point(3, 149);
            this.checkNotifyNotEnoughOnHand.Name = "checkNotifyNotEnoughOnHand";
            this.checkNotifyNotEnoughOnHand.Properties.Caption = "Notify Not Enough On Hand";
            this.checkNotifyNotEnoughOnHand.Size = new System.Drawing.Size(219, 19);
            this.checkNotifyNotEnoughOnHand.TabIndex = 61;
            // 
            // checkSellBelowOnHand
            // 
            this.checkSellBelowOnHand.Location = new System.Drawing.Point(3, 124);
            this.checkSellBelowOnHand.Name = "checkSellBelowOnHand";
            this.checkSellBelowOnHand.Properties.Caption = "Allow Sell Below On Hand";
            this.checkSellBelowOnHand.Size = new System.Drawing.Size(219, 19);
            this.checkSellBelowOnHand.TabIndex = 60;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.lookupCustInfoLine5);
            this.groupControl2.Controls.Add(this.lookupCustInfoLine4);
            this.groupControl2.Controls.Add(this.lookupCustInfoLine3);
            this.groupControl2.Controls.Add(this.lookupCustInfoLine2);
            this.groupControl2.Controls.Add(this.lookupCustInfoLine1);
            this.groupControl2.Controls.Add(this.labelControl29);
            this.groupControl2.Controls.Add(this.labelControl28);
            this.groupControl2.Controls.Add(this.labelControl27);
            this.groupControl2.Controls.Add(this.labelControl26);
            this.groupControl2.Controls.Add(this.labelControl25);
            this.groupControl2.Location = new System.Drawing.Point(228, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(217, 160);
            this.groupControl2.TabIndex = 59;
            this.groupControl2.Text = "Customer Info Lines";
            // 
            // lookupCustInfoLine5
            // 
            this.lookupCustInfoLine5.Location = new System.Drawing.Point(40, 128);
            this.lookupCustInfoLine5.Name = "lookupCustInfoLine5";
            this.lookupCustInfoLine5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCustInfoLine5.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name")});
            this.lookupCustInfoLine5.Properties.DataSource = this.custInfoLineListBS;
            this.lookupCustInfoLine5.Properties.DisplayMember = "DisplayName";
            this.lookupCustInfoLine5.Properties.ValueMember = "SettingName";
            this.lookupCustInfoLine5.Size = new System.Drawing.Size(155, 20);
            this.lookupCustInfoLine5.TabIndex = 13;
            // 
            // lookupCustInfoLine4
            // 
            this.lookupCustInfoLine4.Location = new System.Drawing.Point(40, 102);
            this.lookupCustInfoLine4.Name = "lookupCustInfoLine4";
            this.lookupCustInfoLine4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCustInfoLine4.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name")});
            this.lookupCustInfoLine4.Properties.DataSource = this.custInfoLineListBS;
            this.lookupCustInfoLine4.Properties.DisplayMember = "DisplayName";
            this.lookupCustInfoLine4.Properties.ValueMember = "SettingName";
            this.lookupCustInfoLine4.Size = new System.Drawing.Size(155, 20);
            this.lookupCustInfoLine4.TabIndex = 12;
            // 
            // lookupCustInfoLine3
            // 
            this.lookupCustInfoLine3.Location = new System.Drawing.Point(40, 76);
            this.lookupCustInfoLine3.Name = "lookupCustInfoLine3";
            this.lookupCustInfoLine3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCustInfoLine3.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name")});
            this.lookupCustInfoLine3.Properties.DataSource = this.custInfoLineListBS;
            this.lookupCustInfoLine3.Properties.DisplayMember = "DisplayName";
            this.lookupCustInfoLine3.Properties.ValueMember = "SettingName";
            this.lookupCustInfoLine3.Size = new System.Drawing.Size(155, 20);
            this.lookupCustInfoLine3.TabIndex = 11;
            // 
            // lookupCustInfoLine2
            // 
            this.lookupCustInfoLine2.Location = new System.Drawing.Point(40, 50);
            this.lookupCustInfoLine2.Name = "lookupCustInfoLine2";
            this.lookupCustInfoLine2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCustInfoLine2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name")});
            this.lookupCustInfoLine2.Properties.DataSource = this.custInfoLineListBS;
            this.lookupCustInfoLine2.Properties.DisplayMember = "DisplayName";
            this.lookupCustInfoLine2.Properties.ValueMember = "SettingName";
            this.lookupCustInfoLine2.Size = new System.Drawing.Size(155, 20);
            this.lookupCustInfoLine2.TabIndex = 10;
            // 
            // lookupCustInfoLine1
            // 
            this.lookupCustInfoLine1.Location = new System.Drawing.Point(40, 24);
            this.lookupCustInfoLine1.Name = "lookupCustInfoLine1";
            this.lookupCustInfoLine1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCustInfoLine1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name")});
            this.lookupCustInfoLine1.Properties.DataSource = this.custInfoLineListBS;
            this.lookupCustInfoLine1.Properties.DisplayMember = "DisplayName";
            this.lookupCustInfoLine1.Properties.ValueMember = "SettingName";
            this.lookupCustInfoLine1.Size = new System.Drawing.Size(155, 20);
            this.lookupCustInfoLine1.TabIndex = 9;
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(5, 131);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(28, 13);
            this.labelControl29.TabIndex = 8;
            this.labelControl29.Text = "Line 5";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(5, 105);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(28, 13);
            this.labelControl28.TabIndex = 6;
            this.labelControl28.Text = "Line 4";
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(5, 79);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(28, 13);
            this.labelControl27.TabIndex = 4;
            this.labelControl27.Text = "Line 3";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(5, 53);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(28, 13);
            this.labelControl26.TabIndex = 2;
            this.labelControl26.Text = "Line 2";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(5, 27);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(28, 13);
            this.labelControl25.TabIndex = 0;
            this.labelControl25.Text = "Line 1";
            // 
            // checkPrintDesc2OnReceipt
            // 
            this.checkPrintDesc2OnReceipt.Location = new System.Drawing.Point(3, 3);
            this.checkPrintDesc2OnReceipt.Name = "checkPrintDesc2OnReceipt";
            this.checkPrintDesc2OnReceipt.Properties.Caption = "Print Description 2 on Receipt";
            this.checkPrintDesc2OnReceipt.Size = new System.Drawing.Size(219, 19);
            this.checkPrintDesc2OnReceipt.TabIndex = 35;
            // 
            // checkPrintAttr2OnReceipt
            // 
            this.checkPrintAttr2OnReceipt.Location = new System.Drawing.Point(3, 99);
            this.checkPrintAttr2OnReceipt.Name = "checkPrintAttr2OnReceipt";
            this.checkPrintAttr2OnReceipt.Properties.Caption = "Print Attribute 2 on Receipt";
            this.checkPrintAttr2OnReceipt.Size = new System.Drawing.Size(219, 19);
            this.checkPrintAttr2OnReceipt.TabIndex = 39;
            // 
            // checkPrintDesc3OnReceipt
            // 
            this.checkPrintDesc3OnReceipt.Location = new System.Drawing.Point(3, 27);
            this.checkPrintDesc3OnReceipt.Name = "checkPrintDesc3OnReceipt";
            this.checkPrintDesc3OnReceipt.Properties.Caption = "Print Description 3 on Receipt";
            this.checkPrintDesc3OnReceipt.Size = new System.Drawing.Size(219, 19);
            this.checkPrintDesc3OnReceipt.TabIndex = 36;
            // 
            // checkPrintSizeAttrOnReceipt
            // 
            this.checkPrintSizeAttrOnReceipt.Location = new System.Drawing.Point(3, 75);
            this.checkPrintSizeAttrOnReceipt.Name = "checkPrintSizeAttrOnReceipt";
            this.checkPrintSizeAttrOnReceipt.Properties.Caption = "Print Size and Attribute on Receipt";
            this.checkPrintSizeAttrOnReceipt.Size = new System.Drawing.Size(219, 19);
            this.checkPrintSizeAttrOnReceipt.TabIndex = 38;
            // 
            // checkPrintDesc4OnReceipt
            // 
            this.checkPrintDesc4OnReceipt.Location = new System.Drawing.Point(3, 52);
            this.checkPrintDesc4OnReceipt.Name = "checkPrintDesc4OnReceipt";
            this.checkPrintDesc4OnReceipt.Properties.Caption = "Print Description 4 on Receipt";
            this.checkPrintDesc4OnReceipt.Size = new System.Drawing.Size(219, 19);
            this.checkPrintDesc4OnReceipt.TabIndex = 37;
            // 
            // tabHardware
            // 
            this.tabHardware.Controls.Add(this.mPoleDisplay_GroupPanel);
            this.tabHardware.Controls.Add(this.groupControl1);
            this.tabHardware.Name = "tabHardware";
            this.tabHardware.Size = new System.Drawing.Size(492, 451);
            this.tabHardware.Text = "Hardware";
            // 
            // mPoleDisplay_GroupPanel
            // 
            this.mPoleDisplay_GroupPanel.Controls.Add(this.poleDisplayTabControl);
            this.mPoleDisplay_GroupPanel.Controls.Add(this.mGreetingLine1_TE);
            this.mPoleDisplay_GroupPanel.Controls.Add(this.mGreetingLine2_TE);
            this.mPoleDisplay_GroupPanel.Controls.Add(this.mGreetingLine1_Label);
            this.mPoleDisplay_GroupPanel.Controls.Add(this.mGreetingLine2_Label);
            this.mPoleDisplay_GroupPanel.Location = new System.Drawing.Point(3, 260);
            this.mPoleDisplay_GroupPanel.Name = "mPoleDisplay_GroupPanel";
            this.mPoleDisplay_GroupPanel.Size = new System.Drawing.Size(484, 185);
            this.mPoleDisplay_GroupPanel.TabIndex = 21;
            this.mPoleDisplay_GroupPanel.Text = "Pole Display";
            // 
            // poleDisplayTabControl
            // 
            this.poleDisplayTabControl.Location = new System.Drawing.Point(0, 22);
            this.poleDisplayTabControl.Name = "poleDisplayTabControl";
            this.poleDisplayTabControl.SelectedTabPage = this.poleComTabPage;
            this.poleDisplayTabControl.Size = new System.Drawing.Size(258, 159);
            this.poleDisplayTabControl.TabIndex = 34;
            this.poleDisplayTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.poleComTabPage,
            this.poleScreenTabPage,
            this.poleNoneTabPage});
            // 
            // poleComTabPage
            // 
            this.poleComTabPage.Controls.Add(this.mDataBits_CB);
            this.poleComTabPage.Controls.Add(this.mPort_CB);
            this.poleComTabPage.Controls.Add(this.mBaudRate_CB);
            this.poleComTabPage.Controls.Add(this.mPort_Label);
            this.poleComTabPage.Controls.Add(this.mParity_CB);
            this.poleComTabPage.Controls.Add(this.mStopBits_CB);
            this.poleComTabPage.Controls.Add(this.mBaudRate_Label);
            this.poleComTabPage.Controls.Add(this.mStopBits_Label);
            this.poleComTabPage.Controls.Add(this.mParity_Label);
            this.poleComTabPage.Controls.Add(this.mDataBits_Label);
            this.poleComTabPage.Name = "poleComTabPage";
            this.poleComTabPage.PageVisible = false;
            this.poleComTabPage.Size = new System.Drawing.Size(252, 131);
            this.poleComTabPage.Text = "Com Port";
            // 
            // mDataBits_CB
            // 
            this.mDataBits_CB.Location = new System.Drawing.Point(61, 82);
            this.mDataBits_CB.Name = "mDataBits_CB";
            this.mDataBits_CB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mDataBits_CB.Properties.Items.AddRange(new object[] {
            "7",
            "8"});
            this.mDataBits_CB.Size = new System.Drawing.Size(100, 20);
            this.mDataBits_CB.TabIndex = 16;
            // 
            // mPort_CB
            // 
            this.mPort_CB.Location = new System.Drawing.Point(61, 4);
            this.mPort_CB.Name = "mPort_CB";
            this.mPort_CB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mPort_CB.Properties.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4"});
            this.mPort_CB.Size = new System.Drawing.Size(100, 20);
            this.mPort_CB.TabIndex = 14;
            // 
            // mBaudRate_CB
            // 
            this.mBaudRate_CB.Location = new System.Drawing.Point(61, 30);
            this.mBaudRate_CB.Name = "mBaudRate_CB";
            this.mBaudRate_CB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mBaudRate_CB.Properties.Items.AddRange(new object[] {
            "4800",
            "9600"});
            this.mBaudRate_CB.Size = new System.Drawing.Size(100, 20);
            this.mBaudRate_CB.TabIndex = 15;
            // 
            // mPort_Label
            // 
            this.mPort_Label.Location = new System.Drawing.Point(35, 7);
            this.mPort_Label.Name = "mPort_Label";
            this.mPort_Label.Size = new System.Drawing.Size(20, 13);
            this.mPort_Label.TabIndex = 4;
            this.mPort_Label.Text = "Port";
            // 
            // mParity_CB
            // 
            this.mParity_CB.Location = new System.Drawing.Point(61, 56);
            this.mParity_CB.Name = "mParity_CB";
            this.mParity_CB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mParity_CB.Properties.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.mParity_CB.Size = new System.Drawing.Size(100, 20);
            this.mParity_CB.TabIndex = 7;
            // 
            // mStopBits_CB
            // 
            this.mStopBits_CB.Location = new System.Drawing.Point(61, 108);
            this.mStopBits_CB.Name = "mStopBits_CB";
            this.mStopBits_CB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mStopBits_CB.Properties.Items.AddRange(new object[] {
            "None",
            "One",
            "Two",
            "OnePointFive"});
            this.mStopBits_CB.Size = new System.Drawing.Size(100, 20);
            this.mStopBits_CB.TabIndex = 9;
            // 
            // mBaudRate_Label
            // 
            this.mBaudRate_Label.Location = new System.Drawing.Point(5, 34);
            this.mBaudRate_Label.Name = "mBaudRate_Label";
            this.mBaudRate_Label.Size = new System.Drawing.Size(50, 13);
            this.mBaudRate_Label.TabIndex = 10;
            this.mBaudRate_Label.Text = "Baud Rate";
            // 
            // mStopBits_Label
            // 
            this.mStopBits_Label.Location = new System.Drawing.Point(13, 111);
            this.mStopBits_Label.Name = "mStopBits_Label";
            this.mStopBits_Label.Size = new System.Drawing.Size(42, 13);
            this.mStopBits_Label.TabIndex = 13;
            this.mStopBits_Label.Text = "Stop Bits";
            // 
            // mParity_Label
            // 
            this.mParity_Label.Location = new System.Drawing.Point(27, 59);
            this.mParity_Label.Name = "mParity_Label";
            this.mParity_Label.Size = new System.Drawing.Size(28, 13);
            this.mParity_Label.TabIndex = 11;
            this.mParity_Label.Text = "Parity";
            // 
            // mDataBits_Label
            // 
            this.mDataBits_Label.Location = new System.Drawing.Point(12, 85);
            this.mDataBits_Label.Name = "mDataBits_Label";
            this.mDataBits_Label.Size = new System.Drawing.Size(43, 13);
            this.mDataBits_Label.TabIndex = 12;
            this.mDataBits_Label.Text = "Data Bits";
            // 
            // poleScreenTabPage
            // 
            this.poleScreenTabPage.Controls.Add(this.spinPoleScreenId);
            this.poleScreenTabPage.Controls.Add(this.labelControl32);
            this.poleScreenTabPage.Name = "poleScreenTabPage";
            this.poleScreenTabPage.Size = new System.Drawing.Size(252, 131);
            this.poleScreenTabPage.Text = "Second Screen";
            // 
            // spinPoleScreenId
            // 
            this.spinPoleScreenId.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinPoleScreenId.Location = new System.Drawing.Point(56, 6);
            this.spinPoleScreenId.Name = "spinPoleScreenId";
            this.spinPoleScreenId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinPoleScreenId.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinPoleScreenId.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPoleScreenId.Size = new System.Drawing.Size(63, 20);
            this.spinPoleScreenId.TabIndex = 1;
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(4, 9);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(46, 13);
            this.labelControl32.TabIndex = 0;
            this.labelControl32.Text = "Screen Id";
            // 
            // poleNoneTabPage
            // 
            this.poleNoneTabPage.Name = "poleNoneTabPage";
            this.poleNoneTabPage.Size = new System.Drawing.Size(252, 131);
            this.poleNoneTabPage.Text = "None";
            // 
            // mGreetingLine1_TE
            // 
            this.mGreetingLine1_TE.Location = new System.Drawing.Point(342, 24);
            this.mGreetingLine1_TE.Name = "mGreetingLine1_TE";
            this.mGreetingLine1_TE.Properties.MaxLength = 20;
            this.mGreetingLine1_TE.Size = new System.Drawing.Size(137, 20);
            this.mGreetingLine1_TE.TabIndex = 0;
            // 
            // mGreetingLine2_TE
            // 
            this.mGreetingLine2_TE.EditValue = "";
            this.mGreetingLine2_TE.Location = new System.Drawing.Point(342, 50);
            this.mGreetingLine2_TE.Name = "mGreetingLine2_TE";
            this.mGreetingLine2_TE.Properties.MaxLength = 20;
            this.mGreetingLine2_TE.Size = new System.Drawing.Size(137, 20);
            this.mGreetingLine2_TE.TabIndex = 1;
            // 
            // mGreetingLine1_Label
            // 
            this.mGreetingLine1_Label.Location = new System.Drawing.Point(264, 27);
            this.mGreetingLine1_Label.Name = "mGreetingLine1_Label";
            this.mGreetingLine1_Label.Size = new System.Drawing.Size(72, 13);
            this.mGreetingLine1_Label.TabIndex = 2;
            this.mGreetingLine1_Label.Text = "Greeting Line 1";
            // 
            // mGreetingLine2_Label
            // 
            this.mGreetingLine2_Label.Location = new System.Drawing.Point(264, 54);
            this.mGreetingLine2_Label.Name = "mGreetingLine2_Label";
            this.mGreetingLine2_Label.Size = new System.Drawing.Size(72, 13);
            this.mGreetingLine2_Label.TabIndex = 3;
            this.mGreetingLine2_Label.Text = "Greeting Line 2";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tabControlPrinters);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(463, 251);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Printers";
            // 
            // tabControlPrinters
            // 
            this.tabControlPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlPrinters.Location = new System.Drawing.Point(5, 24);
            this.tabControlPrinters.Name = "tabControlPrinters";
            this.tabControlPrinters.SelectedTabPage = this.tabReceiptPrinter;
            this.tabControlPrinters.Size = new System.Drawing.Size(453, 222);
            this.tabControlPrinters.TabIndex = 0;
            this.tabControlPrinters.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabReceiptPrinter,
            this.tabReportPrinter});
            // 
            // tabReceiptPrinter
            // 
            this.tabReceiptPrinter.Controls.Add(this.checkEpsPrintItemized);
            this.tabReceiptPrinter.Controls.Add(this.checkReceiptAutoPrint);
            this.tabReceiptPrinter.Controls.Add(this.labelControl5);
            this.tabReceiptPrinter.Controls.Add(this.mReceiptPrinterHorzAdjust_SE);
            this.tabReceiptPrinter.Controls.Add(this.mReceiptLayout_CE);
            this.tabReceiptPrinter.Controls.Add(this.labelControl4);
            this.tabReceiptPrinter.Controls.Add(this.label1);
            this.tabReceiptPrinter.Controls.Add(this.mReceiptPrinterCB);
            this.tabReceiptPrinter.Controls.Add(this.mReceiptPrinterTest_Button);
            this.tabReceiptPrinter.Name = "tabReceiptPrinter";
            this.tabReceiptPrinter.Size = new System.Drawing.Size(447, 194);
            this.tabReceiptPrinter.Text = "Receipt";
            // 
            // checkEpsPrintItemized
            // 
            this.checkEpsPrintItemized.Location = new System.Drawing.Point(3, 106);
            this.checkEpsPrintItemized.Name = "checkEpsPrintItemized";
            this.checkEpsPrintItemized.Properties.Caption = "EPS Print Itemized Merchant Copy";
            this.checkEpsPrintItemized.Size = new System.Drawing.Size(219, 19);
            this.checkEpsPrintItemized.TabIndex = 37;
            // 
            // checkReceiptAutoPrint
            // 
            this.checkReceiptAutoPrint.Location = new System.Drawing.Point(3, 81);
            this.checkReceiptAutoPrint.Name = "checkReceiptAutoPrint";
            this.checkReceiptAutoPrint.Properties.Caption = "Receipt Auto Print";
            this.checkReceiptAutoPrint.Size = new System.Drawing.Size(219, 19);
            this.checkReceiptAutoPrint.TabIndex = 36;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(22, 58);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(66, 13);
            this.labelControl5.TabIndex = 32;
            this.labelControl5.Text = "Horz Adjust";
            // 
            // mReceiptPrinterHorzAdjust_SE
            // 
            this.mReceiptPrinterHorzAdjust_SE.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mReceiptPrinterHorzAdjust_SE.Location = new System.Drawing.Point(94, 55);
            this.mReceiptPrinterHorzAdjust_SE.Name = "mReceiptPrinterHorzAdjust_SE";
            this.mReceiptPrinterHorzAdjust_SE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mReceiptPrinterHorzAdjust_SE.Size = new System.Drawing.Size(100, 20);
            this.mReceiptPrinterHorzAdjust_SE.TabIndex = 31;
            // 
            // mReceiptLayout_CE
            // 
            this.mReceiptLayout_CE.Location = new System.Drawing.Point(94, 29);
            this.mReceiptLayout_CE.Name = "mReceiptLayout_CE";
            this.mReceiptLayout_CE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mReceiptLayout_CE.Properties.Items.AddRange(new object[] {
            "40col",
            "Letter"});
            this.mReceiptLayout_CE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mReceiptLayout_CE.Size = new System.Drawing.Size(258, 20);
            this.mReceiptLayout_CE.TabIndex = 29;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(3, 33);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(85, 13);
            this.labelControl4.TabIndex = 30;
            this.labelControl4.Text = "Receipt Layout";
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Receipt Printer";
            // 
            // mReceiptPrinterCB
            // 
            this.mReceiptPrinterCB.Location = new System.Drawing.Point(94, 3);
            this.mReceiptPrinterCB.Name = "mReceiptPrinterCB";
            this.mReceiptPrinterCB.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.mReceiptPrinterCB.Properties.Appearance.Options.UseFont = true;
            this.mReceiptPrinterCB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.mReceiptPrinterCB.Size = new System.Drawing.Size(282, 20);
            this.mReceiptPrinterCB.TabIndex = 27;
            // 
            // mReceiptPrinterTest_Button
            // 
            this.mReceiptPrinterTest_Button.Location = new System.Drawing.Point(380, 2);
            this.mReceiptPrinterTest_Button.Name = "mReceiptPrinterTest_Button";
            this.mReceiptPrinterTest_Button.Size = new System.Drawing.Size(49, 23);
            this.mReceiptPrinterTest_Button.TabIndex = 28;
            this.mReceiptPrinterTest_Button.Text = "Test";
            this.mReceiptPrinterTest_Button.Click += new System.EventHandler(this.mReceiptPrinterTest_Button_Click);
            // 
            // tabReportPrinter
            // 
            this.tabReportPrinter.Controls.Add(this.comboReportLayout);
            this.tabReportPrinter.Controls.Add(this.labelControl1);
            this.tabReportPrinter.Controls.Add(this.labelControl2);
            this.tabReportPrinter.Controls.Add(this.comboReportPrinter);
            this.tabReportPrinter.Name = "tabReportPrinter";
            this.tabReportPrinter.Size = new System.Drawing.Size(447, 194);
            this.tabReportPrinter.Text = "Report";
            // 
            // comboReportLayout
            // 
            this.comboReportLayout.Location = new System.Drawing.Point(50, 30);
            this.comboReportLayout.Name = "comboReportLayout";
            this.comboReportLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboReportLayout.Properties.Items.AddRange(new object[] {
            "40col",
            "Letter"});
            this.comboReportLayout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboReportLayout.Size = new System.Drawing.Size(258, 20);
            this.comboReportLayout.TabIndex = 33;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(5, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(39, 13);
            this.labelControl1.TabIndex = 34;
            this.labelControl1.Text = "Layout";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(5, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(39, 13);
            this.labelControl2.TabIndex = 31;
            this.labelControl2.Text = "Printer";
            // 
            // comboReportPrinter
            // 
            this.comboReportPrinter.Location = new System.Drawing.Point(50, 4);
            this.comboReportPrinter.Name = "comboReportPrinter";
            this.comboReportPrinter.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboReportPrinter.Properties.Appearance.Options.UseFont = true;
            this.comboReportPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.comboReportPrinter.Size = new System.Drawing.Size(282, 20);
            this.comboReportPrinter.TabIndex = 32;
            // 
            // tabDebug
            // 
            this.tabDebug.Controls.Add(this.checkDebugReports);
            this.tabDebug.Controls.Add(this.checkDebugZout);
            this.tabDebug.Controls.Add(this.checkDebugSalesDoc);
            this.tabDebug.Controls.Add(this.checkDebugMercuryXmlLog);
            this.tabDebug.Controls.Add(this.checkDebugEps);
            this.tabDebug.Controls.Add(this.checkDebugDatabaseVersion);
            this.tabDebug.Controls.Add(this.checkDebugConnection);
            this.tabDebug.Controls.Add(this.checkDebugGeneral);
            this.tabDebug.Controls.Add(this.labelControl14);
            this.tabDebug.Name = "tabDebug";
            this.tabDebug.Size = new System.Drawing.Size(492, 451);
            this.tabDebug.Text = "Debug";
            // 
            // checkDebugZout
            // 
            this.checkDebugZout.Location = new System.Drawing.Point(3, 172);
            this.checkDebugZout.Name = "checkDebugZout";
            this.checkDebugZout.Properties.Caption = "Zout";
            this.checkDebugZout.Size = new System.Drawing.Size(182, 19);
            this.checkDebugZout.TabIndex = 27;
            // 
            // checkDebugSalesDoc
            // 
            this.checkDebugSalesDoc.Location = new System.Drawing.Point(3, 147);
            this.checkDebugSalesDoc.Name = "checkDebugSalesDoc";
            this.checkDebugSalesDoc.Properties.Caption = "SalesDoc Processing";
            this.checkDebugSalesDoc.Size = new System.Drawing.Size(182, 19);
            this.checkDebugSalesDoc.TabIndex = 26;
            // 
            // checkDebugMercuryXmlLog
            // 
            this.checkDebugMercuryXmlLog.Location = new System.Drawing.Point(3, 122);
            this.checkDebugMercuryXmlLog.Name = "checkDebugMercuryXmlLog";
            this.checkDebugMercuryXmlLog.Properties.Caption = "Mercury XML Log";
            this.checkDebugMercuryXmlLog.Size = new System.Drawing.Size(182, 19);
            this.checkDebugMercuryXmlLog.TabIndex = 25;
            // 
            // checkDebugEps
            // 
            this.checkDebugEps.Location = new System.Drawing.Point(3, 97);
            this.checkDebugEps.Name = "checkDebugEps";
            this.checkDebugEps.Properties.Caption = "EPS";
            this.checkDebugEps.Size = new System.Drawing.Size(182, 19);
            this.checkDebugEps.TabIndex = 24;
            // 
            // checkDebugDatabaseVersion
            // 
            this.checkDebugDatabaseVersion.Location = new System.Drawing.Point(3, 72);
            this.checkDebugDatabaseVersion.Name = "checkDebugDatabaseVersion";
            this.checkDebugDatabaseVersion.Properties.Caption = "Database Version";
            this.checkDebugDatabaseVersion.Size = new System.Drawing.Size(182, 19);
            this.checkDebugDatabaseVersion.TabIndex = 23;
            // 
            // checkDebugConnection
            // 
            this.checkDebugConnection.Location = new System.Drawing.Point(3, 47);
            this.checkDebugConnection.Name = "checkDebugConnection";
            this.checkDebugConnection.Properties.Caption = "Connection";
            this.checkDebugConnection.Size = new System.Drawing.Size(182, 19);
            this.checkDebugConnection.TabIndex = 22;
            // 
            // checkDebugGeneral
            // 
            this.checkDebugGeneral.Location = new System.Drawing.Point(3, 22);
            this.checkDebugGeneral.Name = "checkDebugGeneral";
            this.checkDebugGeneral.Properties.Caption = "General";
            this.checkDebugGeneral.Size = new System.Drawing.Size(182, 19);
            this.checkDebugGeneral.TabIndex = 21;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(3, 3);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(393, 13);
            this.labelControl14.TabIndex = 19;
            this.labelControl14.Text = "These settings enable/disable log file debugging for the listed modules and actio" +
    "ns";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(516, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(74, 44);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // checkDebugReports
            // 
            this.checkDebugReports.Location = new System.Drawing.Point(3, 197);
            this.checkDebugReports.Name = "checkDebugReports";
            this.checkDebugReports.Properties.Caption = "Reports";
            this.checkDebugReports.Size = new System.Drawing.Size(182, 19);
            this.checkDebugReports.TabIndex = 28;
            // 
            // xConfigTerm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 503);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.buttonClose);
            this.Name = "xConfigTerm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xConfigTerm";
            this.Load += new System.EventHandler(this.xConfigTerm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkConsolidateLikeItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNotifyNotEnoughOnHand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSellBelowOnHand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custInfoLineListBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCustInfoLine1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintDesc2OnReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintAttr2OnReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintDesc3OnReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintSizeAttrOnReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintDesc4OnReceipt.Properties)).EndInit();
            this.tabHardware.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mPoleDisplay_GroupPanel)).EndInit();
            this.mPoleDisplay_GroupPanel.ResumeLayout(false);
            this.mPoleDisplay_GroupPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poleDisplayTabControl)).EndInit();
            this.poleDisplayTabControl.ResumeLayout(false);
            this.poleComTabPage.ResumeLayout(false);
            this.poleComTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDataBits_CB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPort_CB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBaudRate_CB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mParity_CB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStopBits_CB.Properties)).EndInit();
            this.poleScreenTabPage.ResumeLayout(false);
            this.poleScreenTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPoleScreenId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGreetingLine1_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGreetingLine2_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlPrinters)).EndInit();
            this.tabControlPrinters.ResumeLayout(false);
            this.tabReceiptPrinter.ResumeLayout(false);
            this.tabReceiptPrinter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEpsPrintItemized.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkReceiptAutoPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptPrinterHorzAdjust_SE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptLayout_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptPrinterCB.Properties)).EndInit();
            this.tabReportPrinter.ResumeLayout(false);
            this.tabReportPrinter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboReportLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboReportPrinter.Properties)).EndInit();
            this.tabDebug.ResumeLayout(false);
            this.tabDebug.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugZout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugSalesDoc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugMercuryXmlLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugEps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugDatabaseVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugConnection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugGeneral.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugReports.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
        /// <summary>
        /// The list behind custInfoLineListBS. LoadTerminalSettings replaces it on each call, and
        /// the lookups read it only through the binding source.
        /// </summary>
        private List<cSetting> custInfoLineList;

    }
}
