/*
 * Looks up a broker's newest plan-payment query time and a configured validity period, and calls a
 * web service to fetch proposal numbers for the given policy endorsements when the stored query is
 * older than that period. Callers invoke execute, executeUdp or executeSubmit, which copy the
 * inputs into fields, run initialize to build the cursor buffers and data-store provider, then run
 * executePrivate. Both cursors fill single-element arrays that executePrivate copies into the
 * A-prefixed fields. A second procedure, prcgetfechahora, returns the current date-time.
 */
using GeneXus;
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Utils;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	public class prcobtenernropropuestapoliza : GXProcedure
	{
		/// <summary>
		/// Standalone construction builds its own context and sets IsMain, so cleanup later closes
		/// the connections this instance opened.
		/// </summary>
		public prcobtenernropropuestapoliza( )
		{
			/* Constructor for standalone applications */
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Nested construction shares the caller's context and clears IsMain, so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public prcobtenernropropuestapoliza( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The output starts as a new empty collection and is replaced only when the web service is
		/// called, so callers get an empty collection whenever the cached query is still valid.
		/// </summary>
		public void execute( long aP0_CorredorId ,
							GXBaseCollection<SdtSDTPolizasEndoso_SDTPolizasEndosoItem> aP1_SDTPolizasEndoso ,
							out GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> aP2_SDTPolizaNroPropuesta )
		{
			this.AV10CorredorId = aP0_CorredorId;
			this.AV23SDTPolizasEndoso = aP1_SDTPolizasEndoso;
			this.AV19SDTPolizaNroPropuesta = new GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem>( context, "SDTPolizaNroPropuestaItem", "PortalCorredores") ;
			initialize();
			executePrivate();
			aP2_SDTPolizaNroPropuesta=this.AV19SDTPolizaNroPropuesta;
		}

		/// <summary>
		/// Wraps execute for callers that want the result as a return value.
		/// </summary>
		public GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> executeUdp( long aP0_CorredorId ,
																								GXBaseCollection<SdtSDTPolizasEndoso_SDTPolizasEndosoItem> aP1_SDTPolizasEndoso )
		{
			execute(aP0_CorredorId, aP1_SDTPolizasEndoso, out aP2_SDTPolizaNroPropuesta);
			return AV19SDTPolizaNroPropuesta ;
		}

		/// <summary>
		/// Queues a separate instance on the thread pool with copies of the inputs and returns at
		/// once, without waiting for that instance to finish.
		/// </summary>
		public void executeSubmit( long aP0_CorredorId ,
								  GXBaseCollection<SdtSDTPolizasEndoso_SDTPolizasEndosoItem> aP1_SDTPolizasEndoso ,
								  out GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> aP2_SDTPolizaNroPropuesta )
		{
			prcobtenernropropuestapoliza objprcobtenernropropuestapoliza;
			objprcobtenernropropuestapoliza = new prcobtenernropropuestapoliza();
			objprcobtenernropropuestapoliza.AV10CorredorId = aP0_CorredorId;
			objprcobtenernropropuestapoliza.AV23SDTPolizasEndoso = aP1_SDTPolizasEndoso;
			objprcobtenernropropuestapoliza.AV19SDTPolizaNroPropuesta = new GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem>( context, "SDTPolizaNroPropuestaItem", "PortalCorredores") ;
			objprcobtenernropropuestapoliza.context.SetSubmitInitialConfig(context);
			objprcobtenernropropuestapoliza.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objprcobtenernropropuestapoliza);
			aP2_SDTPolizaNroPropuesta=this.AV19SDTPolizaNroPropuesta;
		}

		/// <summary>
		/// Runs the queued instance and writes any exception to the event log before rethrowing it
		/// on the worker thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prcobtenernropropuestapoliza)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Upgrades for Test", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// Reset so that a broker with no plan-payment row keeps DateTime.MinValue, which makes
			// the difference below larger than any validity period and forces a web service call.
			AV8ConsultaFechaHora = DateTime.MinValue;
			/* Using cursor P00492 */
			pr_default.execute(0, new Object[] {AV10CorredorId, AV14TipoPresentacion});
			// Cursor 0 returns at most one row, the newest by ConsultaFechaHora; status 101 marks
			// no data, and the break stops after that first row.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A4CorredorId = P00492_A4CorredorId[0];
				n4CorredorId = P00492_n4CorredorId[0];
				A21TipoPresentacion = P00492_A21TipoPresentacion[0];
				n21TipoPresentacion = P00492_n21TipoPresentacion[0];
				A22ConsultaFechaHora = P00492_A22ConsultaFechaHora[0];
				n22ConsultaFechaHora = P00492_n22ConsultaFechaHora[0];
				A23PCPlanPagoID = P00492_A23PCPlanPagoID[0];
				AV8ConsultaFechaHora = A22ConsultaFechaHora;
				break;
			}
			pr_default.close(0);
			AV12hoy = DateTimeUtil.NowMS(context);
			new logtxt(context ).execute(  AV27Pgmname, "&CorredorId: "+context.localUtil.Format( AV10CorredorId, "ZZZZZZZZZ9"));
			new logtxt(context ).execute(  AV27Pgmname, "&ConsultaFechaHora: "+context.localUtil.Format( AV8ConsultaFechaHora, "99/99/9999 99:99:99.999"));
			new logtxt(context ).execute(  AV27Pgmname, "&hoy: "+context.localUtil.Format( AV12hoy, "99/99/9999 99:99:99.999"));
			// Elapsed time between now and the last query; the log below prints it with three
			// decimals, and it is compared directly with VigenciaData, so both must be in the same
			// unit.
			AV11diferencia = DateTimeUtil.TDiffMs(AV12hoy, AV8ConsultaFechaHora);
			new logtxt(context ).execute(  AV27Pgmname, "&diferencia: "+context.localUtil.Format( AV11diferencia, "ZZZZZ9.999"));
			// Flag recording whether any validity parameter row was read, so the default can be
			// applied afterwards.
			AV28VigenciaDataEncontrada = 0;
			/* Using cursor P00493 */
			pr_default.execute(1);
			// Every matching parameter row overwrites VigenciaData, so with several rows the one
			// with the highest PCParametroID wins.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A34PCParametroAtributo = P00493_A34PCParametroAtributo[0];
				n34PCParametroAtributo = P00493_n34PCParametroAtributo[0];
				A33PCParametroTipo = P00493_A33PCParametroTipo[0];
				n33PCParametroTipo = P00493_n33PCParametroTipo[0];
				A35PCParametroValor = P00493_A35PCParametroValor[0];
				n35PCParametroValor = P00493_n35PCParametroValor[0];
				A32PCParametroID = P00493_A32PCParametroID[0];
				AV28VigenciaDataEncontrada = 1;
				AV16VigenciaData = (int)(NumberUtil.Val( A35PCParametroValor, "."));
				pr_default.readNext(1);
			}
			pr_default.close(1);
			// With no parameter row the validity period falls back to 3600.
			if ( AV28VigenciaDataEncontrada == 0 )
			{
				AV16VigenciaData = 3600;
			}
			// Example: with the default 3600 and a difference of 4000 the session data is cleared
			// and the service is called; with 1200 nothing is called and the output stays empty.
			if ( AV11diferencia > AV16VigenciaData )
			{
				new prceliminardatossesion(context ).execute(  AV10CorredorId) ;
				// Host, port, timeout, base URL, security flag and the endpoint path for the POST
				// all come from the configuration read under this key.
				new prcobtenerinfowswf(context ).execute(  "ws_poliza_nropropuesta", out  AV15SDTInfoWS) ;
				AV9httpclient.Host = AV15SDTInfoWS.gxTpr_Host;
				AV9httpclient.Port = AV15SDTInfoWS.gxTpr_Port;
				AV9httpclient.Timeout = AV15SDTInfoWS.gxTpr_Timeout;
				AV9httpclient.BaseURL = AV15SDTInfoWS.gxTpr_Baseurl;
				AV9httpclient.Secure = AV15SDTInfoWS.gxTpr_Secure;
				AV22strPolizaNumero = AV23SDTPolizasEndoso.ToJSonString(false);
				// Double quotes become single quotes so the serialized collection can sit inside
				// the quoted string value of the body without escaping; [{"a":1}] becomes
				// [{'a':1}].
				AV22strPolizaNumero = StringUtil.StringReplace( AV22strPolizaNumero, "\"", "'");
				// %1 is replaced by the converted collection, giving a JSON object with a single
				// string property.
				AV21body = StringUtil.Format( "{ \"strDocumentosNroPolizaCALDELOR\" : \"%1\" }", AV22strPolizaNumero, "", "", "", "", "", "", "", "");
				new logtxt(context ).execute(  AV27Pgmname, "&body: "+AV21body);
				AV9httpclient.AddHeader("Content-Type", "application/json");
				AV9httpclient.AddString(AV21body);
				AV9httpclient.Execute("POST",AV15SDTInfoWS.gxTpr_Ws);
				// The response text is parsed into the wrapper type, and its inner collection
				// replaces the output collection.
				AV20SDTOutPolizaNroPropuesta.FromJSonString(AV9httpclient.ToString(), null);
				AV19SDTPolizaNroPropuesta = AV20SDTOutPolizaNroPropuesta.gxTpr_Sdtpolizanropropuesta;
				new logtxt(context ).execute(  AV27Pgmname, "&SDTPolizaNroPropuesta: "+AV19SDTPolizaNroPropuesta.ToJSonString(false));
				new logtxt(context ).execute(  AV27Pgmname, "&SDTOutPolizaNroPropuesta: "+AV20SDTOutPolizaNroPropuesta.ToJSonString(false, true));
				new logtxt(context ).execute(  AV27Pgmname, "&httpclient: "+AV9httpclient.ToString());
				// Logs the client's error description after each call.
				new logtxt(context ).execute(  AV27Pgmname, AV9httpclient.ErrDescription);
			}
			cleanup();
		}

		/// <summary>
		/// Invoked at the end of executePrivate; closes connections only for a standalone instance,
		/// then exits the application.
		/// </summary>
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

		/// <summary>
		/// Allocates the one-element buffers each cursor fills; their order in the arrays passed to
		/// DataStoreProvider must match the buf indexes used by getResults.
		/// </summary>
		public override void initialize( )
		{
			AV8ConsultaFechaHora = DateTime.MinValue;
			scmdbuf = "";
			AV14TipoPresentacion = "";
			P00492_A4CorredorId = new long[1] ;
			P00492_n4CorredorId = new bool[] {false} ;
			P00492_A21TipoPresentacion = new string[] {""} ;
			P00492_n21TipoPresentacion = new bool[] {false} ;
			P00492_A22ConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
			P00492_n22ConsultaFechaHora = new bool[] {false} ;
			P00492_A23PCPlanPagoID = new long[1] ;
			A21TipoPresentacion = "";
			A22ConsultaFechaHora = DateTime.MinValue;
			AV12hoy = DateTime.MinValue;
			AV27Pgmname = "";
			P00493_A34PCParametroAtributo = new string[] {""} ;
			P00493_n34PCParametroAtributo = new bool[] {false} ;
			P00493_A33PCParametroTipo = new string[] {""} ;
			P00493_n33PCParametroTipo = new bool[] {false} ;
			P00493_A35PCParametroValor = new string[] {""} ;
			P00493_n35PCParametroValor = new bool[] {false} ;
			P00493_A32PCParametroID = new long[1] ;
			A34PCParametroAtributo = "";
			A33PCParametroTipo = "";
			A35PCParametroValor = "";
			AV15SDTInfoWS = new SdtSDTInfoWS(context);
			AV9httpclient = new GxHttpClient( context);
			AV22strPolizaNumero = "";
			AV21body = "";
			AV20SDTOutPolizaNroPropuesta = new SdtSDTOutPolizaNroPropuesta(context);
			// The provider executes the cursors defined by the helper class and fills these
			// buffers, cursor 0 with the plan-payment row and cursor 1 with the parameter row.
			pr_default = new DataStoreProvider(context, new prcobtenernropropuestapoliza__default(),
				new Object[][] {
					new Object[] {
					P00492_A4CorredorId, P00492_n4CorredorId, P00492_A21TipoPresentacion, P00492_n21TipoPresentacion, P00492_A22ConsultaFechaHora, P00492_n22ConsultaFechaHora, P00492_A23PCPlanPagoID
					}
					, new Object[] {
					P00493_A34PCParametroAtributo, P00493_n34PCParametroAtributo, P00493_A33PCParametroTipo, P00493_n33PCParametroTipo, P00493_A35PCParametroValor, P00493_n35PCParametroValor, P00493_A32PCParametroID
					}
				}
			);
			AV27Pgmname = "prcObtenerNroPropuestaPoliza";
			context.Gx_err = 0;
		}

		/// <summary>
		/// Set to 1 once a validity parameter row is read; 0 selects the default period.
		/// </summary>
		private short AV28VigenciaDataEncontrada ;
		/// <summary>
		/// Validity period compared with the elapsed time; taken from the last matching parameter
		/// row or 3600.
		/// </summary>
		private int AV16VigenciaData ;
		private long AV10CorredorId ;
		private long A4CorredorId ;
		private long A23PCPlanPagoID ;
		private long A32PCParametroID ;
		/// <summary>
		/// Elapsed time between now and the broker's last recorded query.
		/// </summary>
		private decimal AV11diferencia ;
		private string scmdbuf ;
		private string AV27Pgmname ;
		private DateTime AV8ConsultaFechaHora ;
		private DateTime A22ConsultaFechaHora ;
		private DateTime AV12hoy ;
		private bool n4CorredorId ;
		private bool n21TipoPresentacion ;
		private bool n22ConsultaFechaHora ;
		private bool n34PCParametroAtributo ;
		private bool n33PCParametroTipo ;
		private bool n35PCParametroValor ;
		private string A35PCParametroValor ;
		private string AV22strPolizaNumero ;
		private string AV21body ;
		private string AV14TipoPresentacion ;
		private string A21TipoPresentacion ;
		private string A34PCParametroAtributo ;
		private string A33PCParametroTipo ;
		private GxHttpClient AV9httpclient ;
		private IGxDataStore dsSC3 ;
		private IGxDataStore dsSOF ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P00492_A4CorredorId ;
		private bool[] P00492_n4CorredorId ;
		private string[] P00492_A21TipoPresentacion ;
		private bool[] P00492_n21TipoPresentacion ;
		private DateTime[] P00492_A22ConsultaFechaHora ;
		private bool[] P00492_n22ConsultaFechaHora ;
		private long[] P00492_A23PCPlanPagoID ;
		private string[] P00493_A34PCParametroAtributo ;
		private bool[] P00493_n34PCParametroAtributo ;
		private string[] P00493_A33PCParametroTipo ;
		private bool[] P00493_n33PCParametroTipo ;
		private string[] P00493_A35PCParametroValor ;
		private bool[] P00493_n35PCParametroValor ;
		private long[] P00493_A32PCParametroID ;
		private GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> aP2_SDTPolizaNroPropuesta ;
		private GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> AV19SDTPolizaNroPropuesta ;
		private GXBaseCollection<SdtSDTPolizasEndoso_SDTPolizasEndosoItem> AV23SDTPolizasEndoso ;
		private SdtSDTInfoWS AV15SDTInfoWS ;
		private SdtSDTOutPolizaNroPropuesta AV20SDTOutPolizaNroPropuesta ;
	}

	/// <summary>
	/// Supplies the SQL, parameter lists and result mapping for the two cursors used by
	/// prcobtenernropropuestapoliza.
	/// </summary>
	public class prcobtenernropropuestapoliza__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Cursor order here fixes the indexes 0 and 1 that executePrivate passes to execute,
		/// readNext and close.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// Built once on first use and shared by every instance of the helper.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00492;
				prmP00492 = new Object[] {
				new Object[] {"@AV10CorredorId",SqlDbType.Decimal,10,0} ,
				new Object[] {"@AV14TipoPresentacion",SqlDbType.VarChar,40,0}
				} ;
				Object[] prmP00493;
				prmP00493 = new Object[] {
				} ;
				// P00492 takes the broker id and presentation type and returns the newest row by
				// query time; P00493 takes no parameters and filters on fixed text.
				def= new CursorDef[] {
					new CursorDef("P00492", "SELECT TOP 1 [CorredorId], [TipoPresentacion], [ConsultaFechaHora], [PCPlanPagoID] FROM [PCPlanPago] WHERE ([CorredorId] = @AV10CorredorId) AND ([TipoPresentacion] = @AV14TipoPresentacion) ORDER BY [ConsultaFechaHora] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00492,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00493", "SELECT [PCParametroAtributo], [PCParametroTipo], [PCParametroValor], [PCParametroID] FROM [PCParametro] WHERE ([PCParametroTipo] = 'VigenciaData') AND ([PCParametroAtributo] = 'VigenciaData') ORDER BY [PCParametroID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00493,100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		/// <summary>
		/// Copies the current row into the buffers in column order, with each value followed by its
		/// null flag, except the identifier column.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3, true);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((long[]) buf[6])[0] = rslt.getLong(4);
					break;
				// Parameter value is read as long text and converted to a number only in
				// executePrivate.
				case 1 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getLongVarchar(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((long[]) buf[6])[0] = rslt.getLong(4);
					break;
			}
		}

		/// <summary>
		/// Only cursor 0 has parameters, bound by position in the order they appear in the SQL.
		/// </summary>
		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
			}
		}
	}

	/// <summary>
	/// Returns the current date-time from the context through the same execute, executeUdp and
	/// executeSubmit entry points.
	/// </summary>
	public class prcgetfechahora : GXProcedure
	{
		public prcgetfechahora( )
		{
			/* Constructor for standalone applications */
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		public prcgetfechahora( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Starts from DateTime.MinValue and returns whatever executePrivate sets.
		/// </summary>
		public void execute( out DateTime aP0_Datetime )
		{
			this.AV8Datetime = DateTime.MinValue ;
			initialize();
			executePrivate();
			aP0_Datetime=this.AV8Datetime;
		}

		public DateTime executeUdp( )
		{
			execute(out aP0_Datetime);
			return AV8Datetime ;
		}

		/// <summary>
		/// Returns this instance's field straight away; the value set by the queued instance is not
		/// copied back.
		/// </summary>
		public void executeSubmit( out DateTime aP0_Datetime )
		{
			prcgetfechahora objprcgetfechahora;
			objprcgetfechahora = new prcgetfechahora();
			objprcgetfechahora.AV8Datetime = DateTime.MinValue ;
			objprcgetfechahora.context.SetSubmitInitialConfig(context);
			objprcgetfechahora.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objprcgetfechahora);
			aP0_Datetime=this.AV8Datetime;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prcgetfechahora)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Upgrades for Test", e);
				throw e;
			}
		}

		/// <summary>
		/// Reads the current date-time through the context, then runs cleanup.
		/// </summary>
		void executePrivate( )
		{
			AV8Datetime = DateTimeUtil.Now( context);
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
			context.Gx_err = 0;
		}

		private DateTime AV8Datetime ;
		private DateTime aP0_Datetime ;
	}

}
