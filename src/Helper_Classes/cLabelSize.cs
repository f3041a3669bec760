/*
 * Names the label sizes as display strings, and getList returns a list of them.
 */
using System.Collections.Generic;

namespace FrontEndV1_4.Helper_Classes {

    public class cLabelSize {
        public const string Avery5160 = "Avery 5160";
        public const string Size1_19x1_00_2Across = "1.19W x 1.00L 2 Across";
        public const string Size1_20x0_85 = "1.2W x 0.85L";
        public const string Size1_25x1_00 = "1.25W x 1.00L";
        public const string Size2_20x0_50 = "2.20W x 0.50L";
        public const string Size2_20x0_50largeFont = "2.20W x 0.50L Large Font";
        public const string Size2_20x0_50noBarcode = "2.20W x 0.50L (no Barcode)";
        public const string Size2_25x1_25 = "2.25W x 1.25L";
        public const string Size2_25x1_37 = "2.25W x 1.37L";
        public const string Size3_00x1_00 = "3.00W x 1.00L";

        /// <summary>
        /// Builds a new list on every read, so callers can change it without affecting others. It
        /// holds eight of the ten constants and leaves out Avery5160 and Size2_20x0_50largeFont.
        /// </summary>
        public static List<string> getList {
            get {
                List<string> pList = new List<string>();
                pList.Add(Size1_19x1_00_2Across);
                pList.Add(Size1_20x0_85);
                pList.Add(Size1_25x1_00);
                pList.Add(Size2_20x0_50);
                pList.Add(Size2_20x0_50noBarcode);
                pList.Add(Size2_25x1_25);
                pList.Add(Size2_25x1_37);
                pList.Add(Size3_00x1_00);
                return pList;
            }
        }
    }
}
