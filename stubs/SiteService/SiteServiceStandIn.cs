// Stand-in for the maker's site web service (SiteService.asmx), which can't be had here. It serves
// GetLatestVersion over SOAP on this machine and answers with the version it was started with.
// Usage: mono SiteServiceStandIn.exe <port> <version>    (listens on http://127.0.0.1:<port>/)
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SiteServiceStandIn
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
			listener.Start();
			Console.WriteLine("Site service stand-in on port " + args[0] + ", latest version " + args[1]);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				try { Answer(context, args[1]); }
				catch (Exception e) { Console.WriteLine(e.Message); }
				context.Response.Close();
			}
		}

		// A GET (the program's connection check) gets a plain page; a POST is a SOAP call.
		static void Answer(HttpListenerContext context, string version)
		{
			byte[] body;
			if (context.Request.HttpMethod != "POST")
			{
				body = Encoding.UTF8.GetBytes("<html><body>Site service</body></html>");
				context.Response.ContentType = "text/html";
			}
			else
			{
				XmlDocument request = new XmlDocument();
				request.Load(context.Request.InputStream);
				XmlElement call = (XmlElement)request.GetElementsByTagName("GetLatestVersion", "*")[0];
				if (call == null)
				{
					context.Response.StatusCode = 500;
					return;
				}
				body = Response(call.NamespaceURI, version);
				context.Response.ContentType = "text/xml; charset=utf-8";
			}
			context.Response.OutputStream.Write(body, 0, body.Length);
		}

		static byte[] Response(string ns, string version)
		{
			DataSet ds = new DataSet("Versions");
			DataTable table = ds.Tables.Add("Version");
			table.Columns.Add("VersionString", typeof(string));
			table.Rows.Add(version);

			MemoryStream ms = new MemoryStream();
			XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
			w.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
			w.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
			w.WriteStartElement("GetLatestVersionResponse", ns);
			w.WriteStartElement("GetLatestVersionResult", ns);
			((IXmlSerializable)ds).WriteXml(w);
			w.WriteEndElement();
			w.WriteEndElement();
			w.WriteEndElement();
			w.WriteEndElement();
			w.Flush();
			return ms.ToArray();
		}
	}
}
