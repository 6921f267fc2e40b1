/*
 * Holds one SDTPolizasEndoso entry: a PolizaNumero and a PolizaEndosoNumeros string, both starting
 * empty. The properties only store what callers give them.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	[DataContract]
	public class SdtSDTPolizasEndoso_SDTPolizasEndosoItem : GxUserType
	{
		public SdtSDTPolizasEndoso_SDTPolizasEndosoItem( )
		{
		}

		public SdtSDTPolizasEndoso_SDTPolizasEndosoItem( IGxContext context )
		{
			this.context = context;
		}

		[DataMember(Name="PolizaNumero")]
		public string gxTpr_Polizanumero
		{
			get {
				return gxTv_SdtSDTPolizasEndoso_SDTPolizasEndosoItem_Polizanumero ;
			}
			set {
				gxTv_SdtSDTPolizasEndoso_SDTPolizasEndosoItem_Polizanumero = value;
			}
		}

		/// <summary>
		/// A single string, unlike the short PolizaEndosoNumero in
		/// SdtSdtPolizaEndoso_SdtPolizaEndosoItem. Whatever separator or format callers use is not
		/// checked here.
		/// </summary>
		[DataMember(Name="PolizaEndosoNumeros")]
		public string gxTpr_Polizaendosonumeros
		{
			get {
				return gxTv_SdtSDTPolizasEndoso_SDTPolizasEndosoItem_Polizaendosonumeros ;
			}
			set {
				gxTv_SdtSDTPolizasEndoso_SDTPolizasEndosoItem_Polizaendosonumeros = value;
			}
		}

		protected string gxTv_SdtSDTPolizasEndoso_SDTPolizasEndosoItem_Polizanumero = "" ;
		protected string gxTv_SdtSDTPolizasEndoso_SDTPolizasEndosoItem_Polizaendosonumeros = "" ;
	}

}
