/*
 * Builds the dashboard detail for one broker and contracting party, computing it once per gxid and
 * caching the results in the web session. execute stores the three inputs in fields, and
 * initialize binds the session and creates empty collections. executePrivate then takes one of two
 * paths: it either calls the lookup procedures and writes each result under a gxid-prefixed
 * session key, or reads those keys back. Both paths then copy the values into the output SDT.
 * executeSubmit runs the same work on a separate instance queued to the thread pool.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.DataAccess;
using GeneXus.Http;
using GeneXus.Management;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.WebServices;
using GeneXus.Webx.Authentication;
using GeneXus.WebSocket;
using GeneXus.XML;
using System;
using System.Security;
using System.Threading;
using System.Web.Security;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using GxEncryptionKey;
namespace GeneXus.Programs
{
	public class portalcorredoresdashboard_level_detail : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates its own context, loads the data stores and marks itself main,
		/// so cleanup closes the connections.
		/// </summary>
		public portalcorredoresdashboard_level_detail( )
		{
			context = new GxContext( );
			IsMain = true;
			DataStoreUtil.LoadDataStores( context);
		}

		/// <summary>
		/// Nested call: shares the caller's context and is not main, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public portalcorredoresdashboard_level_detail( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The output SDT is created before initialize so executePrivate has something to fill.
		/// initialize must run before executePrivate because it binds the session and creates the
		/// collections that the cache branch loads into.
		/// </summary>
		public void execute( long aP0_PCCorredorId ,
							 long aP1_ContratanteId ,
							 int aP2_gxid ,
							 out SdtPortalCorredoresDashboard_Level_DetailSdt aP3_GXM1PortalCorredoresDashboard_Level_DetailSdt )
		{
			this.AV11PCCorredorId = aP0_PCCorredorId;
			this.AV12ContratanteId = aP1_ContratanteId;
			this.AV19gxid = aP2_gxid;
			this.AV22GXM1PortalCorredoresDashboard_Level_DetailSdt = new SdtPortalCorredoresDashboard_Level_DetailSdt(context) ;
			initialize();
			executePrivate();
			aP3_GXM1PortalCorredoresDashboard_Level_DetailSdt=this.AV22GXM1PortalCorredoresDashboard_Level_DetailSdt;
		}

		/// <summary>
		/// Returns the SDT directly instead of through an out parameter; the out target here is a
		/// field that nothing else reads.
		/// </summary>
		public SdtPortalCorredoresDashboard_Level_DetailSdt executeUdp( long aP0_PCCorredorId ,
																		long aP1_ContratanteId ,
																		int aP2_gxid )
		{
			execute(aP0_PCCorredorId, aP1_ContratanteId, aP2_gxid, out aP3_GXM1PortalCorredoresDashboard_Level_DetailSdt);
			return AV22GXM1PortalCorredoresDashboard_Level_DetailSdt;
		}

		/// <summary>
		/// Copies the inputs into a new instance, gives it the submit configuration of this context
		/// and queues it with the caller's culture. It returns without waiting for the queued work.
		/// </summary>
		public void executeSubmit( long aP0_PCCorredorId ,
								   long aP1_ContratanteId ,
								   int aP2_gxid ,
								   out SdtPortalCorredoresDashboard_Level_DetailSdt aP3_GXM1PortalCorredoresDashboard_Level_DetailSdt )
		{
			portalcorredoresdashboard_level_detail objportalcorredoresdashboard_level_detail;
			objportalcorredoresdashboard_level_detail = new portalcorredoresdashboard_level_detail();
			objportalcorredoresdashboard_level_detail.AV11PCCorredorId = aP0_PCCorredorId;
			objportalcorredoresdashboard_level_detail.AV12ContratanteId = aP1_ContratanteId;
			objportalcorredoresdashboard_level_detail.AV19gxid = aP2_gxid;
			objportalcorredoresdashboard_level_detail.AV22GXM1PortalCorredoresDashboard_Level_DetailSdt = new SdtPortalCorredoresDashboard_Level_DetailSdt(context) ;
			objportalcorredoresdashboard_level_detail.context.SetSubmitInitialConfig(context);
			objportalcorredoresdashboard_level_detail.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objportalcorredoresdashboard_level_detail);
			aP3_GXM1PortalCorredoresDashboard_Level_DetailSdt=this.AV22GXM1PortalCorredoresDashboard_Level_DetailSdt;
		}

		/// <summary>
		/// Thread-pool callback: writes any exception to the event log under a fixed source string,
		/// then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((portalcorredoresdashboard_level_detail)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Upgrades for Test", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// Prefix for every cached value, built from the request's gxid formatted by
			// StringUtil.Str with width 8 and no decimals; each value key appends a gxvar_ suffix
			// to it.
			Gxids = "gxid_"+StringUtil.Str( AV19gxid, 8, 0);
			// An empty value under the bare prefix means nothing is cached for this gxid, so
			// everything is fetched.
			if ( StringUtil.StrCmp(Gxwebsession.Get(Gxids), "") == 0 )
			{
				new GeneXus.Core.genexus.common.ui.SdtProgress(context).showwithtitle( "Obteniendo información..") ;
				new prcobtenernombrecontratante(context ).execute( AV11PCCorredorId, AV12ContratanteId, out  AV5ContratanteNombreCompleto) ;
				// The lookups below take this identifier code rather than the numeric
				// ContratanteId.
				new prcobtenercontratantecodidentificador(context ).execute( AV11PCCorredorId, AV12ContratanteId, out  AV13ContratanteCodIdentificador) ;
				new prcobtenercantidadpolizasndcontratante(context ).execute( AV11PCCorredorId, AV13ContratanteCodIdentificador, out  AV14SdtPolizaItemsHistoricosNoDocumentados, out  AV18SDTMonedas) ;
				// The count covers every returned item, whatever its currency.
				AV6NoDocumentadas = AV14SdtPolizaItemsHistoricosNoDocumentados.Count;
				// The amount is summed only when at least one currency came back, because the
				// comparison below reads Item(1).
				if ( AV18SDTMonedas.Count > 0 )
				{
					AV7MontoNoDocumentadas = 0;
					// Collections are 1-based, so the index runs from 1 through Count inclusive.
					AV25itemIndex = 1;
					while ( AV25itemIndex <= AV14SdtPolizaItemsHistoricosNoDocumentados.Count )
					{
						AV17item = AV14SdtPolizaItemsHistoricosNoDocumentados.Item(AV25itemIndex);
						// Only items in the first returned currency add to the amount. Example:
						// currencies [A, B] with items A 100, B 50 and A 20 give 120.
						if ( StringUtil.StrCmp(AV18SDTMonedas.Item(1).gxTpr_Moneda, AV17item.gxTpr_Monedacodigo) == 0 )
						{
							AV7MontoNoDocumentadas = AV7MontoNoDocumentadas+AV17item.gxTpr_Totaldeuda;
						}
						AV25itemIndex = AV25itemIndex+1;
					}
				}
				new prcobtenercuotasvencidasporvencer(context ).execute( AV11PCCorredorId, AV13ContratanteCodIdentificador, out  AV8CuotasVencidas, out  AV9CuotasPorVencer) ;
				// Called with only the broker id, and its results are not kept; on cached calls it
				// is not called at all.
				new prcobtenerpolizassubmit(context ).execute( AV11PCCorredorId) ;
				new GeneXus.Core.genexus.common.ui.SdtProgress(context).hide() ;
				// Values are stored as text so the cache branch can parse them back: numbers via
				// StringUtil.Str (the amount with 2 decimals) and collections as JSON.
				Gxwebsession.Set(Gxids+"gxvar_Contratantenombrecompleto", AV5ContratanteNombreCompleto);
				Gxwebsession.Set(Gxids+"gxvar_Nodocumentadas", StringUtil.Str( AV6NoDocumentadas, 8, 0));
				Gxwebsession.Set(Gxids+"gxvar_Montonodocumentadas", StringUtil.Str( AV7MontoNoDocumentadas, 18, 2));
				Gxwebsession.Set(Gxids+"gxvar_Sdtmonedas", AV18SDTMonedas.ToJSonString(false));
				Gxwebsession.Set(Gxids+"gxvar_Cuotasvencidas", StringUtil.Str( AV8CuotasVencidas, 8, 0));
				Gxwebsession.Set(Gxids+"gxvar_Cuotasporvencer", StringUtil.Str( AV9CuotasPorVencer, 8, 0));
				Gxwebsession.Set(Gxids+"gxvar_Contratantecodidentificador", AV13ContratanteCodIdentificador);
				Gxwebsession.Set(Gxids+"gxvar_Sdtpolizaitemshistoricosnodocumentados", AV14SdtPolizaItemsHistoricosNoDocumentados.ToJSonString(false));
				// The marker is written after every value, so a failure above leaves it empty and
				// the next call recomputes instead of reading partial keys.
				Gxwebsession.Set(Gxids, "true");
			}
			else
			{
				// Cache branch: numbers are parsed with '.' as the decimal separator, matching how
				// StringUtil.Str wrote them.
				AV5ContratanteNombreCompleto = Gxwebsession.Get(Gxids+"gxvar_Contratantenombrecompleto");
				AV13ContratanteCodIdentificador = Gxwebsession.Get(Gxids+"gxvar_Contratantecodidentificador");
				// FromJSonString loads into the empty collections created in initialize.
				AV18SDTMonedas.FromJSonString(Gxwebsession.Get(Gxids+"gxvar_Sdtmonedas"), null);
				AV14SdtPolizaItemsHistoricosNoDocumentados.FromJSonString(Gxwebsession.Get(Gxids+"gxvar_Sdtpolizaitemshistoricosnodocumentados"), null);
				AV6NoDocumentadas = (int)(NumberUtil.Val( Gxwebsession.Get(Gxids+"gxvar_Nodocumentadas"), "."));
				AV7MontoNoDocumentadas = NumberUtil.Val( Gxwebsession.Get(Gxids+"gxvar_Montonodocumentadas"), ".");
				AV9CuotasPorVencer = (int)(NumberUtil.Val( Gxwebsession.Get(Gxids+"gxvar_Cuotasporvencer"), "."));
				AV8CuotasVencidas = (int)(NumberUtil.Val( Gxwebsession.Get(Gxids+"gxvar_Cuotasvencidas"), "."));
			}
			// Both branches reach this point, so the output is filled the same way whether the
			// data was fetched or read from the session.
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Contratantenombrecompleto = AV5ContratanteNombreCompleto;
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Nodocumentadas = AV6NoDocumentadas;
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Montonodocumentadas = AV7MontoNoDocumentadas;
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Sdtmonedas = AV18SDTMonedas;
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Cuotasvencidas = AV8CuotasVencidas;
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Cuotasporvencer = AV9CuotasPorVencer;
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Polizanumero = AV10PolizaNumero;
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Pccorredorid = AV11PCCorredorId;
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Contratantecodidentificador = AV13ContratanteCodIdentificador;
			AV22GXM1PortalCorredoresDashboard_Level_DetailSdt.gxTpr_Sdtpolizaitemshistoricosnodocumentados = AV14SdtPolizaItemsHistoricosNoDocumentados;
			// Runs only after the output SDT is complete; it closes connections when main and ends
			// the procedure.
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

		/// <summary>
		/// Resets per-run state. It binds the session from the context, creates empty collections
		/// with their item names and namespace, and clears the error code.
		/// </summary>
		public override void initialize( )
		{
			Gxids = "";
			Gxwebsession = context.GetSession();
			AV5ContratanteNombreCompleto = "";
			AV13ContratanteCodIdentificador = "";
			AV14SdtPolizaItemsHistoricosNoDocumentados = new GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem>( context, "SdtPolizaItemsHistoricosNoDocumentadosItem", "PortalCorredores");
			AV18SDTMonedas = new GXBaseCollection<SdtSDTMonedas_SDTMonedasItem>( context, "SDTMonedasItem", "PortalCorredores");
			AV17item = new SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem(context);
			AV10PolizaNumero = "";
			context.Gx_err = 0;
		}

		/// <summary>
		/// Request id that scopes every session key used by this procedure.
		/// </summary>
		private int AV19gxid ;
		private int AV6NoDocumentadas ;
		private int AV25itemIndex ;
		private int AV8CuotasVencidas ;
		private int AV9CuotasPorVencer ;
		private long AV11PCCorredorId ;
		private long AV12ContratanteId ;
		/// <summary>
		/// Sum of Totaldeuda over items in the first currency; cached with 2 decimals.
		/// </summary>
		private decimal AV7MontoNoDocumentadas ;
		/// <summary>
		/// Session key prefix built from AV19gxid in executePrivate.
		/// </summary>
		private string Gxids ;
		private IGxSession Gxwebsession ;
		private string AV5ContratanteNombreCompleto ;
		private string AV13ContratanteCodIdentificador ;
		private string AV10PolizaNumero ;
		private GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> AV14SdtPolizaItemsHistoricosNoDocumentados ;
		private GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> AV18SDTMonedas ;
		private SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem AV17item ;
		private SdtPortalCorredoresDashboard_Level_DetailSdt AV22GXM1PortalCorredoresDashboard_Level_DetailSdt ;
		private SdtPortalCorredoresDashboard_Level_DetailSdt aP3_GXM1PortalCorredoresDashboard_Level_DetailSdt ;
	}

}
