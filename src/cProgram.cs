/*
 * Reads the version number recorded in the executing assembly's metadata and returns it as dotted
 * text.
 */
using System;
using System.Reflection;

namespace FrontEndV1_4
{
    public class cProgram
    {
        /// <summary>
        /// The program's version, e.g. "1.4.0.0".
        /// </summary>
        public static string ProgramVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }
    }
}
