// Stand-in for the GeneXus runtime: the namespaces that the programs import and call nothing from,
// and the progress indicator, which a server has no screen to show.
using GeneXus.Application;

namespace GeneXus.Core.genexus.common.ui
{
	public class SdtProgress
	{
		public SdtProgress( IGxContext context )
		{
		}

		public void showwithtitle( string title )
		{
		}

		public void hide( )
		{
		}
	}
}

namespace GeneXus.Cache { }
namespace GeneXus.DataAccess { }
namespace GeneXus.Http { }
namespace GeneXus.Management { }
namespace GeneXus.Metadata { }
namespace GeneXus.Security { }
namespace GeneXus.Services { }
namespace GeneXus.Web { }
namespace GeneXus.WebControls { }
namespace GeneXus.WebServices { }
namespace GeneXus.Webx.Authentication { }
namespace GeneXus.WebSocket { }
namespace GeneXus.XML { }
namespace GxEncryptionKey { }
