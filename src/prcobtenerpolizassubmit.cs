using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Hands the refresh of the broker's policies to prcobtenerpolizas on another thread and returns
	/// at once.
	/// </summary>
	public class prcobtenerpolizassubmit : GXProcedure
	{
		public prcobtenerpolizassubmit( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( long aP0_CorredorId )
		{
			this.AV8CorredorId = aP0_CorredorId;
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			new prcobtenerpolizas(context ).executeSubmit(  AV8CorredorId) ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private long AV8CorredorId ;
	}

}
