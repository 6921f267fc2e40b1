/*
 * Holds one SdtPolizaEndoso entry: the policy number and a short endorsement number,
 * TipoEndosoNombre, three dates, the amount PolizaEndosoMonto, PlanPagoFolio and PlanPagoId,
 * contractor, currency and broker fields, five bool flags, two short codes and
 * PolizaParticipacion. Each property reads and writes its own backing field with no checks. Unset
 * dates hold DateTime.MinValue, unset flags are false, unset numbers are 0 and unset text is
 * empty. Code that reads these entries must therefore treat MinValue and 0 as "not given" where
 * that matters.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	[DataContract]
	public class SdtSdtPolizaEndoso_SdtPolizaEndosoItem : GxUserType
	{
		/// <summary>
		/// Leaves context unset. This type holds no collections, so nothing here reads it.
		/// </summary>
		public SdtSdtPolizaEndoso_SdtPolizaEndosoItem( )
		{
		}

		/// <summary>
		/// Stores the context for the GxUserType base.
		/// </summary>
		public SdtSdtPolizaEndoso_SdtPolizaEndosoItem( IGxContext context )
		{
			this.context = context;
		}

		/// <summary>
		/// PolizaNumero is text, so numbers with leading zeros or letters are kept as given.
		/// </summary>
		[DataMember(Name="PolizaNumero")]
		public string gxTpr_Polizanumero
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizanumero ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizanumero = value;
			}
		}

		/// <summary>
		/// A short, so it holds values from -32768 to 32767. It starts at 0.
		/// </summary>
		[DataMember(Name="PolizaEndosoNumero")]
		public short gxTpr_Polizaendosonumero
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaendosonumero ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaendosonumero = value;
			}
		}

		[DataMember(Name="TipoEndosoNombre")]
		public string gxTpr_Tipoendosonombre
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Tipoendosonombre ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Tipoendosonombre = value;
			}
		}

		/// <summary>
		/// Starts at DateTime.MinValue rather than the current time. An entry whose emission date
		/// was never set shows MinValue when it is serialized.
		/// </summary>
		[DataMember(Name="PolizaFechaEmision")]
		public DateTime gxTpr_Polizafechaemision
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizafechaemision ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizafechaemision = value;
			}
		}

		/// <summary>
		/// A decimal that starts at 0. No currency is attached; MonedaCodigo carries that
		/// separately.
		/// </summary>
		[DataMember(Name="PolizaEndosoMonto")]
		public decimal gxTpr_Polizaendosomonto
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaendosomonto ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaendosomonto = value;
			}
		}

		/// <summary>
		/// PolizaVigenciaDesde and PolizaVigenciaHasta both start at MinValue. Nothing here
		/// requires Desde to fall before Hasta.
		/// </summary>
		[DataMember(Name="PolizaVigenciaDesde")]
		public DateTime gxTpr_Polizavigenciadesde
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizavigenciadesde ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizavigenciadesde = value;
			}
		}

		[DataMember(Name="PolizaVigenciaHasta")]
		public DateTime gxTpr_Polizavigenciahasta
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizavigenciahasta ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizavigenciahasta = value;
			}
		}

		/// <summary>
		/// PlanPagoFolio is text and PlanPagoId is a long, and the two are set independently.
		/// Neither is derived from the other.
		/// </summary>
		[DataMember(Name="PlanPagoFolio")]
		public string gxTpr_Planpagofolio
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Planpagofolio ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Planpagofolio = value;
			}
		}

		[DataMember(Name="PlanPagoId")]
		public long gxTpr_Planpagoid
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Planpagoid ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Planpagoid = value;
			}
		}

		/// <summary>
		/// The contractor identifier and full name are the same keys used in the dashboard detail
		/// record, so values can be copied across one to one.
		/// </summary>
		[DataMember(Name="ContratanteCodIdentificador")]
		public string gxTpr_Contratantecodidentificador
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Contratantecodidentificador ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Contratantecodidentificador = value;
			}
		}

		[DataMember(Name="ContratanteNombreCompleto")]
		public string gxTpr_Contratantenombrecompleto
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Contratantenombrecompleto ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Contratantenombrecompleto = value;
			}
		}

		/// <summary>
		/// MonedaCodigo is free text. It is not tied to the SDTMonedas list or checked against it.
		/// </summary>
		[DataMember(Name="MonedaCodigo")]
		public string gxTpr_Monedacodigo
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Monedacodigo ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Monedacodigo = value;
			}
		}

		[DataMember(Name="CorredorNombre")]
		public string gxTpr_Corredornombre
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Corredornombre ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Corredornombre = value;
			}
		}

		/// <summary>
		/// PolizaRenovacion, PolizaReaseguroFacultativo, PolizaCoaseguro, PolizaProvisoria and
		/// PolizaDocumentada are bools that start as false. An entry never filled in reads as all
		/// false.
		/// </summary>
		[DataMember(Name="PolizaRenovacion")]
		public bool gxTpr_Polizarenovacion
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizarenovacion ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizarenovacion = value;
			}
		}

		[DataMember(Name="PolizaReaseguroFacultativo")]
		public bool gxTpr_Polizareasegurofacultativo
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizareasegurofacultativo ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizareasegurofacultativo = value;
			}
		}

		[DataMember(Name="PolizaCoaseguro")]
		public bool gxTpr_Polizacoaseguro
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizacoaseguro ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizacoaseguro = value;
			}
		}

		/// <summary>
		/// PolizaTipoDocumentacion and PolizaEstado are short codes that start at 0. The meaning of
		/// each value is not defined in this type.
		/// </summary>
		[DataMember(Name="PolizaTipoDocumentacion")]
		public short gxTpr_Polizatipodocumentacion
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizatipodocumentacion ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizatipodocumentacion = value;
			}
		}

		[DataMember(Name="PolizaProvisoria")]
		public bool gxTpr_Polizaprovisoria
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaprovisoria ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaprovisoria = value;
			}
		}

		/// <summary>
		/// Held as a string even though the name suggests a share, so no numeric parsing or
		/// rounding happens here.
		/// </summary>
		[DataMember(Name="PolizaParticipacion")]
		public string gxTpr_Polizaparticipacion
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaparticipacion ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaparticipacion = value;
			}
		}

		[DataMember(Name="PolizaDocumentada")]
		public bool gxTpr_Polizadocumentada
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizadocumentada ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizadocumentada = value;
			}
		}

		[DataMember(Name="PolizaEstado")]
		public short gxTpr_Polizaestado
		{
			get {
				return gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaestado ;
			}
			set {
				gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaestado = value;
			}
		}

		/// <summary>
		/// Backing fields in the same order as the properties. The three DateTime fields are set
		/// explicitly to DateTime.MinValue, and the other fields start at their empty, 0 or false
		/// values.
		/// </summary>
		protected string gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizanumero = "" ;
		protected short gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaendosonumero ;
		protected string gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Tipoendosonombre = "" ;
		protected DateTime gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizafechaemision = DateTime.MinValue ;
		protected decimal gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaendosomonto ;
		protected DateTime gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizavigenciadesde = DateTime.MinValue ;
		protected DateTime gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizavigenciahasta = DateTime.MinValue ;
		protected string gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Planpagofolio = "" ;
		protected long gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Planpagoid ;
		protected string gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Contratantecodidentificador = "" ;
		protected string gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Contratantenombrecompleto = "" ;
		protected string gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Monedacodigo = "" ;
		protected string gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Corredornombre = "" ;
		protected bool gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizarenovacion ;
		protected bool gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizareasegurofacultativo ;
		protected bool gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizacoaseguro ;
		protected short gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizatipodocumentacion ;
		protected bool gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaprovisoria ;
		protected string gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaparticipacion = "" ;
		protected bool gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizadocumentada ;
		protected short gxTv_SdtSdtPolizaEndoso_SdtPolizaEndosoItem_Polizaestado ;
	}

}
