// Stand-in for the activation server: the "elpsw" SOAP web service (namespace http://activation.example/)
// that the program's activation_server.elpsw client calls. A licence server can't be had here, so this
// one is a small SOAP 1.1 endpoint on 127.0.0.1 that knows no licence: ActivateModule always refuses
// (non-zero Returncode, an Errormessage, no keys, no ticket), Acknowledge and UpdateCustomerRegistrationData
// answer false, GetCustomerRegistrationData answers empty data, anything else gets a SOAP fault.
// Run: mono ActivationServer.exe [port] (default 8731); tests call Server.Start(port) / Server.Stop().
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace ActivationServer
{
	public static class Server
	{
		const string Ns = "http://activation.example/";
		static HttpListener listener;

		static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
			Start(port);
			Console.WriteLine("Activation server stand-in at http://127.0.0.1:" + port + "/elpsw.asmx (Ctrl+C stops it)");
			Thread.Sleep(Timeout.Infinite);
		}

		public static void Start(int port)
		{
			listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start(listener);
		}

		public static void Stop()
		{
			listener.Close();
		}

		static void Serve(object state)
		{
			HttpListener l = (HttpListener)state;
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = l.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				int status = 200;
				string body;
				try
				{
					body = Answer(context.Request);
				}
				catch (Exception ex)
				{
					status = 500;
					body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
				}
				byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
					+ body + "</soap:Body></soap:Envelope>");
				context.Response.StatusCode = status;
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		// The response body of one call: the operation is the first element in the SOAP body.
		static string Answer(HttpListenerRequest request)
		{
			if (request.HttpMethod != "POST")
				throw new InvalidOperationException("Only SOAP 1.1 POST requests are served.");
			XmlDocument doc = new XmlDocument();
			using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
				doc.LoadXml(reader.ReadToEnd());
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
			ns.AddNamespace("a", Ns);
			XmlElement call = doc.SelectSingleNode("/soap:Envelope/soap:Body/a:*", ns) as XmlElement;
			if (call == null)
				throw new InvalidOperationException("No call in namespace " + Ns + " in the SOAP body.");
			string result;
			switch (call.LocalName)
			{
				case "ActivateModule":
					string key = Arg(call, "LicenceKey"), module = Arg(call, "Modulename");
					result = "<Ack>0</Ack><Errormessage>" + SecurityElement.Escape(key.Length == 0 ? "No licence key was given."
						: "Licence key " + key + " is not valid for module " + module + ".") + "</Errormessage><Returncode>"
						+ (key.Length == 0 ? 1 : 2) + "</Returncode><NewWebActivationState>0</NewWebActivationState>";
					break;
				case "GetCustomerRegistrationData":
					result = "<SubscribeNewsletter>false</SubscribeNewsletter>";
					break;
				case "Acknowledge":
				case "UpdateCustomerRegistrationData":
					result = "false";
					break;
				default:
					throw new InvalidOperationException("Unknown operation " + call.LocalName + ".");
			}
			return "<" + call.LocalName + "Response xmlns=\"" + Ns + "\"><" + call.LocalName + "Result>" + result + "</" + call.LocalName + "Result></" + call.LocalName + "Response>";
		}

		static string Arg(XmlElement call, string name)
		{
			XmlElement arg = call[name, Ns];
			return arg == null ? "" : arg.InnerText.Trim();
		}
	}
}
