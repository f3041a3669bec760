// Stand-in for DSIPDCX_Listener.exe, DataCap's local listener that drives the card reader / PIN pad (a
// device) and forwards to the processor. The program starts it itself (cDataCap_64Bit.Initialize:
// "-min [-srvlist:S1;S2;S3] -port:5522") and POSTs TStream XML to http://127.0.0.1:<port>/method1.
// The card presented at the device is read, for each transaction, from card.txt beside this exe
// (track 2 form "pan=YYMM", e.g. 4111111111111111=2812); without it the device reads no card. The
// answer is the RStream that TranProcessor computes from the TStream and that card.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

static class Program
{
    static void Main(string[] args)
    {
        string lPort = args.Where(a => a.StartsWith("-port:")).Select(a => a.Substring(6)).DefaultIfEmpty("5522").First();
        HttpListener lListener = new HttpListener();
        lListener.Prefixes.Add("http://127.0.0.1:" + lPort + "/");
        try { lListener.Start(); }
        catch (Exception ex) { Console.WriteLine("DSIPDCX_Listener stand-in: port " + lPort + ": " + ex.Message); return; }
        Console.WriteLine("DSIPDCX_Listener stand-in on http://127.0.0.1:" + lPort + "/method1");
        while (true)
        {
            HttpListenerContext c = lListener.GetContext();
            int lStatus = 200;
            string lBody;
            try
            {
                if (c.Request.HttpMethod != "POST" || c.Request.Url.AbsolutePath.ToLower() != "/method1") { lStatus = 404; lBody = "Not found"; }
                else
                {
                    string lRequest = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string lCardFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "card.txt");
                    string lCard = File.Exists(lCardFile) ? File.ReadAllText(lCardFile).Trim() : "";
                    lBody = TranProcessor.Process(lRequest, lCard, c.Request.Headers["User-Trace"]);
                }
            }
            catch (Exception ex) { lStatus = 400; lBody = ex.Message; }
            byte[] lBytes = Encoding.UTF8.GetBytes(lBody);
            c.Response.StatusCode = lStatus;
            c.Response.ContentType = "text/xml; charset=utf-8";
            c.Response.ContentLength64 = lBytes.Length;
            c.Response.OutputStream.Write(lBytes, 0, lBytes.Length);
            c.Response.Close();
        } //while
    }
}
