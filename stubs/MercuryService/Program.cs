// Stand-in for the Mercury (MercuryPay) web service ws.asmx, a SOAP 1.1 service in namespace
// http://www.mercurypay.com (SOAPAction http://www.mercurypay.com/<Op>), bound to
// http://127.0.0.1:5524/ws/ws.asmx (the program's App.config endpoint for MercuryPay64Bit.wsSoap).
// It answers CreditTransaction(tran, pw): tran is a TStream request, the result the RStream string
// that TranProcessor computes from it (card from the request's Account: Track2, Track1 or AcctNo+ExpDate).
// Other operations get a SOAP fault.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

static class Program
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Ns = "http://www.mercurypay.com";

    static void Main(string[] args)
    {
        string lPrefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5524/ws/";
        HttpListener lListener = new HttpListener();
        lListener.Prefixes.Add(lPrefix);
        lListener.Start();
        Console.WriteLine("Mercury web service stand-in on " + lPrefix + "ws.asmx");
        while (true)
        {
            HttpListenerContext c = lListener.GetContext();
            XElement lBody;
            try
            {
                XElement lOp = XDocument.Load(c.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                string lAction = (c.Request.Headers["SOAPAction"] ?? "").Trim('"');
                if (lOp.Name != Ns + "CreditTransaction" || lAction != Ns.NamespaceName + "/CreditTransaction")
                    throw new InvalidOperationException("Operation not supported: " + lAction);
                string lResult = TranProcessor.Process((string)lOp.Element(Ns + "tran"), null, null);
                lBody = new XElement(Ns + "CreditTransactionResponse", new XElement(Ns + "CreditTransactionResult", lResult));
                c.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                lBody = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
                c.Response.StatusCode = 500;
            }
            byte[] lBytes = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", lBody)).ToString());
            c.Response.ContentType = "text/xml; charset=utf-8";
            c.Response.OutputStream.Write(lBytes, 0, lBytes.Length);
            c.Response.Close();
        } //while
    }
}
