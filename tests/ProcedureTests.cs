/*
 * Tests each procedure through its public execute call and check its outputs, the rows it leaves
 * in test.db and the bodies it sends. Most tests open a Recorder, which rebuilds the database with
 * the web-service port set to 18082 and answers from the Replies each test sets. The other tests
 * call Db.Fresh(4321) and set no replies. Test parallelization is off, so all tests can share the
 * single test.db file and the fixed ports.
 */
using System;
using System.IO;
using System.Linq;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace Backend.Tests
{
	// The procedures behind the dashboard, each against a web service that records its calls.
	public class ProcedureTests
	{
		/// <summary>
		/// Builds a stored-policy item that holds only a policy number and an endorsement number.
		/// </summary>
		static SdtSdtPolizaEndoso_SdtPolizaEndosoItem Poliza( string numero, short endoso )
		{
			SdtSdtPolizaEndoso_SdtPolizaEndosoItem item = new SdtSdtPolizaEndoso_SdtPolizaEndosoItem();
			item.gxTpr_Polizanumero = numero;
			item.gxTpr_Polizaendosonumero = endoso;
			return item;
		}

		/// <summary>
		/// Asks prcobtenernropropuestapoliza for broker 7 about one policy, 1001 with endorsement
		/// "0". The index 0 in Add appends to the collection.
		/// </summary>
		static GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> NroPropuesta( )
		{
			GXBaseCollection<SdtSDTPolizasEndoso_SDTPolizasEndosoItem> asked = new GXBaseCollection<SdtSDTPolizasEndoso_SDTPolizasEndosoItem>();
			asked.Add(new SdtSDTPolizasEndoso_SDTPolizasEndosoItem { gxTpr_Polizanumero = "1001", gxTpr_Polizaendosonumeros = "0" }, 0);
			GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> answer;
			new prcobtenernropropuestapoliza(new GxContext()).execute(7, asked, out answer);
			return answer;
		}

		// prcobtenernropropuestapoliza is handed the broker but no presentation type, so it looks at
		// the broker's fetches with an empty TipoPresentacion.
		const string OneProposal = "{\"SDTPolizaNroPropuesta\":[{\"DocumentosNroPolizaQBE\":1001,\"DocumentosNroEndoso\":0,\"DocumentosNroPropuesta\":\"P\"}]}";

		/// <summary>
		/// Traces the reply: A and A2 both match 1001/1, so the later A2 is kept. B matches 1002
		/// only by policy, so 1002/0 stays empty. 1001/0 has no match. 1003 was never asked for, so
		/// it is not stored.
		/// </summary>
		[Fact]
		public void StoredPoliciesTakeTheLastProposalThatMatchesBothPolicyAndEndorsement( )
		{
			using ( Recorder ws = new Recorder() )
			{
				ws.Replies["nropropuesta"] = "{\"SDTPolizaNroPropuesta\":[" +
					"{\"DocumentosNroPolizaQBE\":1001,\"DocumentosNroEndoso\":1,\"DocumentosNroPropuesta\":\"A\"}," +
					"{\"DocumentosNroPolizaQBE\":1002,\"DocumentosNroEndoso\":1,\"DocumentosNroPropuesta\":\"B\"}," +
					"{\"DocumentosNroPolizaQBE\":1003,\"DocumentosNroEndoso\":0,\"DocumentosNroPropuesta\":\"C\"}," +
					"{\"DocumentosNroPolizaQBE\":1001,\"DocumentosNroEndoso\":1,\"DocumentosNroPropuesta\":\"A2\"}]}";
				GXBaseCollection<SdtSdtPolizaEndoso_SdtPolizaEndosoItem> polizas = new GXBaseCollection<SdtSdtPolizaEndoso_SdtPolizaEndosoItem>();
				polizas.Add(Poliza("1001", 0), 0);
				polizas.Add(Poliza("1001", 1), 0);
				polizas.Add(Poliza("1002", 0), 0);
				// A stale run's row of the same broker is replaced, not kept beside the new ones.
				Db.Exec("INSERT INTO [PCPoliza] ([PCorredorId], [PPolizaNumero]) VALUES (7, '999')");
				GxContext context = new GxContext();
				new prcagregarpolizas(context).execute(7, polizas);
				// Read on another connection before the caller's context closes: committed.
				var rows = Db.Rows("SELECT [PCPolizaId], [PCorredorId], [PPolizaNumero], [PPolizaEndosoNumeros], [PNroPropuesta] FROM [PCPoliza] ORDER BY [PCPolizaId]");
				context.CloseConnections();
				// Skip(1) drops the id, so an empty proposal number leaves a trailing space, as in
				// "7 1001 0 ".
				Assert.Equal(new[] { "7 1001 0 ", "7 1001 1 A2", "7 1002 0 " }, rows.Select(r => string.Join(" ", r.Skip(1))));
				// Each stored row must have an id of its own.
				Assert.Equal(3, rows.Select(r => r[0]).Distinct().Count());
				// One call covers all three policies in their insertion order, with ' in place of
				// " inside the JSON string.
				Assert.Equal("nropropuesta { \"strDocumentosNroPolizaCALDELOR\" : \"[{'PolizaEndosoNumeros':'0','PolizaNumero':'1001'},{'PolizaEndosoNumeros':'1','PolizaNumero':'1001'},{'PolizaEndosoNumeros':'0','PolizaNumero':'1002'}]\" }", ws.Requests.Single());
			}
		}

		/// <summary>
		/// The broker's row with an empty TipoPresentacion was fetched 60 seconds ago, so it counts
		/// as current. The procedure answers with an empty collection and sends no request.
		/// </summary>
		[Fact]
		public void ProposalNumbersAreNotAskedForWithinVigenciaData( )
		{
			using ( Recorder ws = new Recorder() )
			{
				ws.Replies["nropropuesta"] = OneProposal;
				Db.Exec("INSERT INTO [PCPlanPago] ([CorredorId], [TipoPresentacion], [ConsultaFechaHora]) VALUES (7, '', @p0)", Db.Ago(60));
				Assert.Equal(0, NroPropuesta().Count);
				Assert.Empty(ws.Requests);
			}
		}

		[Fact]
		public void AVigenciaDataRowReplacesTheDefaultHour( )
		{
			using ( Recorder ws = new Recorder() )
			{
				ws.Replies["nropropuesta"] = OneProposal;
				Db.Exec("INSERT INTO [PCPlanPago] ([CorredorId], [TipoPresentacion], [ConsultaFechaHora]) VALUES (7, '', @p0)", Db.Ago(7200));
				// A VigenciaData of 10000 is larger than the row's age of 7200, so the data counts
				// as current again.
				Db.Exec("UPDATE [PCParametro] SET [PCParametroValor] = '10000' WHERE [PCParametroTipo] = 'VigenciaData'");
				Assert.Equal(0, NroPropuesta().Count);
				Assert.Empty(ws.Requests);
				// Without the parameter the default window applies, and it must be under 7200
				// seconds, because the same row now brings one request.
				Db.Exec("DELETE FROM [PCParametro] WHERE [PCParametroTipo] = 'VigenciaData'");
				Assert.Equal("P", NroPropuesta().Item(1).gxTpr_Documentosnropropuesta);
				Assert.Single(ws.Requests);
			}
		}

		/// <summary>
		/// A broker-1 policy fetched 60 seconds ago brings no call. After its age is set to 4000
		/// seconds, prcobtenerpolizas asks the polizas service. Only the first request is checked.
		/// </summary>
		[Fact]
		public void TheRefreshFetchesStalePoliciesOnly( )
		{
			using ( Recorder ws = new Recorder() )
			{
				ws.Replies["polizas"] = "[]";
				ws.Replies["nropropuesta"] = OneProposal;
				Db.Exec("INSERT INTO [PCPoliza] ([PCorredorId], [PConsultaFechaHora]) VALUES (1, @p0)", Db.Ago(60));
				new prcobtenerpolizas().execute(1);
				Assert.Empty(ws.Requests);
				// Having no WHERE clause, this ages every PCPoliza row; here there is only one.
				Db.Exec("UPDATE [PCPoliza] SET [PConsultaFechaHora] = @p0", Db.Ago(4000));
				new prcobtenerpolizas().execute(1);
				Assert.Equal("polizas {\"CorredorId\": 1}", ws.Requests.First());
			}
		}

		/// <summary>
		/// No Recorder runs here. Host and port come from the seeded WF rows, with the port set to
		/// 4321, and the "nropropuesta" segment comes from the type name. The last log line must
		/// name the procedure and show an empty Password, never the seeded one.
		/// </summary>
		[Fact]
		public void TheWsPathComesFromItsTypeAndTheRestFromWf( )
		{
			Db.Fresh(4321);
			SdtSDTInfoWS info;
			new prcobtenerinfowswf(new GxContext()).execute("ws_poliza_nropropuesta", out info);
			Assert.Equal("nropropuesta localhost 4321 /ws/ 0 portal-corredores wsbroker Clave-2024", string.Join(" ", info.gxTpr_Ws, info.gxTpr_Host, info.gxTpr_Port, info.gxTpr_Baseurl, info.gxTpr_Secure, info.gxTpr_Client_id, info.gxTpr_Username, info.gxTpr_Password));
			string logged = File.ReadAllLines("logtxt.log").Last();
			Assert.Contains("prcObtenerInfoWSWF", logged);
			Assert.Contains("\"Password\":\"\"", logged);
			Assert.DoesNotContain("Clave-2024", logged);
		}

		/// <summary>
		/// Asks for broker 1 and the given contratante and returns the currency codes in their
		/// order.
		/// </summary>
		static string[] Monedas( string contratante )
		{
			GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> items;
			GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> monedas;
			new prcobtenercantidadpolizasndcontratante(new GxContext()).execute(1, contratante, out items, out monedas);
			return monedas.Select(m => m.gxTpr_Moneda).ToArray();
		}

		/// <summary>
		/// Each Monedas call sends a token request and then a polizasnd request. The polizasnd
		/// bodies are therefore at indices 1, 3 and 5. A numeric identifier is sent bare, and any
		/// other is sent quoted.
		/// </summary>
		[Fact]
		public void EachCurrencyStandsOnceInOrderOfFirstAppearance( )
		{
			using ( Recorder ws = new Recorder() )
			{
				ws.Replies["token"] = "{\"access_token\":\"tok-9\"}";
				ws.Replies["polizasnd"] = "{\"SdtPolizaItemsHistoricosNoDocumentados\":[{\"MonedaCodigo\":\"UYU\",\"TotalDeuda\":1},{\"MonedaCodigo\":\"USD\",\"TotalDeuda\":2},{\"MonedaCodigo\":\"UYU\",\"TotalDeuda\":3},{\"MonedaCodigo\":\"EUR\",\"TotalDeuda\":4}]}";
				Assert.Equal(new[] { "UYU", "USD", "EUR" }, Monedas("20123456"));
				Assert.Equal("token {\"client_id\": \"portal-corredores\" , \"username\" : \"wsbroker\" , \"password\" : \"Clave-2024\"}", ws.Requests[0]);
				Assert.Equal("polizasnd {\"CorredorId\": 1 , \"ContratanteCodIdentificador\" : 20123456 , \"token\" : \"tok-9\"}", ws.Requests[1]);
				Monedas("EMP-77");
				Assert.Contains("\"ContratanteCodIdentificador\" : \"EMP-77\" ,", ws.Requests[3]);
				// Not a JSON number: a leading zero would be invalid or lost.
				Monedas("00123");
				Assert.Contains("\"ContratanteCodIdentificador\" : \"00123\" ,", ws.Requests[5]);
			}
		}

		/// <summary>
		/// An empty item list and a 500 answer both give the single currency "S/M". The 500 comes
		/// because Recorder has no reply for polizasnd once it is removed.
		/// </summary>
		[Fact]
		public void TheCurrenciesAreSMAloneWhenThereAreNoItemsOrTheServiceFails( )
		{
			using ( Recorder ws = new Recorder() )
			{
				ws.Replies["token"] = "{\"access_token\":\"tok-9\"}";
				ws.Replies["polizasnd"] = "{\"SdtPolizaItemsHistoricosNoDocumentados\":[]}";
				Assert.Equal(new[] { "S/M" }, Monedas("20123456"));
				ws.Replies.Remove("polizasnd");
				Assert.Equal(new[] { "S/M" }, Monedas("20123456"));
			}
		}

		/// <summary>
		/// Adds one instalment due today and one due yesterday for broker 2, and one due yesterday
		/// for broker 1. The expected counts for broker 2 also rest on the seeded rows.
		/// </summary>
		[Fact]
		public void InstalmentsDueBeforeTodayAreVencidasAndTheRestPorVencer( )
		{
			Db.Fresh(4321);
			Db.Exec("INSERT INTO [PCPlanPago] ([CorredorId], [ContratanteCodIdentificador], [PlanPagoCuotaVencimiento]) VALUES (2, '30555111', date('now', 'localtime')), (2, '30555111', date('now', 'localtime', '-1 day')), (1, '30555111', date('now', 'localtime', '-1 day'))");
			int vencidas, porVencer;
			new prcobtenercuotasvencidasporvencer(new GxContext()).execute(2, "30555111", out vencidas, out porVencer);
			Assert.Equal(2, vencidas);
			Assert.Equal(2, porVencer);
		}

		/// <summary>
		/// Contratante 10 gives an empty name under broker 2, but under broker 1 it gives the
		/// seeded code.
		/// </summary>
		[Fact]
		public void AContratanteThatIsNotTheBrokersHasNoNameNorCode( )
		{
			Db.Fresh(4321);
			string nombre, codigo;
			new prcobtenernombrecontratante(new GxContext()).execute(2, 10, out nombre);
			new prcobtenercontratantecodidentificador(new GxContext()).execute(1, 10, out codigo);
			Assert.Equal("", nombre);
			Assert.Equal("20123456", codigo);
		}

		[Fact]
		public void prcgetfechahoraGivesTheCurrentTime( )
		{
			// The lower bound is a second back, so a time whose fraction of a second was dropped
			// still falls in range.
			DateTime before = DateTime.Now.AddSeconds(-1);
			DateTime now;
			new prcgetfechahora().execute(out now);
			Assert.InRange(now, before, DateTime.Now);
		}
	}
}
