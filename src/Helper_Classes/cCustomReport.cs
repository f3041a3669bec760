/*
 * Returns the machine-wide common application data folder plus a fixed Reports subfolder, ending
 * in a backslash so a file name can be appended directly.
 */
using System;

namespace FrontEndV1_4.Helper_Classes {

    public class cCustomReport {

        public static string GetFolderPath() {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            folderPath += "\\RealTimePOS\\Reports\\";
            return folderPath;
        }
    }
}
