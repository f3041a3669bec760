/*
 * Wraps each package group offered for an inventory item so a chosen item and quantity can be
 * tracked against it. buildList asks cPackagesGroup.getList for the item's groups and builds one
 * cDocPackItem per group, each preloaded with the group's item list and its default item.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using System.Collections.Generic;
using System.Windows;
using Model;
using FrontEndV1_4.Prompts;
using System.Linq.Expressions;

namespace FrontEndV1_4.Helper_Classes
{
    public class cDocPackItem
    {
        public long? InvGroupId = null;
        public long? ItemNum = null;

        public PackagesGroup PackagesGroup;
        public EntityList<PackagesItem> PackagesItems;
        public ReceiptPackItem ReceiptPackItem;

        /// <summary>
        /// An empty pack with no group, no current item and a quantity of 0.
        /// </summary>
        public cDocPackItem()
        {
            this.PackagesGroup = null;
            this.PackagesItems = new EntityList<PackagesItem>();
            this.Quantity = 0;
            this.ReceiptPackItem = null;
        }

        public cDocPackItem(PackagesGroup pGroup)
        {


            // The default item comes from cPackagesItem.getDefault; ItemNum below is read from it
            // and stays null if that cast or read throws.
            this.currentItem = cPackagesItem.getDefault(pGroup);

            // Taken from the company's current inventory group at construction time, not from the
            // group.
            this.InvGroupId = cCompany.currentInvGroupId;

            try{
                 this.ItemNum = ((PackagesItemDataRow)(this.currentItem)).ItemNum;
            }catch{}

            this.PackagesItems = new EntityList<PackagesItem>();
            this.PackagesItems.ReplaceRange(cPackagesItem.getList(pGroup));
            this.PackagesGroup = pGroup;
            
        }

        public static List<cDocPackItem> buildList(Inventory pItem) {

            List<cDocPackItem> fPacks = new List<cDocPackItem>();

            EntityList<PackagesGroup> fPackGroups = new EntityList<PackagesGroup>();
            fPackGroups.ReplaceRange(cPackagesGroup.getList(pItem));

            foreach (PackagesGroup fGroup in fPackGroups) {
                fPacks.Add(new cDocPackItem(fGroup));
            }

            return fPacks;
        }

        public PackagesItem currentItem { get; set; }      

        public string GroupName {
            get {
                try {
                    return ((PackagesGroupDataRow)(this.PackagesGroup)).GroupName;
                }
                catch {
                    return "";
                }
            }
        }

        public decimal Quantity { get; set; }        
     
    }
}
