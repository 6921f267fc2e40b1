/*
 * Carries one detail record for a broker dashboard level: ContratanteNombreCompleto,
 * ContratanteCodIdentificador, PolizaNumero and PCCorredorId, the counts NoDocumentadas,
 * CuotasVencidas and CuotasPorVencer, the amount MontoNoDocumentadas, and two nested collections.
 * Each property reads and writes its own backing field, and each DataMember name sets the
 * serialized key. SdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface forwards all ten
 * properties to an instance of this type, so a new member has to be added there as well before it
 * appears in REST output.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	[DataContract]
	public class SdtPortalCorredoresDashboard_Level_DetailSdt : GxUserType
	{
		/// <summary>
		/// Leaves context unset. The collection getters below pass context to each new collection
		/// as it stands.
		/// </summary>
		public SdtPortalCorredoresDashboard_Level_DetailSdt( )
		{
		}

		/// <summary>
		/// Stores the context so that collections created lazily below share it.
		/// </summary>
		public SdtPortalCorredoresDashboard_Level_DetailSdt( IGxContext context )
		{
			this.context = context;
		}

		/// <summary>
		/// The backing field starts as an empty string, so this never returns null unless a caller
		/// assigns null.
		/// </summary>
		[DataMember(Name="ContratanteNombreCompleto")]
		public string gxTpr_Contratantenombrecompleto
		{
			get {
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Contratantenombrecompleto ;
			}
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Contratantenombrecompleto = value;
			}
		}

		/// <summary>
		/// An int that starts at 0, like CuotasVencidas and CuotasPorVencer. Nothing here checks
		/// the range or the sign.
		/// </summary>
		[DataMember(Name="NoDocumentadas")]
		public int gxTpr_Nodocumentadas
		{
			get {
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Nodocumentadas ;
			}
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Nodocumentadas = value;
			}
		}

		/// <summary>
		/// A decimal that starts at 0, so an unset amount serializes as 0 rather than being left
		/// out.
		/// </summary>
		[DataMember(Name="MontoNoDocumentadas")]
		public decimal gxTpr_Montonodocumentadas
		{
			get {
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Montonodocumentadas ;
			}
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Montonodocumentadas = value;
			}
		}

		/// <summary>
		/// The item type name SDTMonedasItem and the namespace PortalCorredores given to the
		/// collection describe its elements.
		/// </summary>
		[DataMember(Name="SDTMonedas")]
		public GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> gxTpr_Sdtmonedas
		{
			get {
				// Lazy creation: the first read builds an empty collection and later reads return
				// that same instance. Callers can therefore add items straight away without
				// assigning a list first.
				if ( gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtmonedas == null )
				{
					gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtmonedas = new GXBaseCollection<SdtSDTMonedas_SDTMonedasItem>( context, "SDTMonedasItem", "PortalCorredores");
				}
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtmonedas ;
			}
			// Replaces the instance outright. If null is assigned, the next read builds a fresh
			// empty collection.
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtmonedas = value;
			}
		}

		[DataMember(Name="CuotasVencidas")]
		public int gxTpr_Cuotasvencidas
		{
			get {
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Cuotasvencidas ;
			}
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Cuotasvencidas = value;
			}
		}

		[DataMember(Name="CuotasPorVencer")]
		public int gxTpr_Cuotasporvencer
		{
			get {
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Cuotasporvencer ;
			}
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Cuotasporvencer = value;
			}
		}

		[DataMember(Name="PolizaNumero")]
		public string gxTpr_Polizanumero
		{
			get {
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Polizanumero ;
			}
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Polizanumero = value;
			}
		}

		/// <summary>
		/// Stored as a long, matching the long broker id that prceliminardatossesion receives.
		/// </summary>
		[DataMember(Name="PCCorredorId")]
		public long gxTpr_Pccorredorid
		{
			get {
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Pccorredorid ;
			}
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Pccorredorid = value;
			}
		}

		[DataMember(Name="ContratanteCodIdentificador")]
		public string gxTpr_Contratantecodidentificador
		{
			get {
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Contratantecodidentificador ;
			}
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Contratantecodidentificador = value;
			}
		}

		[DataMember(Name="SdtPolizaItemsHistoricosNoDocumentados")]
		public GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> gxTpr_Sdtpolizaitemshistoricosnodocumentados
		{
			get {
				// The same lazy pattern as SDTMonedas: the first read creates an empty collection
				// of SdtPolizaItemsHistoricosNoDocumentadosItem elements, and a null set is
				// replaced by a new empty one on the next read.
				if ( gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtpolizaitemshistoricosnodocumentados == null )
				{
					gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtpolizaitemshistoricosnodocumentados = new GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem>( context, "SdtPolizaItemsHistoricosNoDocumentadosItem", "PortalCorredores");
				}
				return gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtpolizaitemshistoricosnodocumentados ;
			}
			set {
				gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtpolizaitemshistoricosnodocumentados = value;
			}
		}

		/// <summary>
		/// Text fields start empty, numeric fields start at 0, and the two collection fields stay
		/// null until their getters first run.
		/// </summary>
		protected string gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Contratantenombrecompleto = "" ;
		protected int gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Nodocumentadas ;
		protected decimal gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Montonodocumentadas ;
		protected GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtmonedas ;
		protected int gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Cuotasvencidas ;
		protected int gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Cuotasporvencer ;
		protected string gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Polizanumero = "" ;
		protected long gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Pccorredorid ;
		protected string gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Contratantecodidentificador = "" ;
		protected GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> gxTv_SdtPortalCorredoresDashboard_Level_DetailSdt_Sdtpolizaitemshistoricosnodocumentados ;
	}

}
