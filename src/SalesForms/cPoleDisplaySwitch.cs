/*
 * Forwards pole-display requests to cPoleDisplayScreen, but only when PrintingSettings'
 * PoleDisplayType equals cCompanyConstants.PoleDisplayType_Screen; for any other type every method
 * returns without doing anything. The setting is read again on each call, so a change to it
 * affects the next call. The class holds no state of its own. Each method passes its arguments
 * straight through, or first turns detail or header values into decimals for cPoleDisplayScreen.
 */
using System.ComponentModel;

using System.Windows.Forms;
using System.Xml.Serialization;

using IdeaBlade.Util;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using AuthorizeNet;


using Model;

namespace FrontEndV1_4.SalesForms
{
  public class cPoleDisplaySwitch
  {
    public static void ShowForm()
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.ShowForm();
    }
    public static void CloseForm()
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.CloseForm();
    }
    public static void Clear_Full()
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.Clear_Full();
    }

    /// <summary>
    /// Values from the temporary detail are converted with a precision argument of 2. The
    /// ReceiptDetail overload below uses the one-argument conversion.
    /// </summary>
    public static void Show_DescAndPrice(Helper_Classes.cDocDetailTemp aReceiptDetail)
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.AddUpdateLine(aReceiptDetail.Description, cConvert.ToDecimal(aReceiptDetail.ExtPrice, 2), cConvert.ToDecimal(aReceiptDetail.Quantity, 2), aReceiptDetail);
    }

    /// <summary>
    /// The detail object itself is passed as the last argument, along with its description,
    /// extended price and quantity.
    /// </summary>
    public static void Show_DescAndPrice(ReceiptDetail aReceiptDetail)
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.AddUpdateLine(aReceiptDetail.Description, cConvert.ToDecimal(aReceiptDetail.ExtPrice), cConvert.ToDecimal(aReceiptDetail.Quantity), aReceiptDetail);
    }
    /// <summary>
    /// The price and quantity come from the caller instead of the detail, so the line shown can
    /// differ from the detail's own ExtPrice and Quantity.
    /// </summary>
    public static void Show_DescAndPrice(ReceiptDetail aReceiptDetail, decimal price, decimal quantity)
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.AddUpdateLine(aReceiptDetail.Description, price, quantity, aReceiptDetail);
    }

    /// <summary>
    /// Same body as the single-argument ReceiptDetail overload of Show_DescAndPrice.
    /// </summary>
    public static void Show_DescAndPrice2(ReceiptDetail aReceiptDetail)
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.AddUpdateLine(aReceiptDetail.Description, cConvert.ToDecimal(aReceiptDetail.ExtPrice), cConvert.ToDecimal(aReceiptDetail.Quantity), aReceiptDetail);
    }

    public static void Show_ReceiptDiscAmt(Helper_Classes.cDocHeaderTemp aReceiptHeader)
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
      {
        // The discount is negated so it shows as a deduction. For example, a ReceiptDiscAmt of
        // 5.00 appears as -5.00 with quantity 1.
        cPoleDisplayScreen.Show_DescAndPrice("Receipt Discount", 0 - cConvert.ToDecimal(aReceiptHeader.ReceiptDiscAmt, 2), 1);
        // After the discount line, tax, adjusted subtotal and total are shown again. Total is
        // converted without the precision argument, unlike Tax and SubTotalAdj.
        cPoleDisplayScreen.Show_TaxAmt(cConvert.ToDecimal(aReceiptHeader.Tax, 2), cConvert.ToDecimal(aReceiptHeader.SubTotalAdj, 2), cConvert.ToDecimal(aReceiptHeader.Total));
      }
    }

    public static void Show_ReceiptDiscAmt(ReceiptHeader aReceiptHeader)
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
      {
        // Same two steps as the temporary-header overload, but with one-argument conversions
        // throughout.
        cPoleDisplayScreen.Show_DescAndPrice("Receipt Discount", 0 - cConvert.ToDecimal(aReceiptHeader.ReceiptDiscAmt), 1);
        cPoleDisplayScreen.Show_TaxAmt(cConvert.ToDecimal(aReceiptHeader.Tax), cConvert.ToDecimal(aReceiptHeader.SubTotalAdj), cConvert.ToDecimal(aReceiptHeader.Total));
      }
    }

    public static void Show_Total(string descriptionText, decimal price)
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.Show_Total(descriptionText, price);
    }

    /// <summary>
    /// Description, price, quantity and detail are passed through unchanged.
    /// </summary>
    public static void Show_DescAndPriceVoid(string descritionText, decimal price, decimal quantity, ReceiptDetail aReceiptDetail)
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.Show_DescAndPriceVoid(descritionText, price, quantity, aReceiptDetail);
    }

    public static void Show_Greeting()
    {
      if(Settings.PrintingSettings.Default.PoleDisplayType == cCompanyConstants.PoleDisplayType_Screen)
        cPoleDisplayScreen.Show_Greeting();
    }
  }
}
