/*
 * Exposes the dashboard detail procedure as a JSON GET operation under WCF with ASP.NET
 * compatibility. The query string carries the broker id, the contracting party id and the gxid as
 * text. These are parsed to numbers and passed to a worker procedure that shares the service's
 * context. The worker's output SDT is wrapped in the REST interface type for the response, while a
 * header failure or an exception ends with a null result.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.DataAccess;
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
using System.Web.Security;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using GxEncryptionKey;
namespace GeneXus.Programs
{
	/// <summary>
	/// Multiple concurrency lets calls overlap; each call creates its own worker instance.
	/// </summary>
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode=System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	[System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.portalcorredoresdashboard_level_detail_services")]
	[System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
	public class portalcorredoresdashboard_level_detail_services : GxRestService
	{
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.Web.WebInvoke(Method = "GET" ,
			  BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Bare ,
			  ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json ,
			  UriTemplate = "/?PCCorredorId={PCCorredorId}&ContratanteId={ContratanteId}&gxid={gxid}")]

		public SdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface execute( string PCCorredorId ,
																				   string ContratanteId ,
																				   string gxid )
		{
			SdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface objSdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface;
			objSdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface = new SdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface();
			try
			{
				// When ProcessHeaders returns false, null is returned and the worker never runs.
				if ( ! ProcessHeaders("portalcorredoresdashboard_level_detail") )
				{
					return null;
				}
				portalcorredoresdashboard_level_detail worker = new portalcorredoresdashboard_level_detail(context);
				// RunAsMain decides whether the worker's cleanup closes the context's connections.
				worker.IsMain = RunAsMain;
				long AV11PCCorredorId;
				// Parsed with '.' as the decimal separator; the casts drop any fraction.
				AV11PCCorredorId = (long)(NumberUtil.Val( PCCorredorId, "."));
				long AV12ContratanteId;
				AV12ContratanteId = (long)(NumberUtil.Val( ContratanteId, "."));
				int AV19gxid;
				AV19gxid = (int)(NumberUtil.Val( gxid, "."));
				// Only supplies the out argument; execute assigns a new SDT to it.
				SdtPortalCorredoresDashboard_Level_DetailSdt AV22GXM1PortalCorredoresDashboard_Level_DetailSdt = objSdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface.sdt;
				worker.execute( AV11PCCorredorId, AV12ContratanteId, AV19gxid, out AV22GXM1PortalCorredoresDashboard_Level_DetailSdt );
				worker.cleanup();
				objSdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface = new SdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface(AV22GXM1PortalCorredoresDashboard_Level_DetailSdt);
				return  objSdtPortalCorredoresDashboard_Level_DetailSdt_RESTInterface ;
			}
			catch ( Exception e )
			{
				// WebException handles the error; control then falls through to the null return
				// after Cleanup.
				WebException(e);
			}
			finally
			{
				Cleanup();
			}
			return null;
		}

	}

}
