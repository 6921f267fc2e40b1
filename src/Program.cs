using System;
using System.Configuration;
using System.ServiceModel.Web;
using System.Threading;
namespace GeneXus.Programs
{
	/// <summary>
	/// The start: serves portalcorredoresdashboard_level_detail_services at the BaseAddress of the
	/// config file until the process is stopped.
	/// </summary>
	public class Program
	{
		public static WebServiceHost Open( )
		{
			WebServiceHost host = new WebServiceHost(typeof(portalcorredoresdashboard_level_detail_services), new Uri(ConfigurationManager.AppSettings["BaseAddress"]));
			host.Open();
			return host;
		}

		static void Main( )
		{
			WebServiceHost host = Open();
			Console.WriteLine(host.BaseAddresses[0]);
			Thread.Sleep(Timeout.Infinite);
		}
	}

}
