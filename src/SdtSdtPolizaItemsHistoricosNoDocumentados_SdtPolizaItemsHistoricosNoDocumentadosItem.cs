/*
 * Holds one SdtPolizaItemsHistoricosNoDocumentados entry: a MonedaCodigo string and a TotalDeuda
 * decimal. Both the dashboard detail record and SdtSdtOutPolizaItemsHistoricosNoDocumentados hold
 * lists of these, so one entry per currency code can carry its amount.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	[DataContract]
	public class SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem : GxUserType
	{
		public SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem( )
		{
		}

		public SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem( IGxContext context )
		{
			this.context = context;
		}

		[DataMember(Name="MonedaCodigo")]
		public string gxTpr_Monedacodigo
		{
			get {
				return gxTv_SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem_Monedacodigo ;
			}
			set {
				gxTv_SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem_Monedacodigo = value;
			}
		}

		/// <summary>
		/// A decimal, so amounts keep their exact decimal digits. For example, 0.1 plus 0.2 gives
		/// exactly 0.3 here.
		/// </summary>
		[DataMember(Name="TotalDeuda")]
		public decimal gxTpr_Totaldeuda
		{
			get {
				return gxTv_SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem_Totaldeuda ;
			}
			set {
				gxTv_SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem_Totaldeuda = value;
			}
		}

		/// <summary>
		/// The code starts empty and the amount starts at 0.
		/// </summary>
		protected string gxTv_SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem_Monedacodigo = "" ;
		protected decimal gxTv_SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem_Totaldeuda ;
	}

}
