/*
 * Prints a single till adjustment slip from a receipt tender record on a narrow custom-size page.
 * PrintReport skips null entities, builds the report, and fills its labels from the tender, the
 * store name and the current employee. It then sends the slip to the receipt printer when one is
 * valid, and falls back to an on-screen preview otherwise.
 */
using System;
using System.Drawing.Printing;
using Model;

namespace FrontEndV1_4.Reports
{
	public partial class xrTillAdjust : DevExpress.XtraReports.UI.XtraReport
	{
		public xrTillAdjust()
		{
			InitializeComponent();
			ShowPrintMarginsWarning = false;
		}

		/// <summary>
		/// Any exception thrown while printing is swallowed, and the ribbon preview opens instead.
		/// </summary>
		public static void PrintReport(Model.ReceiptTender receiptTender)
		{
			if (!Helper_Classes.cReceiptTender.isNullEntity(receiptTender))
			{
				xrTillAdjust xrTillAdjust = new xrTillAdjust();
				string title = string.Format("Till {0} Receipt", receiptTender.TenderType);
				xrTillAdjust.SetDataSourceAndBindings(receiptTender, title);
				xrTillAdjust.PrintingSystem.ShowMarginsWarning = false;

				if (cPrinter.isValid)
				{
					try
					{
						xrTillAdjust.Print(cPrinter.ReceiptPrinterName);
					}
					catch
					{
						xrTillAdjust.ShowPreview();
					}
				}
				else xrTillAdjust.ShowPreview();
			}
		}

		/// <summary>
		/// Amount and DateTime use their default ToString formatting; the employee shown is the
		/// currently logged-in username, not one taken from the tender.
		/// </summary>
		public void SetDataSourceAndBindings(Model.ReceiptTender mTillAdjust, string Title)
		{
			this.xrLabel1.Text = Title;
			this.PrintingSystem.ShowMarginsWarning = false;
			this.xAmount.Text = mTillAdjust.Amount.ToString();
			this.xDateTime.Text = mTillAdjust.DateTime.ToString();
			this.xStore.Text = cCompany.StoreName;
			this.xEmployee.Text = Helper_Classes.cEmployee.Username;
			this.xReason.Text = mTillAdjust.Reason;
		}

		public void Print()
		{
			var ds = new DevExpress.XtraReports.UI.ReportPrintTool(this);
			ds.Print();
		}

		public void Print(string printerName)
		{
			var ds = new DevExpress.XtraReports.UI.ReportPrintTool(this);
			ds.Print(printerName);
		}

		public void ShowPreview()
		{
			var ds = new DevExpress.XtraReports.UI.ReportPrintTool(this);
			ds.ShowRibbonPreview();
		}

		public void ShowPreviewDialog()
		{
			var ds = new DevExpress.XtraReports.UI.ReportPrintTool(this);
			ds.ShowRibbonPreviewDialog();
		}
	}
}
