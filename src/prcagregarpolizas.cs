/*
 * Stores a batch of policy/endorsement items for one broker id as rows of the PCPoliza table, each
 * tagged with a proposal number. A first pass over the input builds a list of number/endorsement
 * pairs. That list goes to prcobtenernropropuestapoliza, which returns the matching proposal
 * entries. A second pass copies each input item into the A-prefixed column fields, uses S111 to
 * pick its proposal number, and runs cursor 0 of the Default helper, which inserts the row and
 * reads back its identity. A single commit follows the loop; the SC3 and SOF helpers define no
 * cursors.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
/// <summary>
/// State passes between executePrivate, S111 and initialize through the instance fields below, so
/// an instance holds the data of one run at a time.
/// </summary>
public class prcagregarpolizas : GXProcedure
{
	/// <summary>
	/// Creates and loads its own context, so IsMain is true and cleanup closes the connections it
	/// opened. executeSubmit uses this constructor for its background copy.
	/// </summary>
	public prcagregarpolizas( )
	{
		context = new GeneXus.Application.GxContext( );
		DataStoreUtil.LoadDataStores( context);
		dsSC3 = context.GetDataStore("SC3") ;
		dsSOF = context.GetDataStore("SOF") ;
		dsDefault = context.GetDataStore("Default") ;
		IsMain = true;
		context.SetDefaultTheme("WorkWithPlusTheme");
		return  ;
	}

	/// <summary>
	/// Runs inside the caller's context; IsMain is false, so cleanup leaves the caller's
	/// connections open.
	/// </summary>
	public prcagregarpolizas( IGxContext context )
	{
		this.context = context;
		IsMain = false;
		dsSC3 = context.GetDataStore("SC3") ;
		dsSOF = context.GetDataStore("SOF") ;
		dsDefault = context.GetDataStore("Default") ;
		return  ;
	}

	public void release( )
	{
	}

	/// <summary>
	/// Runs synchronously on the caller's thread; initialize must run before executePrivate because
	/// it creates the collections and data store providers that executePrivate uses.
	/// </summary>
	public void execute( long aP0_CorredorId ,
			GXBaseCollection<SdtSdtPolizaEndoso_SdtPolizaEndosoItem> aP1_SdtPolizaEndoso )
	{
		this.AV9CorredorId = aP0_CorredorId;
		this.AV21SdtPolizaEndoso = aP1_SdtPolizaEndoso;
		initialize();
		executePrivate();
	}

	/// <summary>
	/// Runs the same work on a thread-pool thread and returns before any row is inserted; the
	/// caller gets no status back from this path.
	/// </summary>
	public void executeSubmit( long aP0_CorredorId ,
			GXBaseCollection<SdtSdtPolizaEndoso_SdtPolizaEndosoItem> aP1_SdtPolizaEndoso )
	{
		prcagregarpolizas objprcagregarpolizas;
		objprcagregarpolizas = new prcagregarpolizas();
		objprcagregarpolizas.AV9CorredorId = aP0_CorredorId;
		objprcagregarpolizas.AV21SdtPolizaEndoso = aP1_SdtPolizaEndoso;
		// Passes the caller's context to the new instance's own context before the work is queued.
		objprcagregarpolizas.context.SetSubmitInitialConfig(context);
		objprcagregarpolizas.initialize();
		// The callback is bound to this instance's method, but the state object is the new
		// instance, and executePrivateCatch casts it back, so the work runs on the new instance's
		// fields.
		System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objprcagregarpolizas);
	}

	/// <summary>
	/// Logs any exception from the background run, then rethrows it rather than swallowing it.
	/// </summary>
	private void executePrivateCatch( Object stateInfo )
	{
		try
		{
			((prcagregarpolizas)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("Upgrades for Test", e);
			throw;
		}
	}

	/// <summary>
	/// Two passes over the same input: the first collects the keys for the proposal lookup, the
	/// second inserts one PCPoliza row per item, in input order.
	/// </summary>
	private void executePrivate( )
	{
		// Collection indexes run from 1 to Count, as both loops assume; an empty input means no
		// lookup entries and no inserted rows, but the commit and cleanup still run.
		AV24itemIndex = 1;
		while ( AV24itemIndex <= AV21SdtPolizaEndoso.Count )
		{
			AV16item = AV21SdtPolizaEndoso.Item(AV24itemIndex);
			// A new item is created on each pass, so each entry added to the list is a separate
			// object.
			AV17itemSDTPolizasEndoso = new SdtSDTPolizasEndoso_SDTPolizasEndosoItem(context);
			AV17itemSDTPolizasEndoso.gxTpr_Polizanumero = AV16item.gxTpr_Polizanumero;
			// Str with width 4 and no decimals pads the number on the left and Trim removes the
			// padding, so endorsement 3 becomes "3". S111 formats it the same way, so both must
			// change together.
			AV17itemSDTPolizasEndoso.gxTpr_Polizaendosonumeros = StringUtil.Trim( StringUtil.Str( AV16item.gxTpr_Polizaendosonumero, 4, 0));
			AV18SDTPolizasEndoso.Add(AV17itemSDTPolizasEndoso, 0);
			AV24itemIndex = AV24itemIndex+1;
		}
		// Called once for the whole batch; its output list is what S111 searches for every item.
		new prcobtenernropropuestapoliza(context ).execute(  AV9CorredorId,  AV18SDTPolizasEndoso, out  AV14SDTPolizaNroPropuesta) ;
		AV25itemPolizaEndosoIndex = 1;
		// AV20itemPolizaEndoso is set here before S111 runs, because S111 reads the current item
		// from this field.
		while ( AV25itemPolizaEndosoIndex <= AV21SdtPolizaEndoso.Count )
		{
			AV20itemPolizaEndoso = AV21SdtPolizaEndoso.Item(AV25itemPolizaEndosoIndex);
			// Each value is paired with its n-flag set to false, so setParameters binds a real
			// value instead of NULL for that column.
			A124PPolizaEndosoNumeros = AV20itemPolizaEndoso.gxTpr_Polizaendosonumero;
			n124PPolizaEndosoNumeros = false;
			A123PPolizaNumero = AV20itemPolizaEndoso.gxTpr_Polizanumero;
			n123PPolizaNumero = false;
			A279PTipoEndosoNombre = AV20itemPolizaEndoso.gxTpr_Tipoendosonombre;
			n279PTipoEndosoNombre = false;
			A132PPolizaFechaEmision = AV20itemPolizaEndoso.gxTpr_Polizafechaemision;
			n132PPolizaFechaEmision = false;
			A280PPolizaEndosoMonto = AV20itemPolizaEndoso.gxTpr_Polizaendosomonto;
			n280PPolizaEndosoMonto = false;
			A119PPlanPagoVigenciaDesde = AV20itemPolizaEndoso.gxTpr_Polizavigenciadesde;
			n119PPlanPagoVigenciaDesde = false;
			A120PPlanPagoVigenciaHasta = AV20itemPolizaEndoso.gxTpr_Polizavigenciahasta;
			n120PPlanPagoVigenciaHasta = false;
			A118PPlanPagoFolio = AV20itemPolizaEndoso.gxTpr_Planpagofolio;
			n118PPlanPagoFolio = false;
			A100PPlanPagoId = AV20itemPolizaEndoso.gxTpr_Planpagoid;
			n100PPlanPagoId = false;
			A121PContratanteCodIdentificador = AV20itemPolizaEndoso.gxTpr_Contratantecodidentificador;
			n121PContratanteCodIdentificador = false;
			A122PContratanteNombreCompleto = AV20itemPolizaEndoso.gxTpr_Contratantenombrecompleto;
			n122PContratanteNombreCompleto = false;
			A282PMonedaCodigo = AV20itemPolizaEndoso.gxTpr_Monedacodigo;
			n282PMonedaCodigo = false;
			// The broker id comes from the execute parameter, not from the item.
			A105PCorredorId = AV9CorredorId;
			n105PCorredorId = false;
			A283PCorredorCodIdentificador = AV20itemPolizaEndoso.gxTpr_Contratantecodidentificador;
			n283PCorredorCodIdentificador = false;
			A284PCorredorNombre = AV20itemPolizaEndoso.gxTpr_Corredornombre;
			n284PCorredorNombre = false;
			A285PPolizaRenovacion = AV20itemPolizaEndoso.gxTpr_Polizarenovacion;
			n285PPolizaRenovacion = false;
			A158PPolizaReaseguroFacultativo = AV20itemPolizaEndoso.gxTpr_Polizareasegurofacultativo;
			n158PPolizaReaseguroFacultativo = false;
			A286PPolizaCoaseguro = AV20itemPolizaEndoso.gxTpr_Polizacoaseguro;
			n286PPolizaCoaseguro = false;
			A287PPolizaTipoDocumentacion = AV20itemPolizaEndoso.gxTpr_Polizatipodocumentacion;
			n287PPolizaTipoDocumentacion = false;
			A288PPolizaProvisoria = AV20itemPolizaEndoso.gxTpr_Polizaprovisoria;
			n288PPolizaProvisoria = false;
			A289PPolizaParticipacion = AV20itemPolizaEndoso.gxTpr_Polizaparticipacion;
			n289PPolizaParticipacion = false;
			A117PPlanPagoDocumentado = AV20itemPolizaEndoso.gxTpr_Polizadocumentada;
			n117PPlanPagoDocumentado = false;
			A290PPolizaEstado = AV20itemPolizaEndoso.gxTpr_Polizaestado;
			n290PPolizaEstado = false;
			// The timestamp is taken per row, so rows from one call can carry different times.
			A104PConsultaFechaHora = DateTimeUtil.Now( context);
			n104PConsultaFechaHora = false;
			S111 ();
			if ( returnInSub )
			{
				this.cleanup();
				return;
			}
			// When no entry matches, this is the value S111 set at its start; with the flag false
			// it is written as a value, not as NULL.
			A278PNroPropuesta = AV15PNroPropuesta;
			n278PNroPropuesta = false;
			/*
				INSERT RECORD ON TABLE PCPoliza

			*/
			/* Using cursor P002A2 */
			pr_default.execute(0, new Object[] {n100PPlanPagoId, A100PPlanPagoId, n104PConsultaFechaHora, A104PConsultaFechaHora, n105PCorredorId, A105PCorredorId, n117PPlanPagoDocumentado, A117PPlanPagoDocumentado, n118PPlanPagoFolio, A118PPlanPagoFolio, n119PPlanPagoVigenciaDesde, A119PPlanPagoVigenciaDesde, n120PPlanPagoVigenciaHasta, A120PPlanPagoVigenciaHasta, n121PContratanteCodIdentificador, A121PContratanteCodIdentificador, n122PContratanteNombreCompleto, A122PContratanteNombreCompleto, n123PPolizaNumero, A123PPolizaNumero, n124PPolizaEndosoNumeros, A124PPolizaEndosoNumeros, n132PPolizaFechaEmision, A132PPolizaFechaEmision, n158PPolizaReaseguroFacultativo, A158PPolizaReaseguroFacultativo, n278PNroPropuesta, A278PNroPropuesta, n279PTipoEndosoNombre, A279PTipoEndosoNombre, n280PPolizaEndosoMonto, A280PPolizaEndosoMonto, n282PMonedaCodigo, A282PMonedaCodigo, n283PCorredorCodIdentificador, A283PCorredorCodIdentificador, n284PCorredorNombre, A284PCorredorNombre, n285PPolizaRenovacion, A285PPolizaRenovacion, n286PPolizaCoaseguro, A286PPolizaCoaseguro, n287PPolizaTipoDocumentacion, A287PPolizaTipoDocumentacion, n288PPolizaProvisoria, A288PPolizaProvisoria, n289PPolizaParticipacion, A289PPolizaParticipacion, n290PPolizaEstado, A290PPolizaEstado});
			// The generated key comes from the SCOPE_IDENTITY select; getResults stores it in slot
			// 0 of the buffer that initialize gave pr_default.
			A98PCPolizaId = P002A2_A98PCPolizaId[0];
			pr_default.close(0);
			// Flags the PCPoliza table as changed in the Default data store's smart cache after
			// each insert.
			dsDefault.SmartCacheProvider.SetUpdated("PCPoliza") ;
			// Status 1 sets the error code and message for this row only; the loop goes on to the
			// next item, and the commit after the loop still runs.
			if ( (pr_default.getStatus(0) == 1) )
			{
				context.Gx_err = 1;
				Gx_emsg = context.GetMessage( "GXM_noupdate", "");
			}
			else
			{
				context.Gx_err = 0;
				Gx_emsg = "";
			}
			AV25itemPolizaEndosoIndex = AV25itemPolizaEndosoIndex+1;
		}
		// One commit after the whole loop, not one per row.
		context.CommitDataStores( "prcagregarpolizas", pr_default);
		cleanup();
	}

	/// <summary>
	/// Picks the proposal number for the current item by a linear scan with no early exit, so when
	/// several entries match, the last one wins. Each entry's numeric policy and endorsement values
	/// are formatted as trimmed text and compared exactly. For example, policy 12345 and
	/// endorsement 2 give "12345" and "2", which match an item whose Polizanumero is "12345" and
	/// whose endorsement is 2. A Polizanumero with spaces or leading zeros does not match.
	/// </summary>
	protected void S111( )
	{
		AV15PNroPropuesta = "";
		AV26itemNroPropuestaIndex = 1;
		while ( AV26itemNroPropuestaIndex <= AV14SDTPolizaNroPropuesta.Count )
		{
			AV19itemNroPropuesta = AV14SDTPolizaNroPropuesta.Item(AV26itemNroPropuestaIndex);
			if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Str( AV19itemNroPropuesta.gxTpr_Documentosnropolizaqbe, 18, 0)), AV20itemPolizaEndoso.gxTpr_Polizanumero) == 0 ) && ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Str( AV19itemNroPropuesta.gxTpr_Documentosnroendoso, 18, 0)), StringUtil.Trim( StringUtil.Str( AV20itemPolizaEndoso.gxTpr_Polizaendosonumero, 4, 0))) == 0 ) )
			{
				AV15PNroPropuesta = AV19itemNroPropuesta.gxTpr_Documentosnropropuesta;
			}
			AV26itemNroPropuestaIndex = AV26itemNroPropuestaIndex+1;
		}
	}

	/// <summary>
	/// Connections are closed only when this instance created its own context (IsMain); a nested
	/// call leaves them to the caller.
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
	/// Creates the working collections, resets the column fields and builds the three data store
	/// providers; execute and executeSubmit both call it before executePrivate.
	/// </summary>
	public override void initialize( )
	{
		AV16item = new SdtSdtPolizaEndoso_SdtPolizaEndosoItem(context);
		AV17itemSDTPolizasEndoso = new SdtSDTPolizasEndoso_SDTPolizasEndosoItem(context);
		AV18SDTPolizasEndoso = new GXBaseCollection<SdtSDTPolizasEndoso_SDTPolizasEndosoItem>( context, "SDTPolizasEndosoItem", "PortalCorredores");
		AV14SDTPolizaNroPropuesta = new GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem>( context, "SDTPolizaNroPropuestaItem", "PortalCorredores");
		AV20itemPolizaEndoso = new SdtSdtPolizaEndoso_SdtPolizaEndosoItem(context);
		A123PPolizaNumero = "";
		A279PTipoEndosoNombre = "";
		A132PPolizaFechaEmision = DateTime.MinValue;
		A119PPlanPagoVigenciaDesde = DateTime.MinValue;
		A120PPlanPagoVigenciaHasta = DateTime.MinValue;
		A118PPlanPagoFolio = "";
		A121PContratanteCodIdentificador = "";
		A122PContratanteNombreCompleto = "";
		A282PMonedaCodigo = "";
		A283PCorredorCodIdentificador = "";
		A284PCorredorNombre = "";
		A289PPolizaParticipacion = "";
		A104PConsultaFechaHora = DateTime.MinValue;
		A278PNroPropuesta = "";
		AV15PNroPropuesta = "";
		// A single slot, because the insert cursor returns one value: the new row's identity.
		P002A2_A98PCPolizaId = new long[1] ;
		Gx_emsg = "";
		AV19itemNroPropuesta = new SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem(context);
		// The SC3 and SOF providers are given no result buffers, since their helpers define no
		// cursors.
		pr_sc3 = new DataStoreProvider(context, new prcagregarpolizas__sc3(),
			new Object[][] {
			}
		);
		pr_sof = new DataStoreProvider(context, new prcagregarpolizas__sof(),
			new Object[][] {
			}
		);
		// This buffer list is indexed by cursor number; entry 0 is the array that getResults fills
		// for cursor 0.
		pr_default = new DataStoreProvider(context, new prcagregarpolizas__default(),
			new Object[][] {
				new Object[] {
				P002A2_A98PCPolizaId
				}
			}
		);
		context.Gx_err = 0;
	}

	/// <summary>
	/// The A-prefixed fields hold the column values of the row being inserted; they are overwritten
	/// on each pass of the second loop.
	/// </summary>
	private short A124PPolizaEndosoNumeros ;
	private short A287PPolizaTipoDocumentacion ;
	private short A290PPolizaEstado ;
	private int AV24itemIndex ;
	private int AV25itemPolizaEndosoIndex ;
	private int GX_INS9 ;
	private int AV26itemNroPropuestaIndex ;
	private long AV9CorredorId ;
	private long A100PPlanPagoId ;
	private long A105PCorredorId ;
	private long A98PCPolizaId ;
	private decimal A280PPolizaEndosoMonto ;
	private String A289PPolizaParticipacion ;
	private String Gx_emsg ;
	private DateTime A104PConsultaFechaHora ;
	private DateTime A132PPolizaFechaEmision ;
	private DateTime A119PPlanPagoVigenciaDesde ;
	private DateTime A120PPlanPagoVigenciaHasta ;
	/// <summary>
	/// The n-prefixed flags tell setParameters to bind NULL when true; executePrivate sets each of
	/// them to false before every insert.
	/// </summary>
	private bool n124PPolizaEndosoNumeros ;
	private bool n123PPolizaNumero ;
	private bool n279PTipoEndosoNombre ;
	private bool n132PPolizaFechaEmision ;
	private bool n280PPolizaEndosoMonto ;
	private bool n119PPlanPagoVigenciaDesde ;
	private bool n120PPlanPagoVigenciaHasta ;
	private bool n118PPlanPagoFolio ;
	private bool n100PPlanPagoId ;
	private bool n121PContratanteCodIdentificador ;
	private bool n122PContratanteNombreCompleto ;
	private bool n282PMonedaCodigo ;
	private bool n105PCorredorId ;
	private bool n283PCorredorCodIdentificador ;
	private bool n284PCorredorNombre ;
	private bool A285PPolizaRenovacion ;
	private bool n285PPolizaRenovacion ;
	private bool A158PPolizaReaseguroFacultativo ;
	private bool n158PPolizaReaseguroFacultativo ;
	private bool A286PPolizaCoaseguro ;
	private bool n286PPolizaCoaseguro ;
	private bool n287PPolizaTipoDocumentacion ;
	private bool A288PPolizaProvisoria ;
	private bool n288PPolizaProvisoria ;
	private bool n289PPolizaParticipacion ;
	private bool A117PPlanPagoDocumentado ;
	private bool n117PPlanPagoDocumentado ;
	private bool n290PPolizaEstado ;
	private bool n104PConsultaFechaHora ;
	/// <summary>
	/// Checked after S111; when true, executePrivate stops and cleans up without committing.
	/// </summary>
	private bool returnInSub ;
	private bool n278PNroPropuesta ;
	private String A123PPolizaNumero ;
	private String A279PTipoEndosoNombre ;
	private String A118PPlanPagoFolio ;
	private String A121PContratanteCodIdentificador ;
	private String A122PContratanteNombreCompleto ;
	private String A282PMonedaCodigo ;
	private String A283PCorredorCodIdentificador ;
	private String A284PCorredorNombre ;
	private String A278PNroPropuesta ;
	private String AV15PNroPropuesta ;
	private IGxDataStore dsSC3 ;
	private IGxDataStore dsSOF ;
	private IGxDataStore dsDefault ;
	private IDataStoreProvider pr_default ;
	/// <summary>
	/// Result buffer registered with pr_default; getResults writes the inserted row's id into
	/// element 0.
	/// </summary>
	private long[] P002A2_A98PCPolizaId ;
	private IDataStoreProvider pr_sc3 ;
	private IDataStoreProvider pr_sof ;
	/// <summary>
	/// Filled by prcobtenernropropuestapoliza through its out parameter, then searched by S111.
	/// </summary>
	private GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> AV14SDTPolizaNroPropuesta ;
	/// <summary>
	/// The input items from execute; both loops in executePrivate read it, and neither changes it.
	/// </summary>
	private GXBaseCollection<SdtSdtPolizaEndoso_SdtPolizaEndosoItem> AV21SdtPolizaEndoso ;
	private GXBaseCollection<SdtSDTPolizasEndoso_SDTPolizasEndosoItem> AV18SDTPolizasEndoso ;
	private SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem AV19itemNroPropuesta ;
	private SdtSdtPolizaEndoso_SdtPolizaEndosoItem AV16item ;
	private SdtSdtPolizaEndoso_SdtPolizaEndosoItem AV20itemPolizaEndoso ;
	private SdtSDTPolizasEndoso_SDTPolizasEndosoItem AV17itemSDTPolizasEndoso ;
}


/// <summary>
/// Helper for the SC3 data store with no cursors, so getResults and setParameters have nothing to
/// handle.
/// </summary>
public class prcagregarpolizas__sc3 : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		 };
	}

	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			def= new CursorDef[] {
			 };
		}
	}

	public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
	{
	}

	public void setParameters( int cursor ,
			IFieldSetter stmt ,
			Object[] parms )
	{
	}

	public String getDataStoreName( )
	{
		return "SC3";
	}

}

/// <summary>
/// Helper for the SOF data store, built the same way as the SC3 helper, with no cursors.
/// </summary>
public class prcagregarpolizas__sof : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		 };
	}

	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			def= new CursorDef[] {
			 };
		}
	}

	public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
	{
	}

	public void setParameters( int cursor ,
			IFieldSetter stmt ,
			Object[] parms )
	{
	}

	public String getDataStoreName( )
	{
		return "SOF";
	}

}

/// <summary>
/// Helper for the Default data store. Cursor 0 inserts one PCPoliza row and reads back its
/// generated id; a value whose n-flag is true is written as NULL.
/// </summary>
public class prcagregarpolizas__default : DataStoreHelperBase, IDataStoreHelper
{
	/// <summary>
	/// Cursor position 0 here is the number that executePrivate passes to pr_default.execute and
	/// getStatus.
	/// </summary>
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
			new ForEachCursor(def[0])
		 };
	}

	/// <summary>
	/// Static, so the definitions are built on the first call and then shared by every instance of
	/// this helper.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			// The order of these 25 entries matches the INSERT column list and the positions 1 to
			// 25 bound in setParameters; changing one means changing all three.
			Object[] prmP002A2;
			prmP002A2 = new Object[] {
				new Object[] {"@PPlanPagoId",SqlDbType.Decimal,10,0},
				new Object[] {"@PConsultaFechaHora",SqlDbType.DateTime,8,5},
				new Object[] {"@PCorredorId",SqlDbType.Decimal,10,0},
				new Object[] {"@PPlanPagoDocumentado",SqlDbType.Bit,4,0},
				new Object[] {"@PPlanPagoFolio",SqlDbType.VarChar,40,0},
				new Object[] {"@PPlanPagoVigenciaDesde",SqlDbType.DateTime,8,0},
				new Object[] {"@PPlanPagoVigenciaHasta",SqlDbType.DateTime,8,0},
				new Object[] {"@PContratanteCodIdentificador",SqlDbType.VarChar,40,0},
				new Object[] {"@PContratanteNombreCompleto",SqlDbType.VarChar,100,0},
				new Object[] {"@PPolizaNumero",SqlDbType.VarChar,40,0},
				new Object[] {"@PPolizaEndosoNumeros",SqlDbType.SmallInt,4,0},
				new Object[] {"@PPolizaFechaEmision",SqlDbType.DateTime,8,0},
				new Object[] {"@PPolizaReaseguroFacultativo",SqlDbType.Bit,4,0},
				new Object[] {"@PNroPropuesta",SqlDbType.VarChar,40,0},
				new Object[] {"@PTipoEndosoNombre",SqlDbType.VarChar,40,0},
				new Object[] {"@PPolizaEndosoMonto",SqlDbType.Decimal,18,2},
				new Object[] {"@PMonedaCodigo",SqlDbType.VarChar,10,0},
				new Object[] {"@PCorredorCodIdentificador",SqlDbType.VarChar,40,0},
				new Object[] {"@PCorredorNombre",SqlDbType.VarChar,100,0},
				new Object[] {"@PPolizaRenovacion",SqlDbType.Bit,4,0},
				new Object[] {"@PPolizaCoaseguro",SqlDbType.Bit,4,0},
				new Object[] {"@PPolizaTipoDocumentacion",SqlDbType.SmallInt,4,0},
				new Object[] {"@PPolizaProvisoria",SqlDbType.Bit,4,0},
				new Object[] {"@PPolizaParticipacion",SqlDbType.VarChar,40,0},
				new Object[] {"@PPolizaEstado",SqlDbType.SmallInt,4,0}
			} ;
			// The batch inserts the row and then selects SCOPE_IDENTITY, which returns the
			// identity generated in the same scope, so the id read back belongs to this insert.
			def= new CursorDef[] {
				new CursorDef("P002A2", "INSERT INTO [PCPoliza]([PPlanPagoId], [PConsultaFechaHora], [PCorredorId], [PPlanPagoDocumentado], [PPlanPagoFolio], [PPlanPagoVigenciaDesde], [PPlanPagoVigenciaHasta], [PContratanteCodIdentificador], [PContratanteNombreCompleto], [PPolizaNumero], [PPolizaEndosoNumeros], [PPolizaFechaEmision], [PPolizaReaseguroFacultativo], [PNroPropuesta], [PTipoEndosoNombre], [PPolizaEndosoMonto], [PMonedaCodigo], [PCorredorCodIdentificador], [PCorredorNombre], [PPolizaRenovacion], [PPolizaCoaseguro], [PPolizaTipoDocumentacion], [PPolizaProvisoria], [PPolizaParticipacion], [PPolizaEstado]) VALUES(@PPlanPagoId, @PConsultaFechaHora, @PCorredorId, @PPlanPagoDocumentado, @PPlanPagoFolio, @PPlanPagoVigenciaDesde, @PPlanPagoVigenciaHasta, @PContratanteCodIdentificador, @PContratanteNombreCompleto, @PPolizaNumero, @PPolizaEndosoNumeros, @PPolizaFechaEmision, @PPolizaReaseguroFacultativo, @PNroPropuesta, @PTipoEndosoNombre, @PPolizaEndosoMonto, @PMonedaCodigo, @PCorredorCodIdentificador, @PCorredorNombre, @PPolizaRenovacion, @PPolizaCoaseguro, @PPolizaTipoDocumentacion, @PPolizaProvisoria, @PPolizaParticipacion, @PPolizaEstado); SELECT SCOPE_IDENTITY()",false, GxErrorMask.GX_NOMASK, false, this,prmP002A2,1, GxCacheFrequency.OFF ,false,true )
			 };
		}
	}

	/// <summary>
	/// Reads column 1 of the select as a long into the one-element array passed as buf[0].
	/// </summary>
	public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
	{
		switch ( cursor )
		{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
		}
	}

	public void setParameters( int cursor ,
			IFieldSetter stmt ,
			Object[] parms )
	{
		switch ( cursor )
		{
				case 0 :
					// First pair: the flag is parms[0] and the value is parms[1], a long, bound as
					// parameter 1 (@PPlanPagoId, decimal 10,0).
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.Decimal );
					}
					else
					{
						stmt.SetParameter(1, (long)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameter(2, (DateTime)parms[3]);
					}
					if ( (bool)parms[4] )
					{
						stmt.setNull( 3 , SqlDbType.Decimal );
					}
					else
					{
						stmt.SetParameter(3, (long)parms[5]);
					}
					if ( (bool)parms[6] )
					{
						stmt.setNull( 4 , SqlDbType.Bit );
					}
					else
					{
						stmt.SetParameter(4, (bool)parms[7]);
					}
					if ( (bool)parms[8] )
					{
						stmt.setNull( 5 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(5, (String)parms[9]);
					}
					if ( (bool)parms[10] )
					{
						stmt.setNull( 6 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameter(6, (DateTime)parms[11]);
					}
					if ( (bool)parms[12] )
					{
						stmt.setNull( 7 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameter(7, (DateTime)parms[13]);
					}
					if ( (bool)parms[14] )
					{
						stmt.setNull( 8 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(8, (String)parms[15]);
					}
					if ( (bool)parms[16] )
					{
						stmt.setNull( 9 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(9, (String)parms[17]);
					}
					if ( (bool)parms[18] )
					{
						stmt.setNull( 10 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(10, (String)parms[19]);
					}
					if ( (bool)parms[20] )
					{
						stmt.setNull( 11 , SqlDbType.SmallInt );
					}
					else
					{
						stmt.SetParameter(11, (short)parms[21]);
					}
					if ( (bool)parms[22] )
					{
						stmt.setNull( 12 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameter(12, (DateTime)parms[23]);
					}
					if ( (bool)parms[24] )
					{
						stmt.setNull( 13 , SqlDbType.Bit );
					}
					else
					{
						stmt.SetParameter(13, (bool)parms[25]);
					}
					if ( (bool)parms[26] )
					{
						stmt.setNull( 14 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(14, (String)parms[27]);
					}
					if ( (bool)parms[28] )
					{
						stmt.setNull( 15 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(15, (String)parms[29]);
					}
					if ( (bool)parms[30] )
					{
						stmt.setNull( 16 , SqlDbType.Decimal );
					}
					else
					{
						// The amount is bound as a decimal; the parameter list declares it with
						// precision 18 and scale 2.
						stmt.SetParameter(16, (decimal)parms[31]);
					}
					if ( (bool)parms[32] )
					{
						stmt.setNull( 17 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(17, (String)parms[33]);
					}
					if ( (bool)parms[34] )
					{
						stmt.setNull( 18 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(18, (String)parms[35]);
					}
					if ( (bool)parms[36] )
					{
						stmt.setNull( 19 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(19, (String)parms[37]);
					}
					if ( (bool)parms[38] )
					{
						stmt.setNull( 20 , SqlDbType.Bit );
					}
					else
					{
						stmt.SetParameter(20, (bool)parms[39]);
					}
					if ( (bool)parms[40] )
					{
						stmt.setNull( 21 , SqlDbType.Bit );
					}
					else
					{
						stmt.SetParameter(21, (bool)parms[41]);
					}
					if ( (bool)parms[42] )
					{
						stmt.setNull( 22 , SqlDbType.SmallInt );
					}
					else
					{
						stmt.SetParameter(22, (short)parms[43]);
					}
					if ( (bool)parms[44] )
					{
						stmt.setNull( 23 , SqlDbType.Bit );
					}
					else
					{
						stmt.SetParameter(23, (bool)parms[45]);
					}
					if ( (bool)parms[46] )
					{
						stmt.setNull( 24 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(24, (String)parms[47]);
					}
					// Last pair: parms[48] and parms[49] fill parameter 25, @PPolizaEstado, as a
					// short.
					if ( (bool)parms[48] )
					{
						stmt.setNull( 25 , SqlDbType.SmallInt );
					}
					else
					{
						stmt.SetParameter(25, (short)parms[49]);
					}
					return;
		}
	}

}

}
