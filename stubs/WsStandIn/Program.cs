// Stands in for the insurer's web services, which cannot be reached from this machine.
// Serves the four contracts of DESIGN.md (token, polizas, nropropuesta, polizasnd) over HTTP,
// every answer computed from the request and the data file (data.json).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace WsStandIn
{
	public class Program
	{
		static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

		// Tokens issued by this process.
		static readonly HashSet<string> Issued = new HashSet<string>();

		readonly Dictionary<string, object> data;

		Program(Dictionary<string, object> data)
		{
			this.data = data;
		}

		static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 8081;
			Start(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
			Console.WriteLine("Listening on http://localhost:" + port + "/");
			Thread.Sleep(Timeout.Infinite);
		}

		public static HttpListener Start(int port, string dataFile)
		{
			var server = new Program((Dictionary<string, object>)Json.DeserializeObject(File.ReadAllText(dataFile, Encoding.UTF8)));
			var listener = new HttpListener();
			listener.Prefixes.Add("http://localhost:" + port + "/");
			listener.Start();
			new Thread(() => server.Serve(listener)) { IsBackground = true }.Start();
			return listener;
		}

		void Serve(HttpListener listener)
		{
			while (listener.IsListening)
			{
				HttpListenerContext call;
				try
				{
					call = listener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(_ => Handle(call));
			}
		}

		void Handle(HttpListenerContext call)
		{
			int status = 200;
			string body = "";
			try
			{
				var request = (Dictionary<string, object>)Json.DeserializeObject(new StreamReader(call.Request.InputStream, Encoding.UTF8).ReadToEnd());
				object answer;
				switch (call.Request.Url.Segments.Last())
				{
					case "token": answer = Token(request); break;
					case "polizas": answer = Polizas(request); break;
					case "nropropuesta": answer = NroPropuesta(request); break;
					case "polizasnd": answer = PolizasNd(request); break;
					default: answer = null; status = 404; break;
				}
				if (answer == null && status == 200)
					status = 401;
				else if (answer != null)
					body = Json.Serialize(answer);
			}
			catch (Exception)
			{
				status = 400;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			call.Response.StatusCode = status;
			call.Response.ContentType = "application/json; charset=utf-8";
			call.Response.OutputStream.Write(bytes, 0, bytes.Length);
			call.Response.Close();
		}

		// A new token when the credentials are those of the data file; null (401) otherwise.
		object Token(Dictionary<string, object> request)
		{
			foreach (string name in new[] { "client_id", "username", "password" })
			{
				if (!request.ContainsKey(name) || Text(request[name]) != Text(data[name]))
					return null;
			}
			string token = Guid.NewGuid().ToString("N");
			lock (Issued)
				Issued.Add(token);
			return new Dictionary<string, object> { { "access_token", token } };
		}

		// The broker's policy items, as the data file holds them.
		object Polizas(Dictionary<string, object> request)
		{
			return Items("polizas").Where(p => Text(p["CorredorId"]) == Text(request["CorredorId"])).ToList();
		}

		// The asked policies come as a JSON array text with ' for ": one item for each asked
		// policy and endorsement that the data file holds a proposal number for.
		object NroPropuesta(Dictionary<string, object> request)
		{
			var items = new List<object>();
			foreach (Dictionary<string, object> asked in (object[])Json.DeserializeObject(((string)request["strDocumentosNroPolizaCALDELOR"]).Replace('\'', '"')))
			{
				foreach (var p in Items("propuestas"))
				{
					if (Number(p["PolizaNumero"]) == Number(asked["PolizaNumero"]) && Number(p["PolizaEndosoNumero"]) == Number(asked["PolizaEndosoNumeros"]))
					{
						items.Add(new Dictionary<string, object> {
							{ "DocumentosNroPolizaQBE", Number(p["PolizaNumero"]) },
							{ "DocumentosNroEndoso", Number(p["PolizaEndosoNumero"]) },
							{ "DocumentosNroPropuesta", p["NroPropuesta"] } });
					}
				}
			}
			return new Dictionary<string, object> { { "SDTPolizaNroPropuesta", items } };
		}

		// The undocumented items of the broker and contratante; null (401) for a token not issued here.
		object PolizasNd(Dictionary<string, object> request)
		{
			lock (Issued)
			{
				if (!request.ContainsKey("token") || !Issued.Contains(Text(request["token"])))
					return null;
			}
			var items = Items("nodocumentados").Where(n => Text(n["CorredorId"]) == Text(request["CorredorId"])
				&& Text(n["ContratanteCodIdentificador"]) == Text(request["ContratanteCodIdentificador"]))
				.Select(n => new Dictionary<string, object> { { "MonedaCodigo", n["MonedaCodigo"] }, { "TotalDeuda", n["TotalDeuda"] } });
			return new Dictionary<string, object> { { "SdtPolizaItemsHistoricosNoDocumentados", items.ToList() } };
		}

		IEnumerable<Dictionary<string, object>> Items(string name)
		{
			return ((object[])data[name]).Cast<Dictionary<string, object>>();
		}

		static string Text(object value)
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		static long Number(object value)
		{
			return long.Parse(Text(value), CultureInfo.InvariantCulture);
		}
	}
}
