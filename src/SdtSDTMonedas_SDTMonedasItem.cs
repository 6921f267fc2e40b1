/*
 * Holds one entry of the SDTMonedas list, a single Moneda string that starts empty. The dashboard
 * detail record lazily creates its list of these under the item name SDTMonedasItem.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	[DataContract]
	public class SdtSDTMonedas_SDTMonedasItem : GxUserType
	{
		public SdtSDTMonedas_SDTMonedasItem( )
		{
		}

		public SdtSDTMonedas_SDTMonedasItem( IGxContext context )
		{
			this.context = context;
		}

		[DataMember(Name="Moneda")]
		public string gxTpr_Moneda
		{
			get {
				return gxTv_SdtSDTMonedas_SDTMonedasItem_Moneda ;
			}
			set {
				gxTv_SdtSDTMonedas_SDTMonedasItem_Moneda = value;
			}
		}

		protected string gxTv_SdtSDTMonedas_SDTMonedasItem_Moneda = "" ;
	}

}
