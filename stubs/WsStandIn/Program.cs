// Stands in for the insurer's web services, which cannot be reached from this machine.
// Serves the four contracts of DESIGN.md (token, polizas, nropropuesta, polizasnd) over HTTP,
// every answer computed from the request and the data file (data.json).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace WsStandIn
{
	public class Program
	{
		const string DateFormat = "yyyy-MM-ddTHH:mm:ss";

		// Members of one policy item, in the order they are written.
		static readonly string[] PolizaMembers = {
			"PolizaNumero", "PolizaEndosoNumero", "TipoEndosoNombre", "PolizaFechaEmision",
			"PolizaEndosoMonto", "PolizaVigenciaDesde", "PolizaVigenciaHasta", "PlanPagoFolio",
			"PlanPagoId", "ContratanteCodIdentificador", "ContratanteNombreCompleto", "MonedaCodigo",
			"CorredorNombre", "PolizaRenovacion", "PolizaReaseguroFacultativo", "PolizaCoaseguro",
			"PolizaTipoDocumentacion", "PolizaProvisoria", "PolizaParticipacion", "PolizaDocumentada",
			"PolizaEstado" };
		static readonly HashSet<string> DateMembers = new HashSet<string> {
			"PolizaFechaEmision", "PolizaVigenciaDesde", "PolizaVigenciaHasta" };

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
			string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
			Start(port, dataFile);
			Console.WriteLine("Listening on http://localhost:" + port + "/");
			Thread.Sleep(Timeout.Infinite);
		}

		public static HttpListener Start(int port, string dataFile)
		{
			var data = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(
				File.ReadAllText(dataFile, Encoding.UTF8));
			var server = new Program(data);
			var listener = new HttpListener();
			listener.Prefixes.Add("http://localhost:" + port.ToString(CultureInfo.InvariantCulture) + "/");
			listener.Start();
			var thread = new Thread(() => server.Serve(listener));
			thread.IsBackground = true;
			thread.Start();
			return listener;
		}

		void Serve(HttpListener listener)
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = listener.GetContext();
				}
				catch (Exception)
				{
					if (!listener.IsListening) return;
					continue;
				}
				ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
			}
		}

		class HttpError : Exception
		{
			public readonly int Status;
			public HttpError(int status) { Status = status; }
		}

		void Handle(HttpListenerContext ctx)
		{
			int status = 200;
			string body = "";
			try
			{
				string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
				string service = path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant();
				if (service != "token" && service != "polizas" && service != "nropropuesta" && service != "polizasnd")
					throw new HttpError(404);
				if (ctx.Request.HttpMethod != "POST")
					throw new HttpError(405);
				string text;
				using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
					text = reader.ReadToEnd();
				Dictionary<string, object> request;
				try
				{
					request = new JavaScriptSerializer().DeserializeObject(text) as Dictionary<string, object>;
				}
				catch (Exception)
				{
					request = null;
				}
				if (request == null)
					throw new HttpError(400);
				object answer;
				switch (service)
				{
					case "token": answer = Token(request); break;
					case "polizas": answer = Polizas(request); break;
					case "nropropuesta": answer = NroPropuesta(request); break;
					default: answer = PolizasNd(request); break;
				}
				body = new JavaScriptSerializer().Serialize(answer);
			}
			catch (HttpError e)
			{
				status = e.Status;
			}
			catch (Exception)
			{
				status = 500;
			}
			try
			{
				byte[] bytes = new UTF8Encoding(false).GetBytes(body);
				ctx.Response.StatusCode = status;
				ctx.Response.ContentType = "application/json; charset=utf-8";
				ctx.Response.ContentLength64 = bytes.Length;
				ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
				ctx.Response.OutputStream.Close();
			}
			catch (Exception)
			{
				// The client went away; nothing more to do.
			}
		}

		object Token(Dictionary<string, object> request)
		{
			foreach (string name in new[] { "client_id", "username", "password" })
			{
				if (!request.ContainsKey(name) || !(request[name] is string) || (string)request[name] != Text(data[name]))
					throw new HttpError(401);
			}
			var bytes = new byte[24];
			using (var rng = RandomNumberGenerator.Create())
				rng.GetBytes(bytes);
			string token = BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
			lock (Issued)
				Issued.Add(token);
			return new Dictionary<string, object> { { "access_token", token } };
		}

		object Polizas(Dictionary<string, object> request)
		{
			long corredor = Number(request, "CorredorId");
			var items = new List<object>();
			foreach (Dictionary<string, object> p in List("polizas"))
			{
				if (ToLong(p["CorredorId"]) != corredor) continue;
				var item = new Dictionary<string, object>();
				foreach (string m in PolizaMembers)
				{
					object v = p.ContainsKey(m) ? p[m] : null;
					if (DateMembers.Contains(m))
						v = DateTime.ParseExact(Text(v), DateFormat, CultureInfo.InvariantCulture).ToString(DateFormat, CultureInfo.InvariantCulture);
					else if (m == "PolizaNumero")
						v = Text(v);
					item[m] = v;
				}
				items.Add(item);
			}
			return items;
		}

		object NroPropuesta(Dictionary<string, object> request)
		{
			object asked;
			if (!request.TryGetValue("strDocumentosNroPolizaCALDELOR", out asked) || !(asked is string))
				throw new HttpError(400);
			object[] pairs;
			try
			{
				pairs = new JavaScriptSerializer().DeserializeObject(((string)asked).Replace('\'', '"')) as object[];
			}
			catch (Exception)
			{
				pairs = null;
			}
			if (pairs == null)
				throw new HttpError(400);
			var items = new List<object>();
			foreach (object o in pairs)
			{
				var pair = o as Dictionary<string, object>;
				decimal poliza, endoso;
				if (pair == null || !pair.ContainsKey("PolizaNumero") || !pair.ContainsKey("PolizaEndosoNumeros")
					|| !TryDecimal(pair["PolizaNumero"], out poliza) || !TryDecimal(pair["PolizaEndosoNumeros"], out endoso))
					continue;
				foreach (Dictionary<string, object> p in List("propuestas"))
				{
					decimal pp, pe;
					if (TryDecimal(p["PolizaNumero"], out pp) && TryDecimal(p["PolizaEndosoNumero"], out pe)
						&& pp == poliza && pe == endoso)
					{
						items.Add(new Dictionary<string, object> {
							{ "DocumentosNroPolizaQBE", (long)pp },
							{ "DocumentosNroEndoso", (long)pe },
							{ "DocumentosNroPropuesta", Text(p["NroPropuesta"]) } });
					}
				}
			}
			return new Dictionary<string, object> { { "SDTPolizaNroPropuesta", items } };
		}

		object PolizasNd(Dictionary<string, object> request)
		{
			long corredor = Number(request, "CorredorId");
			object x;
			if (!request.TryGetValue("ContratanteCodIdentificador", out x) || x == null || x is IDictionary || x is object[])
				throw new HttpError(400);
			string contratante = Text(x);
			object token;
			request.TryGetValue("token", out token);
			bool known;
			lock (Issued)
				known = token is string && Issued.Contains((string)token);
			if (!known)
				throw new HttpError(401);
			var items = new List<object>();
			foreach (Dictionary<string, object> n in List("nodocumentados"))
			{
				if (ToLong(n["CorredorId"]) != corredor || Text(n["ContratanteCodIdentificador"]) != contratante)
					continue;
				items.Add(new Dictionary<string, object> {
					{ "MonedaCodigo", Text(n["MonedaCodigo"]) },
					{ "TotalDeuda", Convert.ToDecimal(n["TotalDeuda"], CultureInfo.InvariantCulture) } });
			}
			return new Dictionary<string, object> { { "SdtPolizaItemsHistoricosNoDocumentados", items } };
		}

		IEnumerable List(string name)
		{
			object v;
			return data.TryGetValue(name, out v) && v is object[] ? (object[])v : new object[0];
		}

		static string Text(object v)
		{
			return Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";
		}

		static long ToLong(object v)
		{
			return Convert.ToInt64(v, CultureInfo.InvariantCulture);
		}

		static bool TryDecimal(object v, out decimal d)
		{
			return decimal.TryParse(Text(v), NumberStyles.Number, CultureInfo.InvariantCulture, out d);
		}

		// A required whole number member of the request (a JSON number or a numeric string).
		static long Number(Dictionary<string, object> request, string name)
		{
			object v;
			decimal d;
			if (!request.TryGetValue(name, out v) || v == null || v is IDictionary || v is object[]
				|| !TryDecimal(v, out d) || d != decimal.Truncate(d))
				throw new HttpError(400);
			return (long)d;
		}
	}
}
