using System;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cTransferHeader
    {
        /// <summary>
        /// A new transfer of the current company with the next free TransferId, which is also its
        /// number; it is in the manager but not saved.
        /// </summary>
        public static TransferHeader CreateNew()
        {
            TransferHeader lItem = Form1.mPersMgr.CreateEntity<TransferHeader>();
            Form1.mPersMgr.GenerateId(lItem, TransferHeaderDataRow.TransferIdEntityColumn);
            lItem.AddToManager();
            lItem.CompanyCode = cCompany.CompanyCode;
            lItem.TransferNum = cConvert.ToString(lItem.TransferId);
            lItem.TransferDateTime = DateTime.Now;
            return lItem;
        }

        public static bool isNullEntity(TransferHeader pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else return false;
        }
    }
}
