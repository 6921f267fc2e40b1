/*
 * Wraps a list of SDTPolizaNroPropuestaItem entries under the key SDTPolizaNroPropuesta, so a
 * reply can carry any number of them, including none.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	[DataContract]
	public class SdtSDTOutPolizaNroPropuesta : GxUserType
	{
		public SdtSDTOutPolizaNroPropuesta( )
		{
		}

		public SdtSDTOutPolizaNroPropuesta( IGxContext context )
		{
			this.context = context;
		}

		[DataMember(Name="SDTPolizaNroPropuesta")]
		public GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> gxTpr_Sdtpolizanropropuesta
		{
			get {
				// The first read creates an empty collection bound to this object's context, and
				// later reads return the same instance. After a null is set, the next read starts
				// a new empty list.
				if ( gxTv_SdtSDTOutPolizaNroPropuesta_Sdtpolizanropropuesta == null )
				{
					gxTv_SdtSDTOutPolizaNroPropuesta_Sdtpolizanropropuesta = new GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem>( context, "SDTPolizaNroPropuestaItem", "PortalCorredores");
				}
				return gxTv_SdtSDTOutPolizaNroPropuesta_Sdtpolizanropropuesta ;
			}
			set {
				gxTv_SdtSDTOutPolizaNroPropuesta_Sdtpolizanropropuesta = value;
			}
		}

		protected GXBaseCollection<SdtSDTPolizaNroPropuesta_SDTPolizaNroPropuestaItem> gxTv_SdtSDTOutPolizaNroPropuesta_Sdtpolizanropropuesta ;
	}

}
