/*
 * Looks up the ContratanteNombreCompleto of one Contratante row, chosen by broker id and
 * contratante id, and returns it through an out parameter. execute resets the output to "",
 * creates the provider and cursor in initialize, and calls executePrivate, which copies the first
 * fetched row and stops. The helper class supplies the single-row query, binds the ids by position
 * and fills the shared one-slot arrays. When no row matches, the caller receives "".
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Gives the ContratanteNombreCompleto of the broker's Contratante row with that id, and "" when there is none.
	/// </summary>
	public class prcobtenernombrecontratante : GXProcedure
	{
		public prcobtenernombrecontratante( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( long aP0_PCCorredorId ,
							 long aP1_ContratanteId ,
							 out string aP2_ContratanteNombreCompleto )
		{
			this.AV8PCCorredorId = aP0_PCCorredorId;
			this.AV9ContratanteId = aP1_ContratanteId;
			// The out value is copied from this field after executePrivate returns. With no row
			// nothing overwrites it, so the caller gets this "".
			this.AV10ContratanteNombreCompleto = "" ;
			initialize();
			executePrivate();
			aP2_ContratanteNombreCompleto=this.AV10ContratanteNombreCompleto;
		}

		void executePrivate( )
		{
			/* Using cursor P006A2 */
			pr_default.execute(0, new Object[] {AV8PCCorredorId, AV9ContratanteId});
			// The provider already fetched the first row during execute. A status of 101 here
			// means no row matched, and the body is skipped.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A40PCCorredorId = P006A2_A40PCCorredorId[0];
				A41ContratanteId = P006A2_A41ContratanteId[0];
				A42ContratanteNombreCompleto = P006A2_A42ContratanteNombreCompleto[0];
				n42ContratanteNombreCompleto = P006A2_n42ContratanteNombreCompleto[0];
				AV10ContratanteNombreCompleto = A42ContratanteNombreCompleto;
				/* Exiting from a For First loop. */
				break;
			}
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// These one-element arrays are the same objects the provider hands to getResults as
			// buf. Values written there show up here without any copy step.
			P006A2_A40PCCorredorId = new long[1] ;
			P006A2_A41ContratanteId = new long[1] ;
			P006A2_A42ContratanteNombreCompleto = new string[] {""} ;
			P006A2_n42ContratanteNombreCompleto = new bool[] {false} ;
			A42ContratanteNombreCompleto = "";
			pr_default = new DataStoreProvider(context, new prcobtenernombrecontratante__default(),
				new Object[][] {
					new Object[] {
					P006A2_A40PCCorredorId, P006A2_A41ContratanteId, P006A2_A42ContratanteNombreCompleto, P006A2_n42ContratanteNombreCompleto
					}
				}
			);
			context.Gx_err = 0;
		}

		private long AV8PCCorredorId ;
		private long AV9ContratanteId ;
		private long A40PCCorredorId ;
		private long A41ContratanteId ;
		private bool n42ContratanteNombreCompleto ;
		private string AV10ContratanteNombreCompleto ;
		private string A42ContratanteNombreCompleto ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P006A2_A40PCCorredorId ;
		private long[] P006A2_A41ContratanteId ;
		private string[] P006A2_A42ContratanteNombreCompleto ;
		private bool[] P006A2_n42ContratanteNombreCompleto ;
	}

	public class prcobtenernombrecontratante__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP006A2;
				prmP006A2 = new Object[] {
				new Object[] {"@AV8PCCorredorId",SqlDbType.Decimal,10,0} ,
				new Object[] {"@AV9ContratanteId",SqlDbType.Decimal,10,0}
				} ;
				// The fetch size of 1 and the final for-first argument match executePrivate, which
				// reads only a single row.
				def= new CursorDef[] {
					new CursorDef("P006A2", "SELECT TOP 1 [PCCorredorId], [ContratanteId], [ContratanteNombreCompleto] FROM [Contratante] WHERE [PCCorredorId] = @AV8PCCorredorId and [ContratanteId] = @AV9ContratanteId ORDER BY [ContratanteId], [PCCorredorId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006A2,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					return;
			}
		}

		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// The ids are bound in the same order they were passed to pr_default.execute.
					// Both are passed as longs, although the parameters are declared
					// Decimal(10,0).
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
			}
		}
	}

}
