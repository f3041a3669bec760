// Working replacement for DevForce Classic (IdeaBlade.Util): configuration, tracing and crypto helpers.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace IdeaBlade.Util
{
    /// <summary>The persistence configuration of the program.</summary>
    public class IdeaBladeConfig
    {
        private static IdeaBladeConfig mInstance;

        /// <summary>The configuration (RdbKey "default" from App.config's connection string "default").</summary>
        public static IdeaBladeConfig Instance
        {
            get
            {
                if (mInstance == null)
                {
                    ConnectionStringSettings lDefault = ConfigurationManager.ConnectionStrings["default"];
                    mInstance = new IdeaBladeConfig();
                    mInstance.RdbKeys.Add(new RdbKey { Name = "default", Connection = lDefault == null ? "" : lDefault.ConnectionString });
                } //if
                return mInstance;
            }
        }

        /// <summary>Remote persistence settings.</summary>
        public RemotingConfig Remoting { get; private set; } = new RemotingConfig();

        /// <summary>Data source keys; [0] is the default.</summary>
        public List<RdbKey> RdbKeys { get; private set; } = new List<RdbKey>();
    }

    /// <summary>Remote persistence settings.</summary>
    public class RemotingConfig
    {
        /// <summary>True when the data server is remote.</summary>
        public bool RemotePersistenceEnabled { get; set; }
        /// <summary>The remote data server's base URL.</summary>
        public string RemoteBaseUrl { get; set; } = "";
    }

    /// <summary>A named data source (an Npgsql connection string).</summary>
    public class RdbKey
    {
        /// <summary>Key name.</summary>
        public string Name { get; set; }
        /// <summary>Connection string.</summary>
        public string Connection { get; set; }
    }

    /// <summary>Tracing to System.Diagnostics.Trace and the console.</summary>
    public static class TraceFns
    {
        /// <summary>Writes the line when the condition holds.</summary>
        public static void WriteLineIf(bool pCondition, string pMessage)
        {
            if (pCondition) WriteLine(pMessage);
        }

        /// <summary>Writes the line.</summary>
        public static void WriteLine(string pMessage)
        {
            System.Diagnostics.Trace.WriteLine(pMessage);
            Console.WriteLine(pMessage);
        }
    }

    /// <summary>Hashing and encryption helpers.</summary>
    public static class CryptoFns
    {
        /// <summary>MD5 of the text's UTF-16 (little endian) bytes, as lower-case hex.</summary>
        public static string MD5HashUTF16ToString(string pText)
        {
            using (MD5 lMd5 = MD5.Create())
                return string.Concat(lMd5.ComputeHash(Encoding.Unicode.GetBytes(pText ?? "")).Select(b => b.ToString("x2")));
        }

        /// <summary>DES-decrypts base64 text; key and IV are the first 8 bytes of the MD5 of the key text.</summary>
        public static string SimpleDESDecrypt(string pEncrypted, string pKey)
        {
            byte[] lKey;
            using (MD5 lMd5 = MD5.Create()) lKey = lMd5.ComputeHash(Encoding.UTF8.GetBytes(pKey ?? "")).Take(8).ToArray();
            using (DES lDes = DES.Create())
            using (ICryptoTransform lDecryptor = lDes.CreateDecryptor(lKey, lKey))
            {
                byte[] lData = Convert.FromBase64String(pEncrypted.Trim());
                return Encoding.UTF8.GetString(lDecryptor.TransformFinalBlock(lData, 0, lData.Length));
            } //using
        }
    }
}
