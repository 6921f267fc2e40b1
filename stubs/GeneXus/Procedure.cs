// Stand-in for the GeneXus runtime: the base of every procedure.
using System;
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		public IGxContext context;

		public bool IsMain { get; set; }

		public abstract void initialize( );

		public abstract void cleanup( );

		// A server program has no application to end; cleanup has already closed what it owns.
		protected void exitApplication( )
		{
		}

		// Runs the callback on another thread with the culture of the thread that queued it.
		public static WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
			return delegate( object state )
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
				callback(state);
			};
		}
	}
}
