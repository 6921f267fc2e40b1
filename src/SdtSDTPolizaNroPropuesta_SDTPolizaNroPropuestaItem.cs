/*
 * Holds one SDTPolizaNroPropuesta entry: two long numbers, DocumentosNroPolizaQBE and
 * DocumentosNroEndoso, and a string, DocumentosNroPropuesta. Each property reads and writes its
 * own backing field. SdtSDTOutPolizaNroPropuesta collects these entries under the item name
 * SDTPolizaNroPropuestaItem.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	[DataContract]
	public class SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem : GxUserType
	{
		public SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem( )
		{
		}

		public SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem( IGxContext context )
		{
			this.context = context;
		}

		/// <summary>
		/// Both numbers are longs that start at 0, so an unset entry cannot be told apart from one
		/// whose number is 0.
		/// </summary>
		[DataMember(Name="DocumentosNroPolizaQBE")]
		public long gxTpr_Documentosnropolizaqbe
		{
			get {
				return gxTv_SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem_Documentosnropolizaqbe ;
			}
			set {
				gxTv_SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem_Documentosnropolizaqbe = value;
			}
		}

		[DataMember(Name="DocumentosNroEndoso")]
		public long gxTpr_Documentosnroendoso
		{
			get {
				return gxTv_SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem_Documentosnroendoso ;
			}
			set {
				gxTv_SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem_Documentosnroendoso = value;
			}
		}

		/// <summary>
		/// Held as a string, unlike the two numeric fields, so any text is kept as given.
		/// </summary>
		[DataMember(Name="DocumentosNroPropuesta")]
		public string gxTpr_Documentosnropropuesta
		{
			get {
				return gxTv_SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem_Documentosnropropuesta ;
			}
			set {
				gxTv_SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem_Documentosnropropuesta = value;
			}
		}

		/// <summary>
		/// The longs start at 0 and the string starts empty.
		/// </summary>
		protected long gxTv_SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem_Documentosnropolizaqbe ;
		protected long gxTv_SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem_Documentosnroendoso ;
		protected string gxTv_SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem_Documentosnropropuesta = "" ;
	}

}
