/*
 * Wraps the list of SdtPolizaItemsHistoricosNoDocumentadosItem entries under the key
 * SdtPolizaItemsHistoricosNoDocumentados. That element type and key are the same as those of the
 * collection inside the dashboard detail record, so a list built here can be assigned there
 * directly.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	[DataContract]
	public class SdtSdtOutPolizaItemsHistoricosNoDocumentados : GxUserType
	{
		public SdtSdtOutPolizaItemsHistoricosNoDocumentados( )
		{
		}

		public SdtSdtOutPolizaItemsHistoricosNoDocumentados( IGxContext context )
		{
			this.context = context;
		}

		[DataMember(Name="SdtPolizaItemsHistoricosNoDocumentados")]
		public GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> gxTpr_Sdtpolizaitemshistoricosnodocumentados
		{
			get {
				// The first read creates an empty collection bound to this object's context, with
				// item name SdtPolizaItemsHistoricosNoDocumentadosItem and namespace
				// PortalCorredores. Later reads return the same instance, and a null set is
				// replaced by a new empty list on the next read.
				if ( gxTv_SdtSdtOutPolizaItemsHistoricosNoDocumentados_Sdtpolizaitemshistoricosnodocumentados == null )
				{
					gxTv_SdtSdtOutPolizaItemsHistoricosNoDocumentados_Sdtpolizaitemshistoricosnodocumentados = new GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem>( context, "SdtPolizaItemsHistoricosNoDocumentadosItem", "PortalCorredores");
				}
				return gxTv_SdtSdtOutPolizaItemsHistoricosNoDocumentados_Sdtpolizaitemshistoricosnodocumentados ;
			}
			set {
				gxTv_SdtSdtOutPolizaItemsHistoricosNoDocumentados_Sdtpolizaitemshistoricosnodocumentados = value;
			}
		}

		protected GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> gxTv_SdtSdtOutPolizaItemsHistoricosNoDocumentados_Sdtpolizaitemshistoricosnodocumentados ;
	}

}
