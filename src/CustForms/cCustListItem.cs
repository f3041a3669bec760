/*
 * Wraps a Customer entity as a flat row of string fields, copied once when the row is built.
 * BuildList turns an EntityList of customers into a List of these rows in the same order. The
 * Customer property keeps the source entity, so a caller can get it back from a selected row. The
 * copied fields do not follow later changes to that entity.
 */
using System.Collections.Generic;
using IdeaBlade.Persistence;
using Model;
using System.Windows.Forms;

namespace FrontEndV1_4.CustForms
{
    public class cCustListItem
    {
        /// <summary>
        /// Throws if pItem is null, because every field is read from it.
        /// </summary>
        public cCustListItem(Customer pItem)
        {
            Customer = pItem;
            this.CustomerId = pItem.CustomerId;
            this.FirstName = pItem.FirstName;
            this.LastName = pItem.LastName;
            this.Address1 = pItem.Address1;
            this.Address2 = pItem.Address2;
            this.City = pItem.City;
            this.State = pItem.State;
            this.Zip = pItem.Zip;
            this.Country = pItem.Country;
        }

        public Customer Customer { get; set; }
        public string CustomerId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }

        /// <summary>
        /// An empty pList yields an empty list, not null.
        /// </summary>
        public static List<cCustListItem> BuildList(EntityList<Customer> pList)
        {
            List<cCustListItem> mList = new List<cCustListItem>();

            foreach (Customer mItem in pList)
            {
                mList.Add(new cCustListItem(mItem));
            }

            return mList;
        }
    }
}
