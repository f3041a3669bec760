/*
 * Holds one customer search: for each field a value, a use flag and a comparison label, filled in
 * by a form and passed on to cCustomer.BuildPagedQuery. The constructor sets the customer's own
 * fields directly but copies the address fields from a new cAddressFilter, so the address defaults
 * are kept in that one class. getAddressFilter goes the other way and wraps this object in a new
 * cAddressFilter for address lookups.
 */
namespace FrontEndV1_4.CustForms
{
    /// <summary>
    /// Customer search criteria: for each field, the value, whether it is used (_Check) and how it
    /// is compared (_Type, an InvForms.cInvBuildFilterTypes label). Every field starts unused and
    /// empty, compared with "Starts With".
    /// </summary>
    public class cCustBuildFilter
    {
        public cCustBuildFilter()
        {
            // The _Check flags are left false, so a new filter asks for nothing until a caller
            // sets them; xCustomerList.BuildFilter sets each one from whether its box was
            // non-empty.
            CustomerId = ""; CustomerId_Type = InvForms.cInvBuildFilterTypes.typeStartsWith;
            FirstName = ""; FirstName_Type = InvForms.cInvBuildFilterTypes.typeStartsWith;
            LastName = ""; LastName_Type = InvForms.cInvBuildFilterTypes.typeStartsWith;
            Phone = ""; Phone_Type = InvForms.cInvBuildFilterTypes.typeStartsWith;
            Email = ""; Email_Type = InvForms.cInvBuildFilterTypes.typeStartsWith;

            // Address defaults are not written here, so changing them in cAddressFilter changes
            // them for customer searches too.
            cAddressFilter lAddress = new cAddressFilter();
            Address1 = lAddress.Address1; Address1_Type = lAddress.Address1_Type;
            Address2 = lAddress.Address2; Address2_Type = lAddress.Address2_Type;
            City = lAddress.City; City_Type = lAddress.City_Type;
            State = lAddress.State; State_Type = lAddress.State_Type;
            Zip = lAddress.Zip; Zip_Type = lAddress.Zip_Type;
            Country = lAddress.Country; Country_Type = lAddress.Country_Type;
        }

        /// <summary>
        /// The address part of the filter, for cAddress.FindAddressIds.
        /// </summary>
        public cAddressFilter getAddressFilter()
        {
            // A new cAddressFilter is built on every call.
            return new cAddressFilter(this);
        }

        public bool isContinue { get; set; }

        /// <summary>
        /// Each _Type holds a cInvBuildFilterTypes label; xCustomerList always sets typeStartsWith
        /// on the four fields it fills.
        /// </summary>
        public string CustomerId { get; set; }
        public bool CustomerId_Check { get; set; }
        public string CustomerId_Type { get; set; }

        public string FirstName { get; set; }
        public bool FirstName_Check { get; set; }
        public string FirstName_Type { get; set; }

        public string LastName { get; set; }
        public bool LastName_Check { get; set; }
        public string LastName_Type { get; set; }

        public string Phone { get; set; }
        public bool Phone_Check { get; set; }
        public string Phone_Type { get; set; }

        public string Email { get; set; }
        public bool Email_Check { get; set; }
        public string Email_Type { get; set; }

        public string Address1 { get; set; }
        public bool Address1_Check { get; set; }
        public string Address1_Type { get; set; }

        public string Address2 { get; set; }
        public bool Address2_Check { get; set; }
        public string Address2_Type { get; set; }

        public string City { get; set; }
        public bool City_Check { get; set; }
        public string City_Type { get; set; }

        public string State { get; set; }
        public bool State_Check { get; set; }
        public string State_Type { get; set; }

        public string Zip { get; set; }
        public bool Zip_Check { get; set; }
        public string Zip_Type { get; set; }

        public string Country { get; set; }
        public bool Country_Check { get; set; }
        public string Country_Type { get; set; }
    }
}
