/*
 * Holds the loaded company, inventory group and workstation in shared static properties and gives
 * the rest of the front end read-only views of them. Those objects must be assigned before the
 * views give company values. Until then, and whenever a field is missing, most getters swallow the
 * exception and return an empty string, null, false or a fixed default caption. Caption getters
 * return the company's own label only when it is non-null and non-empty. CostCode turns a cost
 * into the company's cost-code text by mapping each digit through the ten CostCode_n getters.
 */
using System.ServiceModel.Configuration;

namespace FrontEndV1_4
{
    using System;
    using System.Collections.Generic;
    using FrontEndV1_4.Helper_Classes;

    using Model;

    using System.Windows;
    using System.ComponentModel;

    using System.Xml.Linq;





    using System.Net.Mail;




    public class cCompany
    {
        /// <summary>
        /// Ends in a backslash, so a file name can be appended without adding a separator.
        /// </summary>
        public const string logFilePath = @"C:\ProgramData\DaldaRix\Logs\HeadOfficev1_4\";

        public const string modelUpdateFtp = @"ftp://203.0.113.10/FrontEndV1_4/bin/";


        public static string LocationId { get; set; }


        public static long? currentAddressId { get; set; }
        /// <summary>
        /// Null when no inventory group is loaded: reading InvGroupId on a null currentInvGroup
        /// throws, and the catch leaves tempValue null.
        /// </summary>
        public static long? currentInvGroupId
        {
            get
            {
                long? tempValue = null;
                try
                {
                    tempValue = currentInvGroup.InvGroupId;
                }
                catch { }

                return tempValue;
            }
        }

        /// <summary>
        /// Process-wide state read by nearly every getter below. Assign it once the company is
        /// loaded; while it is null those getters return their defaults instead of failing.
        /// </summary>
        public static CompanyInfo aCurrentCompany { get; set; }
        /// <summary>
        /// Source for the store name, tax and speed-menu getters, which use the same
        /// swallow-and-default pattern when it is null.
        /// </summary>
        public static InvGroup currentInvGroup { get; set; }
        /// <summary>
        /// Workstation location record, kept alongside the company and group as shared state.
        /// </summary>
        public static CompanyLocation currentWkst { get; set; }

        public static bool canReceiveTransferDefective { get; set; }



        /// <summary>
        /// Read from the application's company settings rather than from aCurrentCompany, so it has
        /// a value even before a company object is assigned.
        /// </summary>
        public static long? CompanyCode
        {
            get { return Settings.CompanySettings.Default.CompanyCode; }
        }

        /// <summary>
        /// Empty when no company is loaded; otherwise the company name as returned by cString.Trim.
        /// </summary>
        public static string CompanyName
        {
            get
            {
                string tempValue = "";

                try
                {
                    tempValue = cString.Trim(aCurrentCompany.CompanyName);
                }
                catch { }

                return tempValue;
            }
        }

        /// <summary>
        /// Encodes a cost one character at a time. For 12.50 the decimal prints as "12.50", giving
        /// CostCode_1 + CostCode_2 + CostCode_5 + CostCode_0. The separator matches no case and is
        /// dropped, as would a minus sign.
        /// </summary>
        public static string CostCode(decimal pCost)
        {
            string tempValue = "";

            try
            {

                // Formatted with the current culture, so the decimal separator may be a point or a
                // comma; either way the switch below skips it.
                string tempCost = pCost.ToString();
                string newCost = "";

                // Each pass removes exactly one leading character, so the loop ends once the
                // string is empty; an empty input is never possible here, since a decimal always
                // prints at least one digit.
                while (tempCost.Length > 0)
                {

                    // Takes the first character as a one-character string, so the switch cases
                    // compare strings rather than chars.
                    string tempNum = tempCost.Substring(0, 1);
                    tempCost = tempCost.Remove(0, 1);

                    switch (tempNum)
                    {
                        case "0":
                            newCost += CostCode_0;
                            break;
                        case "1":
                            newCost += CostCode_1;
                            break;
                        case "2":
                            newCost += CostCode_2;
                            break;
                        case "3":
                            newCost += CostCode_3;
                            break;
                        case "4":
                            newCost += CostCode_4;
                            break;
                        case "5":
                            newCost += CostCode_5;
                            break;
                        case "6":
                            newCost += CostCode_6;
                            break;
                        case "7":
                            newCost += CostCode_7;
                            break;
                        case "8":
                            newCost += CostCode_8;
                            break;
                        case "9":
                            newCost += CostCode_9;
                            break;
                        // Non-digit characters contribute nothing, so the encoded text can be
                        // shorter than the printed cost.
                        default:
                            break;
                    }
                }

                tempValue = newCost;
            }
            catch
            {
                // The CostCode_n getters catch their own errors and return empty, so a missing
                // company yields an empty code here rather than this plain-number fallback.
                tempValue = pCost.ToString();
            }

            return tempValue;
        }

        /// <summary>
        /// Code text for the digit 0, used by CostCode. Like the other nine, it returns empty when
        /// no company is loaded, and that digit then drops out of the encoded cost.
        /// </summary>
        public static string CostCode_0
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode0;
                }
                catch { return ""; }
            }
        }

        public static string CostCode_1
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode1;
                }
                catch { return ""; }
            }
        }

        public static string CostCode_2
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode2;
                }
                catch { return ""; }
            }
        }

        public static string CostCode_3
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode3;
                }
                catch { return ""; }
            }
        }

        public static string CostCode_4
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode4;
                }
                catch { return ""; }
            }
        }

        public static string CostCode_5
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode5;
                }
                catch { return ""; }
            }
        }

        public static string CostCode_6
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode6;
                }
                catch { return ""; }
            }
        }

        public static string CostCode_7
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode7;
                }
                catch { return ""; }
            }
        }

        public static string CostCode_8
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode8;
                }
                catch { return ""; }
            }
        }

        public static string CostCode_9
        {
            get
            {
                try
                {
                    return aCurrentCompany.CostCode9;
                }
                catch { return ""; }
            }
        }

        /// <summary>
        /// Caption for customer track date 1: the company label if it is non-null and non-empty,
        /// else "Track Date 1". A label of only spaces counts as set and is returned as is. The
        /// other track-date, UDF, description, attribute, item-location and receipt-notes captions
        /// follow the same rule.
        /// </summary>
        public static string CustTrackDate1
        {
            get
            {
                string tempValue = "Track Date 1";

                try
                {
                    // A null aCurrentCompany throws on the first check, and the catch keeps the
                    // default caption.
                    if (aCurrentCompany.CustTrackDate1Label != null) if (aCurrentCompany.CustTrackDate1Label != "") tempValue = aCurrentCompany.CustTrackDate1Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustTrackDate2
        {
            get
            {
                string tempValue = "Track Date 2";

                try
                {
                    if (aCurrentCompany.CustTrackDate2Label != null) if (aCurrentCompany.CustTrackDate2Label != "") tempValue = aCurrentCompany.CustTrackDate2Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustTrackDate3
        {
            get
            {
                string tempValue = "Track Date 3";

                try
                {
                    if (aCurrentCompany.CustTrackDate3Label != null) if (aCurrentCompany.CustTrackDate3Label != "") tempValue = aCurrentCompany.CustTrackDate3Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustTrackDate4
        {
            get
            {
                string tempValue = "Track Date 4";

                try
                {
                    if (aCurrentCompany.CustTrackDate4Label != null) if (aCurrentCompany.CustTrackDate4Label != "") tempValue = aCurrentCompany.CustTrackDate4Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustTrackDate5
        {
            get
            {
                string tempValue = "Track Date 5";

                try
                {
                    if (aCurrentCompany.CustTrackDate5Label != null) if (aCurrentCompany.CustTrackDate5Label != "") tempValue = aCurrentCompany.CustTrackDate5Label;
                }
                catch { }

                return tempValue;
            }
        }


        /// <summary>
        /// Customer UDF captions default to "UDF n" in capitals, unlike the vendor ones further
        /// down, which default to "Udf n".
        /// </summary>
        public static string CustUdf1
        {
            get
            {
                string tempValue = "UDF 1";

                try
                {
                    if (aCurrentCompany.CustUDF1Label != null) if (aCurrentCompany.CustUDF1Label != "") tempValue = aCurrentCompany.CustUDF1Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustUdf2
        {
            get
            {
                string tempValue = "UDF 2";

                try
                {
                    if (aCurrentCompany.CustUDF2Label != null) if (aCurrentCompany.CustUDF2Label != "") tempValue = aCurrentCompany.CustUDF2Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustUdf3
        {
            get
            {
                string tempValue = "UDF 3";

                try
                {
                    if (aCurrentCompany.CustUDF3Label != null) if (aCurrentCompany.CustUDF3Label != "") tempValue = aCurrentCompany.CustUDF3Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustUdf4
        {
            get
            {
                string tempValue = "UDF 4";

                try
                {
                    if (aCurrentCompany.CustUdf4Label != null) if (aCurrentCompany.CustUdf4Label != "") tempValue = aCurrentCompany.CustUdf4Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustUdf5
        {
            get
            {
                string tempValue = "UDF 5";

                try
                {
                    if (aCurrentCompany.CustUdf5Label != null) if (aCurrentCompany.CustUdf5Label != "") tempValue = aCurrentCompany.CustUdf5Label;
                }
                catch { }

                return tempValue;
            }
        }


        public static string CustUdf6
        {
            get
            {
                string tempValue = "UDF 6";

                try
                {
                    if (aCurrentCompany.CustUdf6Label != null) if (aCurrentCompany.CustUdf6Label != "") tempValue = aCurrentCompany.CustUdf6Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustUdf7
        {
            get
            {
                string tempValue = "UDF 7";

                try
                {
                    if (aCurrentCompany.CustUdf7Label != null) if (aCurrentCompany.CustUdf7Label != "") tempValue = aCurrentCompany.CustUdf7Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string CustUdf8
        {
            get
            {
                string tempValue = "UDF 8";

                try
                {
                    if (aCurrentCompany.CustUdf8Label != null) if (aCurrentCompany.CustUdf8Label != "") tempValue = aCurrentCompany.CustUdf8Label;
                }
                catch { }

                return tempValue;
            }
        }



        /// <summary>
        /// Description captions have defaults numbered 2 to 4 only; there is no Description1Label
        /// getter here.
        /// </summary>
        public static string Description2Label
        {
            get
            {
                string tempValue = "Description 2";

                try
                {
                    if (aCurrentCompany.D2Label != null) if (aCurrentCompany.D2Label != "") tempValue = aCurrentCompany.D2Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string Description3Label
        {
            get
            {
                string tempValue = "Description 3";

                try
                {
                    if (aCurrentCompany.D3Label != null) if (aCurrentCompany.D3Label != "") tempValue = aCurrentCompany.D3Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string Description4Label
        {
            get
            {
                string tempValue = "Description 4";

                try
                {
                    if (aCurrentCompany.D4Label != null) if (aCurrentCompany.D4Label != "") tempValue = aCurrentCompany.D4Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string AttributeLabel
        {
            get
            {
                string tempValue = "Attribute";

                try
                {
                    if (aCurrentCompany.AttrLabel != null) if (aCurrentCompany.AttrLabel != "") tempValue = aCurrentCompany.AttrLabel;
                }
                catch { }

                return tempValue;
            }
        }

        public static string Attribute2Label
        {
            get
            {
                string tempValue = "Attribute 2";

                try
                {
                    if (aCurrentCompany.Attr2Label != null) if (aCurrentCompany.Attr2Label != "") tempValue = aCurrentCompany.Attr2Label;
                }
                catch { }

                return tempValue;
            }
        }

        /// <summary>
        /// Item-location defaults are "ItemLoc1" to "ItemLoc6", with no space before the number.
        /// </summary>
        public static string ItemLoc1Label
        {
            get
            {
                string tempValue = "ItemLoc1";

                try
                {
                    if (aCurrentCompany.ItemLoc1Label != null) if (aCurrentCompany.ItemLoc1Label != "") tempValue = aCurrentCompany.ItemLoc1Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string ItemLoc2Label
        {
            get
            {
                string tempValue = "ItemLoc2";

                try
                {
                    if (aCurrentCompany.ItemLoc2Label != null) if (aCurrentCompany.ItemLoc2Label != "") tempValue = aCurrentCompany.ItemLoc2Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string ItemLoc3Label
        {
            get
            {
                string tempValue = "ItemLoc3";

                try
                {
                    if (aCurrentCompany.ItemLoc3Label != null) if (aCurrentCompany.ItemLoc3Label != "") tempValue = aCurrentCompany.ItemLoc3Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string ItemLoc4Label
        {
            get
            {
                string tempValue = "ItemLoc4";

                try
                {
                    if (aCurrentCompany.ItemLoc4Label != null) if (aCurrentCompany.ItemLoc4Label != "") tempValue = aCurrentCompany.ItemLoc4Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string ItemLoc5Label
        {
            get
            {
                string tempValue = "ItemLoc5";

                try
                {
                    if (aCurrentCompany.ItemLoc5Label != null) if (aCurrentCompany.ItemLoc5Label != "") tempValue = aCurrentCompany.ItemLoc5Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string ItemLoc6Label
        {
            get
            {
                string tempValue = "ItemLoc6";

                try
                {
                    if (aCurrentCompany.ItemLoc6Label != null) if (aCurrentCompany.ItemLoc6Label != "") tempValue = aCurrentCompany.ItemLoc6Label;
                }
                catch { }

                return tempValue;
            }
        }

        /// <summary>
        /// Passes the company's remark through unchanged, so it can be null. Only a missing company
        /// turns it into an empty string.
        /// </summary>
        public static string PoRemark
        {
            get
            {
                try
                {
                    return aCurrentCompany.PoRemark;
                }
                catch
                {
                    return "";
                }
            }
        }

       /// <summary>
       /// False when no company is loaded or when ShowAttr2 is null: reading Value on an empty
       /// bool? throws, and the catch returns false.
       /// </summary>
       public static bool ShowAttr2 {
          get {
             try {
                bool? result = aCurrentCompany.ShowAttr2;
                return result.Value;
             } catch { return false; }
          }
       }

        /// <summary>
        /// Tests aCurrentCompany for null before reading the label. The result matches the
        /// catch-based caption getters above: "Udf 1" whenever the company or its label is missing
        /// or empty.
        /// </summary>
        public static string VendUdf1Label
        {
            get
            {
                string tempValue = "Udf 1";

                try
                {
                    if (aCurrentCompany != null) if (aCurrentCompany.VendUdf1Label != null) if (aCurrentCompany.VendUdf1Label != "") tempValue = aCurrentCompany.VendUdf1Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string VendUdf2Label
        {
            get
            {
                string tempValue = "Udf 2";

                try
                {
                    if (aCurrentCompany != null) if (aCurrentCompany.VendUdf2Label != null) if (aCurrentCompany.VendUdf2Label != "") tempValue = aCurrentCompany.VendUdf2Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string VendUdf3Label
        {
            get
            {
                string tempValue = "Udf 3";

                try
                {
                    if (aCurrentCompany != null) if (aCurrentCompany.VendUdf3Label != null) if (aCurrentCompany.VendUdf3Label != "") tempValue = aCurrentCompany.VendUdf3Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string VendUdf4Label
        {
            get
            {
                string tempValue = "Udf 4";

                try
                {
                    if (aCurrentCompany != null) if (aCurrentCompany.VendUdf4Label != null) if (aCurrentCompany.VendUdf4Label != "") tempValue = aCurrentCompany.VendUdf4Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string VendUdf5Label
        {
            get
            {
                string tempValue = "Udf 5";

                try
                {
                    if (aCurrentCompany != null) if (aCurrentCompany.VendUdf5Label != null) if (aCurrentCompany.VendUdf5Label != "") tempValue = aCurrentCompany.VendUdf5Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string VendUdf6Label
        {
            get
            {
                string tempValue = "Udf 6";

                try
                {
                    if (aCurrentCompany != null) if (aCurrentCompany.VendUdf6Label != null) if (aCurrentCompany.VendUdf6Label != "") tempValue = aCurrentCompany.VendUdf6Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string VendUdf7Label
        {
            get
            {
                string tempValue = "Udf 7";

                try
                {
                    if (aCurrentCompany != null) if (aCurrentCompany.VendUdf7Label != null) if (aCurrentCompany.VendUdf7Label != "") tempValue = aCurrentCompany.VendUdf7Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string VendUdf8Label
        {
            get
            {
                string tempValue = "Udf 8";

                try
                {
                    if (aCurrentCompany != null)if(aCurrentCompany.VendUdf8Label!=null) if (aCurrentCompany.VendUdf8Label != "") tempValue = aCurrentCompany.VendUdf8Label;
                }
                catch { }

                return tempValue;
            }
        }


        /// <summary>
        /// The company flag goes through cConvert.ToBool. Any exception, including a missing
        /// company, gives false, so the permission reads as off by default.
        /// </summary>
        public static bool AllowCashReturn
        {
            get
            {
                try
                {
                    return cConvert.ToBool(aCurrentCompany.AllowCashReturn);
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Same fallback as AllowCashReturn: false whenever the company or its flag can't be read.
        /// </summary>
        public static bool AllowCreditReturn
        {
            get
            {
                try
                {
                    return cConvert.ToBool(aCurrentCompany.AllowCreditReturn);
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Empty when no company is loaded or the company has no motto.
        /// </summary>
        public static string Motto
        {
            get
            {
                string tempValue = "";

                try
                {
                    tempValue = aCurrentCompany.Motto ?? "";
                }
                catch
                { }


                return tempValue;
            }
        }

        /// <summary>
        /// Comes from the current inventory group, not the company. It is empty when no group is
        /// loaded, but a null DisplayName on a loaded group is returned as null.
        /// </summary>
        public static string StoreName
        {
            get
            {
                string tempValue = "";

                try
                {
                    tempValue = currentInvGroup.DisplayName;
                }
                catch
                { }


                return tempValue;
            }
        }

        /// <summary>
        /// Unlike the other flags in this class, defaults to true when no inventory group is
        /// loaded.
        /// </summary>
        public static bool TaxAfterDiscount
        {
            get
            {
                try
                {
                    // When a group is loaded, cConvert.ToBool_True decides the value from the
                    // group's setting.
                    return cConvert.ToBool_True(currentInvGroup.TaxAfterDiscount);
                }
                catch { return true; }
            }
        }

        /// <summary>
        /// Null when no inventory group is loaded.
        /// </summary>
        public static TaxGroups TaxGroup
        {
            get
            {
                try
                {
                    return currentInvGroup.TaxGroups;
                }
                catch { return null; }
            }
        }

        public static long? TaxGroupId
        {
            get
            {
                try
                {
                    // Read straight from the group, so it may be null even when a group is loaded.
                    return currentInvGroup.TaxGroupId;
                }
                catch { return null; }
            }
        }




        /// <summary>
        /// Taken from the operating system's current region, not from the company record, so every
        /// company on one machine gets the same symbol. It is empty only if the region lookup
        /// throws.
        /// </summary>
        public static string CurrencySymbol
        {
            get
            {
                string tempValue = "";

                try
                {
                    System.Globalization.RegionInfo regionInfo = System.Globalization.RegionInfo.CurrentRegion;


                    tempValue = regionInfo.CurrencySymbol;


                }
                catch { }

                return tempValue;
            }
        }



        /// <summary>
        /// Receipt notes captions default to "Notes 1" through "Notes 4" and "Notes Long" under the
        /// same non-null, non-empty rule.
        /// </summary>
        public static string ReceiptNotes1Label
        {
            get
            {
                string tempValue = "Notes 1";

                try
                {
                    if (aCurrentCompany.ReceiptNotes1Label != null) if (aCurrentCompany.ReceiptNotes1Label != "") tempValue = aCurrentCompany.ReceiptNotes1Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string ReceiptNotes2Label
        {
            get
            {
                string tempValue = "Notes 2";

                try
                {
                    if (aCurrentCompany.ReceiptNotes2Label != null) if (aCurrentCompany.ReceiptNotes2Label != "") tempValue = aCurrentCompany.ReceiptNotes2Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string ReceiptNotes3Label
        {
            get
            {
                string tempValue = "Notes 3";

                try
                {
                    if (aCurrentCompany.ReceitpNotes3Label != null) if (aCurrentCompany.ReceitpNotes3Label != "") tempValue = aCurrentCompany.ReceitpNotes3Label;
                }
                catch { }

                return tempValue;
            }
        }

        public static string ReceiptNotes4Label
        {
            get
            {
                string tempValue = "Notes 4";

                try
                {
                    if (aCurrentCompany.ReceiptNotes4Label != null) if (aCurrentCompany.ReceiptNotes4Label != "") tempValue = aCurrentCompany.ReceiptNotes4Label;
                }
                catch { }

                return tempValue;
            }
        }


        public static string ReceiptNotesLongLabel
        {
            get
            {
                string tempValue = "Notes Long";

                try
                {
                    if (aCurrentCompany.ReceiptNotesLongLabel != null) if (aCurrentCompany.ReceiptNotesLongLabel != "") tempValue = aCurrentCompany.ReceiptNotesLongLabel;
                }
                catch { }

                return tempValue;
            }
        }

        /// <summary>
        /// True only when an inventory group is loaded and its SpeedMenuId has a value; every other
        /// case, including a null group, falls through to false.
        /// </summary>
        public static bool SpeedMenuAssigned
        {
            get
            {
                try
                {
                    if (currentInvGroup.SpeedMenuId.HasValue) return true;
                }
                catch { }

                return false;
            }
        }

        /// <summary>
        /// Converted through cConvert.ToInt64Var. Null when no inventory group is loaded or the
        /// conversion throws.
        /// </summary>
        public static long? SpeedMenuId
        {
            get
            {
                try
                {
                    return cConvert.ToInt64Var(currentInvGroup.SpeedMenuId);
                }
                catch { }

                return null;
            }
        }


    }
}
