/*
 * Holds two flags and a Customer, which start as false and null until a caller sets them.
 */
using Model;

namespace FrontEndV1_4.CustForms
{
    public class cCustSelectItem
    {
        public bool isContinue;
        public bool isClear;
        public Customer Customer;

        public cCustSelectItem()
        {
            isClear = false;
            isContinue = false;
            Customer = null;
        }
    }
}
