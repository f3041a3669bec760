/*
 * Creates and queries ReceivingHeader entities. The one-argument CreateNew asks the server for the
 * next receive number through getNextReceiveNum, then the two-argument overload builds the header
 * stamped with the current employee and time; both return null when an exception is thrown.
 * getList loads headers for any number of locations by querying them in batches of at most ten ids
 * and merging all results into one list.
 */
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using System.Collections.Generic;

namespace FrontEndV1_4.Helper_Classes {
    public class cReceivingHeader {

        public static ReceivingHeader CreateNew(string locationId) {
            try {
                long tReceiveNum = getNextReceiveNum(locationId);
                // getNextReceiveNum returns 0 on failure instead of throwing, so in that case the
                // header is created with number 0.
                return CreateNew(locationId, tReceiveNum);
            }
            catch { return null; }
        }
        public static ReceivingHeader CreateNew(string locationId, long nextReceiveNum) {
            try {
                ReceivingHeader tNewItem = ReceivingHeader.Create(Form1.mPersMgr, locationId, nextReceiveNum);
                tNewItem.EmployeeId = cEmployee.EmployeeId;
                tNewItem.CreatedBy = cEmployee.EmployeeId;
                tNewItem.ReceiveDateTime = DateTime.Now;

                return tNewItem;
            }
            catch { return null; }
        }
        /// <summary>
        /// The ids are copied first so the caller's list is not changed. Example: 23 ids send two
        /// batches of ten through the recursive call, and the final In clause below covers the
        /// remaining 3.
        /// </summary>
        public static EntityList<ReceivingHeader> getList(PersistenceManager pPersMgr, List<string> locationIds, DateTime? dateStart, DateTime? dateEnd) {
            EntityList<ReceivingHeader> list = new EntityList<ReceivingHeader>();

            List<string> formattedLocationIds = new List<string>();
            formattedLocationIds.AddRange(locationIds);

            while (formattedLocationIds.Count > 10) {
                List<string> splitLocations = new List<string>();
                for (int index = 0; index < 10; index++) {
                    string locationId = formattedLocationIds[0];
                    // Remove deletes the first element equal to this value, which is index 0, so
                    // the batch takes the front ten ids in order even when ids repeat.
                    formattedLocationIds.Remove(locationId);
                    splitLocations.Add(locationId);
                }

                list.AddRange(getList(pPersMgr, splitLocations, dateStart, dateEnd));
            }

            RdbQuery query = new RdbQuery(typeof(ReceivingHeader));
            query.AddClause(ReceivingHeader.LocationIdEntity, EntityQueryOp.In, formattedLocationIds);
            query.AddClause(ReceivingHeader.ReceiveDateTimeEntity, EntityQueryOp.Between, dateStart, dateEnd);

            list.AddRange(pPersMgr.GetEntities<ReceivingHeader>(query));

            return list;
        }
        public static long getNextReceiveNum(string locationId) {
            try {
                // Any exception from the server call or the conversion is swallowed and yields 0.
                object result = Form1.mPersMgr.InvokeServerMethod(ReceivingHeader.getNextReceiveNum, locationId);
                return cConvert.ToInt64(result);
            }
            catch { return 0; }
        }
        
        public static bool isNullEntity(ReceivingHeader pItem) {
            if (pItem == null) return true;
            if (pItem.IsNullEntity) return true;

            return false;
        }

        /// <summary>
        /// Joins the three address parts with Environment.NewLine; a null Address2 still leaves an
        /// empty middle line because string concatenation treats null as empty.
        /// </summary>
        public static string ShipAddress_Disp(ReceivingHeader pItem) {
            string address = pItem.Address1;
            address += Environment.NewLine + pItem.Address2;
            address += Environment.NewLine + pItem.CityStateZip;
            return address;
        }
    }
}
