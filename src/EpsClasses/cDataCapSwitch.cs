/*
 * Gives callers one place to restart the listener and to forward transactions to
 * cDataCap_64Bit.CreatePost_M1_O2, using the prepaid device id for prepaid work.
 */
using System.Xml.Serialization;

namespace FrontEndV1_4.EpsClasses
{
    public class cDataCapSwitch
    {
        public void Initialize()
        {
            //closing any port listener
            cDataCap_64Bit.CloseListener();

            //Starting port listener
            cDataCap_64Bit.Initialize();
        }
        public string ProcessTransaction(string XMLCommand, short ProcessControl, string ClientServerPassword, string UserTraceData)
        {
            return cDataCap_64Bit.CreatePost_M1_O2(XMLCommand, ProcessControl, ClientServerPassword, UserTraceData);
        }
        public string ProcessTransaction_PrePaid(string XMLCommand, short ProcessControl, string ClientServerPassword, string UserTraceData)
        {
            // The prepaid device id picks the EMVX or PDCX Invoke-Control header independently of
            // the main device setting.
            return cDataCap_64Bit.CreatePost_M1_O2(XMLCommand, ProcessControl, ClientServerPassword, UserTraceData, Settings.DataCapSettings.Default.PrePaid_SecureDeviceId);
        }
        public string GetIPAddressFromHostName(string HostName, short ProcessControl)
        {
            // Always returns an empty string; no lookup happens.
            return "";
        }
    }

}
