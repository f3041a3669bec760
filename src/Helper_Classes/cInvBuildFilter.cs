using System;
using FrontEndV1_4.InvForms;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Item search criteria for cInventory.BuildPagedQuery: for each field, the value, whether it
    /// is used (_Check) and for text fields how it is compared (_Type, a cInvBuildFilterTypes
    /// label). A new filter uses no field, so it lists every item of the company.
    /// </summary>
    public class cInvBuildFilter
    {
        public cInvBuildFilter()
        {
            Sku = ""; Sku_Type = cInvBuildFilterTypes.typeStartsWith;
            Descrip = ""; Descrip_Type = cInvBuildFilterTypes.typeContains;
            Descrip2 = ""; Descrip2_Type = cInvBuildFilterTypes.typeContains;
            Descrip3 = ""; Descrip3_Type = cInvBuildFilterTypes.typeContains;
            Descrip4 = ""; Descrip4_Type = cInvBuildFilterTypes.typeContains;
            Size = ""; Size_Type = cInvBuildFilterTypes.typeStartsWith;
            Attribute = ""; Attribute_Type = cInvBuildFilterTypes.typeStartsWith;
            Attribute2 = ""; Attribute2_Type = cInvBuildFilterTypes.typeStartsWith;
            Price_Type = cInvBuildFilterTypes.typeBetween;
        }

        public bool isContinue { get; set; }

        public string Sku { get; set; }
        public bool Sku_Check { get; set; }
        public string Sku_Type { get; set; }

        public string Descrip { get; set; }
        public bool Descrip_Check { get; set; }
        public string Descrip_Type { get; set; }

        public string Descrip2 { get; set; }
        public bool Descrip2_Check { get; set; }
        public string Descrip2_Type { get; set; }

        public string Descrip3 { get; set; }
        public bool Descrip3_Check { get; set; }
        public string Descrip3_Type { get; set; }

        public string Descrip4 { get; set; }
        public bool Descrip4_Check { get; set; }
        public string Descrip4_Type { get; set; }

        public string Size { get; set; }
        public bool Size_Check { get; set; }
        public string Size_Type { get; set; }

        public string Attribute { get; set; }
        public bool Attribute_Check { get; set; }
        public string Attribute_Type { get; set; }

        public string Attribute2 { get; set; }
        public bool Attribute2_Check { get; set; }
        public string Attribute2_Type { get; set; }

        public long? Department { get; set; }
        public bool Department_Check { get; set; }

        public string Category { get; set; }
        public bool Category_Check { get; set; }

        public string Vendor { get; set; }
        public bool Vendor_Check { get; set; }

        public bool Inactive { get; set; }
        public bool Inactive_Check { get; set; }

        public bool Price_Check { get; set; }
        public string Price_Type { get; set; }
        public decimal Price_var1 { get; set; }
        public decimal Price_var2 { get; set; }

        /// <summary>
        /// The lower of the two prices, the first bound of a Between.
        /// </summary>
        public decimal Price_var1get { get { return Math.Min(Price_var1, Price_var2); } }

        /// <summary>
        /// The higher of the two prices, the second bound of a Between.
        /// </summary>
        public decimal Price_var2get { get { return Math.Max(Price_var1, Price_var2); } }
    }
}
