/*
 * Exposes a SdtPortalCorredoresDashboard_Level_DetailSdt to the REST layer under the contract name
 * PortalCorredoresDashboard_Level_DetailSdt in namespace PortalCorredores. Every property reads
 * and writes straight through to the wrapped instance held in sdt and keeps no data of its own.
 * Serializing this wrapper therefore yields the wrapped record's values under the same keys.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The explicit contract name and namespace replace the defaults that the serializer would
	/// derive from the class name.
	/// </summary>
	[DataContract(Name="PortalCorredoresDashboard_Level_DetailSdt", Namespace="PortalCorredores")]
	public class SdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface
	{
		/// <summary>
		/// Used when a request body is deserialized. It wraps a new, empty record so that property
		/// setters have a target.
		/// </summary>
		public SdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface( )
		{
			sdt = new SdtPortalCorredoresDashboard_Level_DetailSdt();
		}

		/// <summary>
		/// Keeps the reference it is given rather than a copy, so a set through the wrapper changes
		/// the caller's object.
		/// </summary>
		public SdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface( SdtPortalCorredoresDashboard_Level_DetailSdt psdt )
		{
			sdt = psdt;
		}

		[DataMember(Name="ContratanteNombreCompleto")]
		public string gxTpr_Contratantenombrecompleto
		{
			get {
				return sdt.gxTpr_Contratantenombrecompleto ;
			}
			set {
				sdt.gxTpr_Contratantenombrecompleto = value;
			}
		}

		[DataMember(Name="NoDocumentadas")]
		public int gxTpr_Nodocumentadas
		{
			get {
				return sdt.gxTpr_Nodocumentadas ;
			}
			set {
				sdt.gxTpr_Nodocumentadas = value;
			}
		}

		[DataMember(Name="MontoNoDocumentadas")]
		public decimal gxTpr_Montonodocumentadas
		{
			get {
				return sdt.gxTpr_Montonodocumentadas ;
			}
			set {
				sdt.gxTpr_Montonodocumentadas = value;
			}
		}

		/// <summary>
		/// Reading this through the wrapper triggers the wrapped record's lazy creation, so an
		/// empty collection is returned rather than null.
		/// </summary>
		[DataMember(Name="SDTMonedas")]
		public GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> gxTpr_Sdtmonedas
		{
			get {
				return sdt.gxTpr_Sdtmonedas ;
			}
			set {
				sdt.gxTpr_Sdtmonedas = value;
			}
		}

		[DataMember(Name="CuotasVencidas")]
		public int gxTpr_Cuotasvencidas
		{
			get {
				return sdt.gxTpr_Cuotasvencidas ;
			}
			set {
				sdt.gxTpr_Cuotasvencidas = value;
			}
		}

		[DataMember(Name="CuotasPorVencer")]
		public int gxTpr_Cuotasporvencer
		{
			get {
				return sdt.gxTpr_Cuotasporvencer ;
			}
			set {
				sdt.gxTpr_Cuotasporvencer = value;
			}
		}

		[DataMember(Name="PolizaNumero")]
		public string gxTpr_Polizanumero
		{
			get {
				return sdt.gxTpr_Polizanumero ;
			}
			set {
				sdt.gxTpr_Polizanumero = value;
			}
		}

		[DataMember(Name="PCCorredorId")]
		public long gxTpr_Pccorredorid
		{
			get {
				return sdt.gxTpr_Pccorredorid ;
			}
			set {
				sdt.gxTpr_Pccorredorid = value;
			}
		}

		[DataMember(Name="ContratanteCodIdentificador")]
		public string gxTpr_Contratantecodidentificador
		{
			get {
				return sdt.gxTpr_Contratantecodidentificador ;
			}
			set {
				sdt.gxTpr_Contratantecodidentificador = value;
			}
		}

		/// <summary>
		/// The same pass-through as SDTMonedas, including lazy creation inside the wrapped record
		/// on the first read.
		/// </summary>
		[DataMember(Name="SdtPolizaItemsHistoricosNoDocumentados")]
		public GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> gxTpr_Sdtpolizaitemshistoricosnodocumentados
		{
			get {
				return sdt.gxTpr_Sdtpolizaitemshistoricosnodocumentados ;
			}
			set {
				sdt.gxTpr_Sdtpolizaitemshistoricosnodocumentados = value;
			}
		}

		/// <summary>
		/// Every property above dereferences this, so it must be non-null whenever the wrapper is
		/// read or written.
		/// </summary>
		public SdtPortalCorredoresDashboard_Level_DetailSdt sdt
		{
			get {
				return _sdt ;
			}
			set {
				_sdt = value;
			}
		}

		SdtPortalCorredoresDashboard_Level_DetailSdt _sdt ;
	}

}
