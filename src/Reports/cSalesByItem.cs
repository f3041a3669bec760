/*
 * Builds the sales-by-item report from receipt details filtered by a date range and a set of
 * departments. Both entry points first show the date and department filter form, and they stop if
 * the user does not continue. RunReport then loads the details one department at a time behind a
 * progress box and prints them in a layout chosen from the printing settings. RunReportAsync loads
 * the same details and returns them as plain cSalesByItemData rows, wrapped in a
 * cSalesByItemResult together with the chosen date range. RunReportAsync also records its progress
 * in static counters that getProgressUnit turns into a percentage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;
using IdeaBlade.Persistence;
using FrontEndV1_4.Filters;


namespace FrontEndV1_4.Reports
{
    public class cSalesByItem
    {
        public static bool asyncRunning = false;
        public static string progressString = "";
		/// <summary>
		/// Progress counters written by RunReportAsync and read by getProgressUnit; being static,
		/// they are shared by every caller in the process.
		/// </summary>
		private static int count;
		private static int countTotal;

        /// <summary>
        /// The progress box advances one step per department code, so three departments show 1/3,
        /// 2/3 and then 3/3 before it closes.
        /// </summary>
        public static void RunReport(PersistenceManager pPersMgr)
        {
            cFilters retMe = Filters.xFilterDateDept.ShowForm();
            if (retMe.isContinue)
            {
                EntityList<ReceiptDetail> enterys = new EntityList<ReceiptDetail>();
                int prog = 0;
                int progT = retMe.DepartmentCodes.Count;
                Prompts.cProgressBox.Show();
                Prompts.cProgressBox.UpdateProgress(prog, progT, "Loading Data");
                foreach (long? departmentCode in retMe.DepartmentCodes)
                {
                    prog++;
                    Prompts.cProgressBox.UpdateProgress(prog, progT, "Loading Data");
                    enterys.AddRange(FrontEndV1_4.Helper_Classes.cReceiptDetail.getList(pPersMgr, retMe.dateStart, retMe.dateEnd, departmentCode));
                }
                Prompts.cProgressBox.Close();
                if (enterys.Count > 0)
                {
					// The letter layout is used only when the setting equals "Letter" exactly; any
					// other value falls back to the default layout.
					if (Settings.PrintingSettings.Default.ReportLayout == "Letter")
					{
						Reports.xrSalesByItemLetter.PrintReport(enterys, retMe);
					}
					else
					{
						Reports.xrSalesByItem.PrintReport(enterys, retMe);
					}
				}
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("No Data Found");
                }
            }
        }
        /// <summary>
        /// Returns null when the filter form is cancelled; otherwise it returns one row per loaded
        /// receipt detail, in department order.
        /// </summary>
        public static cSalesByItemResult RunReportAsync(PersistenceManager pPersMgr)
        {
			cSalesByItemResult retVal = new cSalesByItemResult();
			cFilters retMe = Filters.xFilterDateDept.ShowForm();
			EntityList<ReceiptDetail> enterys = new EntityList<ReceiptDetail>();

            if (retMe.isContinue)
            {
				DateTime rptPrintTimeStart = DateTime.Now;

                // The counters are reset before the department loop, with the total set to the
                // number of departments, so count/countTotal tracks how many departments have been
                // loaded.
                count = 0;
                countTotal = retMe.DepartmentCodes.Count;
				retVal.dateRange_set(retMe);

                foreach (long? departmentCode in retMe.DepartmentCodes)
                {
					count++;
                    enterys.AddRange(FrontEndV1_4.Helper_Classes.cReceiptDetail.getList(pPersMgr, retMe.dateStart, retMe.dateEnd, departmentCode));
                }

				List<cSalesByItemData> enterys2 = new List<cSalesByItemData>();

				#region Linq Run
				// For the conversion phase the progress base switches to the number of loaded
				// details.
				count = 0;
				countTotal = enterys.Count;
				foreach (ReceiptDetail entery in enterys)
				{
					enterys2.Add(new cSalesByItemData(entery));
				}
				#endregion

				retVal.reportData = enterys2;
				cDebug.log_Report("Sales By Item", rptPrintTimeStart);
			}
			else 
				retVal = null;
			return retVal;
        }

        /// <summary>
        /// Gives the percent of the current phase as a whole number. 100 * count is computed in int
        /// and divided with integer division before widening, so 2 of 3 gives 200/3 = 66. A total
        /// of zero or less returns 0 instead of dividing by zero, and any exception is logged and
        /// also yields 0.
        /// </summary>
        public static int getProgressUnit
        {
            get
            {
                int retVal = 0;
                try
                {
                    if (countTotal <= 0)
                    {
                        retVal = 0;
                    }
                    else
                    {
                        long percentage = 100 * count / countTotal;
                        retVal = cConvert.ToInt((decimal)percentage);
                    }
                }
                catch (Exception Ex) { cDebug.log_Exception(Ex); }
                return retVal;
            }
        }
    }
    public class cSalesByItemData
    {
        public cSalesByItemData()
        {
            this.Barcode = "";
            this.DepartmentName = "";
            this.Description = "";
            this.ExtPrice = 0.00M;
            this.Quantity = 0.00M;
        }

        /// <summary>
        /// Copies the display fields from a receipt detail and converts ExtPrice and Quantity to
        /// decimal through cConvert.
        /// </summary>
        public cSalesByItemData(ReceiptDetail receiptDetail)
        {
            this.Barcode = receiptDetail.Barcode;
            this.DepartmentName = receiptDetail.DepartmentName;
            this.Description = receiptDetail.Description;
            this.ExtPrice = cConvert.ToDecimal(receiptDetail.ExtPrice);
            this.Quantity = cConvert.ToDecimal(receiptDetail.Quantity);
        }


        public string Barcode { get; set; }
        public string DepartmentName { get; set; }
        public string Description { get; set; }
        public decimal ExtPrice { get; set; }
        public decimal Quantity { get; set; }

    }
    public class cSalesByItemResult
    {
        public Filters.cDateRange dateRange;
        public List<cSalesByItemData> reportData;

        /// <summary>
        /// The defaults are a one-day range of today and an empty list, so a new result never has
        /// null fields.
        /// </summary>
        public cSalesByItemResult()
        {
            dateRange = new Filters.cDateRange(DateTime.Today, DateTime.Today);
            reportData = new List<cSalesByItemData>();
        }

        /// <summary>
        /// The end of the range is taken from filters.dateEnd_get, while the loading calls pass
        /// filters.dateEnd.
        /// </summary>
        public void dateRange_set(cFilters filters)
        {
            dateRange = new Filters.cDateRange(filters.dateStart, filters.dateEnd_get);
        }
    }
}
