// Stand-in for the conference service's XML API, which these machines cannot reach: an HTTP server on
// 127.0.0.1 that answers PriveTra's XML requests from its own data file (xmlapi-data.xml by default):
// the newest plugin version with its download link, and the accounts with their room IDs and numbers.
// Start: XmlApiStandIn.exe [port, 8085 by default] [data file]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace XmlApiStandIn
{
    public class XmlApiServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly XElement data;

        public XmlApiServer(int port, string dataFile)
        {
            data = XElement.Load(dataFile);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try { context = listener.EndGetContext(result); }
            catch (Exception) { return; } // the server was stopped
            listener.BeginGetContext(OnRequest, null);

            XElement answer;
            try
            {
                using (var reader = new StreamReader(context.Request.InputStream))
                    answer = Answer(XElement.Parse(reader.ReadToEnd()));
            }
            catch (Exception e) { answer = new XElement("Error", e.Message); }
            byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private XElement Answer(XElement request)
        {
            switch ((string)request.Attribute("Action"))
            {
                case "GetVersion":
                    return new XElement("Response", data.Element("Version"), data.Element("DownloadLink"));
                case "GetAccessNumbers":
                    XElement account = data.Elements("Account").FirstOrDefault(a =>
                        (string)a.Attribute("Username") == (string)request.Element("Username")
                        && (string)a.Attribute("Password") == (string)request.Element("Password"));
                    return account == null
                        ? new XElement("Error", "The user name or password is not correct.")
                        : new XElement("Response", account.Elements());
                default:
                    return new XElement("Error", "Unknown action.");
            }
        }

        public void Dispose() { listener.Close(); }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xmlapi-data.xml");
            using (new XmlApiServer(port, dataFile))
            {
                Console.WriteLine("XML API stand-in on http://127.0.0.1:" + port + "/ answering from " + dataFile);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
