/*
 * Decides whether one broker's stored policies are stale and, if so, fetches them again over HTTP
 * and hands them on. executePrivate reads the time of the broker's last query and then reads the
 * freshness limit from the parameter table, with a default of 3600. It compares the seconds
 * elapsed since that query with the limit. When the limit is exceeded, it looks up the service
 * settings, posts the broker id as JSON, parses the answer into a collection of policy items and
 * passes the collection to prcagregarpolizas. The work runs inline through execute, or on a
 * thread-pool thread through executeSubmit.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Refreshes the broker's policies in PCPoliza from the service named by ws_polizas_corredor
	/// when the newest stored ones are older than VigenciaData seconds.
	/// </summary>
	public class prcobtenerpolizas : GXProcedure
	{
		/// <summary>
		/// This constructor serves a standalone or submitted run. It creates its own context and
		/// sets IsMain, so cleanup closes that context's connections at the end.
		/// </summary>
		public prcobtenerpolizas( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		public prcobtenerpolizas( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( long aP0_CorredorId )
		{
			this.AV11CorredorId = aP0_CorredorId;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// The work runs on a new instance, not on this one. The broker id and initialize are
		/// applied to the copy, which is queued to the thread pool with the caller's culture, and
		/// this method returns without waiting.
		/// </summary>
		public void executeSubmit( long aP0_CorredorId )
		{
			prcobtenerpolizas objprcobtenerpolizas;
			objprcobtenerpolizas = new prcobtenerpolizas();
			objprcobtenerpolizas.AV11CorredorId = aP0_CorredorId;
			objprcobtenerpolizas.context.SetSubmitInitialConfig(context);
			objprcobtenerpolizas.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objprcobtenerpolizas);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prcobtenerpolizas)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// A failure on the pool thread is written to the event log and then rethrown, so
				// it is not silently swallowed.
				GXUtil.SaveToEventLog( "Upgrades for Test", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// If the cursor yields no row, this stays DateTime.MinValue. The elapsed time then
			// comes out far larger than any int limit, so a refresh follows.
			AV8ConsultaFechaHora = DateTime.MinValue;
			/* Using cursor P00292 */
			pr_default.execute(0, new Object[] {AV11CorredorId});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A105PCorredorId = P00292_A105PCorredorId[0];
				n105PCorredorId = P00292_n105PCorredorId[0];
				A104PConsultaFechaHora = P00292_A104PConsultaFechaHora[0];
				n104PConsultaFechaHora = P00292_n104PConsultaFechaHora[0];
				A98PCPolizaId = P00292_A98PCPolizaId[0];
				AV8ConsultaFechaHora = A104PConsultaFechaHora;
				break;
			}
			pr_default.close(0);
			AV12hoy = DateTimeUtil.NowMS(context);
			// This is the elapsed time from the last query to now, kept as a decimal and compared
			// below with the limit in seconds.
			AV13diferencia = DateTimeUtil.TDiffMs(AV12hoy, AV8ConsultaFechaHora);
			new logtxt(context ).execute(  AV21Pgmname, "&CorredorId: "+context.localUtil.Format( AV11CorredorId, "ZZZZZZZZZ9")+" &diferencia: "+context.localUtil.Format( AV13diferencia, "ZZZZZ9.999"));
			AV22VigenciaDataEncontrada = 0;
			/* Using cursor P00293 */
			pr_default.execute(1);
			while ( (pr_default.getStatus(1) != 101) )
			{
				A34PCParametroAtributo = P00293_A34PCParametroAtributo[0];
				n34PCParametroAtributo = P00293_n34PCParametroAtributo[0];
				A33PCParametroTipo = P00293_A33PCParametroTipo[0];
				n33PCParametroTipo = P00293_n33PCParametroTipo[0];
				A35PCParametroValor = P00293_A35PCParametroValor[0];
				n35PCParametroValor = P00293_n35PCParametroValor[0];
				A32PCParametroID = P00293_A32PCParametroID[0];
				// Every row sets the flag and overwrites the limit, so if several rows come back
				// the last one read wins. The cast truncates toward zero: a stored "90.7" gives
				// 90.
				AV22VigenciaDataEncontrada = 1;
				AV14VigenciaData = (int)(NumberUtil.Val( A35PCParametroValor, "."));
				pr_default.readNext(1);
			}
			pr_default.close(1);
			if ( AV22VigenciaDataEncontrada == 0 )
			{
				// With no parameter row the limit is one hour. Example: 2500.5 seconds since the
				// last query is over a stored "1800" and triggers a refresh, but is under the
				// default 3600 and does not.
				AV14VigenciaData = 3600;
			}
			// Only a strictly larger difference triggers a refresh; an elapsed time equal to the
			// limit still counts as fresh.
			if ( AV13diferencia > AV14VigenciaData )
			{
				new prcobtenerinfowswf(context ).execute(  "ws_polizas_corredor", out  AV15SDTInfoWS) ;
				AV16httpclient.Host = AV15SDTInfoWS.gxTpr_Host;
				AV16httpclient.Port = AV15SDTInfoWS.gxTpr_Port;
				AV16httpclient.Timeout = AV15SDTInfoWS.gxTpr_Timeout;
				AV16httpclient.BaseURL = AV15SDTInfoWS.gxTpr_Baseurl;
				AV16httpclient.Secure = AV15SDTInfoWS.gxTpr_Secure;
				// Format puts the id, trimmed of leading blanks, in place of %1, so CorredorId 42
				// gives {"CorredorId": 42}.
				AV17body = StringUtil.Format( "{\"CorredorId\": %1}", StringUtil.LTrimStr( AV11CorredorId, 10, 0), "", "", "", "", "", "", "", "");
				new logtxt(context ).execute(  AV21Pgmname, "&body: "+AV17body);
				AV16httpclient.AddHeader("Content-Type", "application/json");
				AV16httpclient.AddString(AV17body);
				// The POST goes to the Ws path on the host, port and base URL set above. The
				// response body is then read back with ToString and parsed into the collection.
				AV16httpclient.Execute("POST",AV15SDTInfoWS.gxTpr_Ws);
				AV18SdtPolizaEndoso.FromJSonString(AV16httpclient.ToString(), null);
				new logtxt(context ).execute(  AV21Pgmname, "&SdtPolizaEndoso: "+AV18SdtPolizaEndoso.ToJSonString(false));
				new logtxt(context ).execute(  AV21Pgmname, AV16httpclient.ErrDescription);
				// ErrDescription is only written to the log. The parsed collection is passed on
				// together with the broker id in either case.
				new prcagregarpolizas(context ).execute(  AV11CorredorId,  AV18SdtPolizaEndoso) ;
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV8ConsultaFechaHora = DateTime.MinValue;
			P00292_A105PCorredorId = new long[1] ;
			P00292_n105PCorredorId = new bool[] {false} ;
			P00292_A104PConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
			P00292_n104PConsultaFechaHora = new bool[] {false} ;
			P00292_A98PCPolizaId = new long[1] ;
			A104PConsultaFechaHora = DateTime.MinValue;
			AV12hoy = DateTime.MinValue;
			P00293_A34PCParametroAtributo = new string[] {""} ;
			P00293_n34PCParametroAtributo = new bool[] {false} ;
			P00293_A33PCParametroTipo = new string[] {""} ;
			P00293_n33PCParametroTipo = new bool[] {false} ;
			P00293_A35PCParametroValor = new string[] {""} ;
			P00293_n35PCParametroValor = new bool[] {false} ;
			P00293_A32PCParametroID = new long[1] ;
			A34PCParametroAtributo = "";
			A33PCParametroTipo = "";
			A35PCParametroValor = "";
			AV15SDTInfoWS = new SdtSDTInfoWS(context);
			AV16httpclient = new GxHttpClient( context);
			AV17body = "";
			AV18SdtPolizaEndoso = new GXBaseCollection<SdtSdtPolizaEndoso_SdtPolizaEndosoItem>( context, "SdtPolizaEndosoItem", "PortalCorredores");
			pr_default = new DataStoreProvider(context, new prcobtenerpolizas__default(),
				new Object[][] {
					new Object[] {
					P00292_A105PCorredorId, P00292_n105PCorredorId, P00292_A104PConsultaFechaHora, P00292_n104PConsultaFechaHora, P00292_A98PCPolizaId
					}
					, new Object[] {
					P00293_A34PCParametroAtributo, P00293_n34PCParametroAtributo, P00293_A33PCParametroTipo, P00293_n33PCParametroTipo, P00293_A35PCParametroValor, P00293_n35PCParametroValor, P00293_A32PCParametroID
					}
				}
			);
			// This is set here, before executePrivate runs, because every log call in
			// executePrivate uses it as its source name.
			AV21Pgmname = "prcObtenerPolizas";
			context.Gx_err = 0;
		}

		private short AV22VigenciaDataEncontrada ;
		private int AV14VigenciaData ;
		private long AV11CorredorId ;
		private long A105PCorredorId ;
		private long A98PCPolizaId ;
		private long A32PCParametroID ;
		private decimal AV13diferencia ;
		private string AV21Pgmname ;
		private string AV17body ;
		private string A34PCParametroAtributo ;
		private string A33PCParametroTipo ;
		private string A35PCParametroValor ;
		private DateTime AV8ConsultaFechaHora ;
		private DateTime A104PConsultaFechaHora ;
		private DateTime AV12hoy ;
		private bool n105PCorredorId ;
		private bool n104PConsultaFechaHora ;
		private bool n34PCParametroAtributo ;
		private bool n33PCParametroTipo ;
		private bool n35PCParametroValor ;
		private GxHttpClient AV16httpclient ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P00292_A105PCorredorId ;
		private bool[] P00292_n105PCorredorId ;
		private DateTime[] P00292_A104PConsultaFechaHora ;
		private bool[] P00292_n104PConsultaFechaHora ;
		private long[] P00292_A98PCPolizaId ;
		private string[] P00293_A34PCParametroAtributo ;
		private bool[] P00293_n34PCParametroAtributo ;
		private string[] P00293_A33PCParametroTipo ;
		private bool[] P00293_n33PCParametroTipo ;
		private string[] P00293_A35PCParametroValor ;
		private bool[] P00293_n35PCParametroValor ;
		private long[] P00293_A32PCParametroID ;
		private GXBaseCollection<SdtSdtPolizaEndoso_SdtPolizaEndosoItem> AV18SdtPolizaEndoso ;
		private SdtSDTInfoWS AV15SDTInfoWS ;
	}

}
