using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Appends one line to logtxt.log in the working directory: the time, the program's name and
	/// the text. Procedures on several threads share the file, so one line is written at a time.
	/// </summary>
	public class logtxt : GXProcedure
	{
		public logtxt( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_Pgmname ,
							 string aP1_Texto )
		{
			this.AV8Pgmname = aP0_Pgmname;
			this.AV9Texto = aP1_Texto;
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			AV10Linea = context.localUtil.Format( DateTimeUtil.NowMS( context), "99/99/9999 99:99:99.999")+" "+AV8Pgmname+" "+AV9Texto;
			lock ( AV11Archivo )
			{
				File.AppendAllText(AV11Archivo, AV10Linea+Environment.NewLine);
			}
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
			AV10Linea = "";
			context.Gx_err = 0;
		}

		private static readonly string AV11Archivo = "logtxt.log" ;
		private string AV8Pgmname ;
		private string AV9Texto ;
		private string AV10Linea ;
	}

}
