using System.Linq;
using System.Net;
using System.ServiceModel.Web;
using GeneXus.Programs;
using Xunit;

namespace Backend.Tests
{
	// The REST service as the start opens it, against the seeded data and the web-service stand-in.
	public class ServiceTests
	{
		/// <summary>
		/// Sends broker, contratante and gxid as query parameters. The parse must succeed, or the
		/// test fails here.
		/// </summary>
		static SdtPortalCorredoresDashboard_Level_DetailSdt Get( WebServiceHost host, long corredor, long contratante, int gxid )
		{
			string json = new WebClient().DownloadString(host.BaseAddresses[0] + "/?PCCorredorId=" + corredor + "&ContratanteId=" + contratante + "&gxid=" + gxid);
			SdtPortalCorredoresDashboard_Level_DetailSdt answer = new SdtPortalCorredoresDashboard_Level_DetailSdt();
			Assert.True(answer.FromJSonString(json, null));
			return answer;
		}

		[Fact]
		public void AGetAnswersTheDashboardAndRefreshesTheBrokersPoliciesInTheBackgroundBrokerByBroker( )
		{
			Db.Fresh(Db.StandIn);
			using ( WebServiceHost host = Program.Open() )
			{
				SdtPortalCorredoresDashboard_Level_DetailSdt answer = Get(host, 1, 10, 1);
				Assert.Equal("Juan Perez", answer.gxTpr_Contratantenombrecompleto);
				Assert.Equal("20123456", answer.gxTpr_Contratantecodidentificador);
				Assert.Equal(1, answer.gxTpr_Pccorredorid);
				Assert.Equal(3, answer.gxTpr_Nodocumentadas);
				Assert.Equal(18200.75m, answer.gxTpr_Montonodocumentadas);
				Assert.Equal(new[] { "UYU", "USD" }, answer.gxTpr_Sdtmonedas.Select(m => m.gxTpr_Moneda));
				Assert.Equal(new[] { 15000.50m, 820m, 3200.25m }, answer.gxTpr_Sdtpolizaitemshistoricosnodocumentados.Select(i => i.gxTpr_Totaldeuda));
				Assert.Equal(2, answer.gxTpr_Cuotasvencidas);
				Assert.Equal(3, answer.gxTpr_Cuotasporvencer);
				Get(host, 2, 20, 2);
			}
			Assert.Single(Db.WaitFor(1, "SELECT * FROM [PCPoliza] WHERE [PCorredorId] = 2"));
			var rows = Db.WaitFor(4, "SELECT [PPolizaNumero], [PPolizaEndosoNumeros], [PNroPropuesta] FROM [PCPoliza] WHERE [PCorredorId] = 1 ORDER BY [PCPolizaId]");
			Assert.Equal(new[] { "1001 0 PR-7001", "1001 1 PR-7002", "1002 0 ", "1003 0 PR-7004" }, rows.Select(r => string.Join(" ", r)));
		}

		[Fact]
		public void ASecondGetWithTheSameGxidAnswersFromTheSessionAfterTheDataChanged( )
		{
			Db.Fresh(Db.StandIn);
			using ( WebServiceHost host = Program.Open() )
			{
				string first = Get(host, 2, 20, 7).ToJSonString(false);
				// Waits until broker 2's refresh has stored its policy before the data is changed.
				Db.WaitFor(1, "SELECT * FROM [PCPoliza] WHERE [PCorredorId] = 2");
				Db.Exec("UPDATE [Contratante] SET [ContratanteNombreCompleto] = @p0", "Otro");
				Db.Exec("DELETE FROM [PCPlanPago]");
				// The first answer counted one overdue instalment. After every PCPlanPago row is
				// deleted, an equal second answer can only come from the session kept for gxid 7.
				Assert.Contains("\"CuotasVencidas\":1", first);
				Assert.Equal(first, Get(host, 2, 20, 7).ToJSonString(false));
			}
		}
	}
}
