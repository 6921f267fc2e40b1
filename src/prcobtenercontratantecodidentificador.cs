/*
 * Looks up one row of the Contratante table by broker id and contratante id and returns its
 * ContratanteCodIdentificador through an out parameter. execute stores the two ids and sets the
 * result to "". It then builds the provider and cursor in initialize and runs executePrivate,
 * which copies at most the first fetched row. The helper class owns the SQL, binds the ids by
 * position and writes each column into one-slot arrays that the procedure shares with its
 * provider. When no row matches, the loop body never runs and the caller gets "".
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
	/// Gives the ContratanteCodIdentificador of the broker's Contratante row with that id, and "" when there is none.
	/// </summary>
	public class prcobtenercontratantecodidentificador : GXProcedure
	{
		public prcobtenercontratantecodidentificador( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Example: execute(5, 12, out code) gives the code of the row with PCCorredorId 5 and
		/// ContratanteId 12, or "" if that pair has no row. initialize has to run before
		/// executePrivate because the provider that executePrivate uses is created there.
		/// </summary>
		public void execute( long aP0_PCCorredorId ,
							 long aP1_ContratanteId ,
							 out string aP2_ContratanteCodIdentificador )
		{
			this.AV8PCCorredorId = aP0_PCCorredorId;
			this.AV9ContratanteId = aP1_ContratanteId;
			this.AV10ContratanteCodIdentificador = "" ;
			initialize();
			executePrivate();
			aP2_ContratanteCodIdentificador=this.AV10ContratanteCodIdentificador;
		}

		void executePrivate( )
		{
			/* Using cursor P006B2 */
			pr_default.execute(0, new Object[] {AV8PCCorredorId, AV9ContratanteId});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A40PCCorredorId = P006B2_A40PCCorredorId[0];
				A41ContratanteId = P006B2_A41ContratanteId[0];
				A43ContratanteCodIdentificador = P006B2_A43ContratanteCodIdentificador[0];
				n43ContratanteCodIdentificador = P006B2_n43ContratanteCodIdentificador[0];
				// Only the first row is wanted. The unconditional break leaves right after this
				// copy, and the query's TOP 1 already limits the result to one row.
				AV10ContratanteCodIdentificador = A43ContratanteCodIdentificador;
				/* Exiting from a For First loop. */
				break;
			}
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only a procedure that owns its context closes connections. This constructor reuses
			// the caller's context, so that context's connection and any open transaction are left
			// to the caller.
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
			P006B2_A40PCCorredorId = new long[1] ;
			P006B2_A41ContratanteId = new long[1] ;
			P006B2_A43ContratanteCodIdentificador = new string[] {""} ;
			P006B2_n43ContratanteCodIdentificador = new bool[] {false} ;
			A43ContratanteCodIdentificador = "";
			// The order in this inner array must match the buf indexes in getResults: 0 and 1 are
			// the two ids, 2 is the code and 3 is its null flag.
			pr_default = new DataStoreProvider(context, new prcobtenercontratantecodidentificador__default(),
				new Object[][] {
					new Object[] {
					P006B2_A40PCCorredorId, P006B2_A41ContratanteId, P006B2_A43ContratanteCodIdentificador, P006B2_n43ContratanteCodIdentificador
					}
				}
			);
			context.Gx_err = 0;
		}

		private long AV8PCCorredorId ;
		private long AV9ContratanteId ;
		private long A40PCCorredorId ;
		private long A41ContratanteId ;
		private bool n43ContratanteCodIdentificador ;
		private string AV10ContratanteCodIdentificador ;
		private string A43ContratanteCodIdentificador ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P006B2_A40PCCorredorId ;
		private long[] P006B2_A41ContratanteId ;
		private string[] P006B2_A43ContratanteCodIdentificador ;
		private bool[] P006B2_n43ContratanteCodIdentificador ;
	}

	public class prcobtenercontratantecodidentificador__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// This field is static, so the definitions are built on the first getCursors call and then
		/// shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP006B2;
				prmP006B2 = new Object[] {
				new Object[] {"@AV8PCCorredorId",SqlDbType.Decimal,10,0} ,
				new Object[] {"@AV9ContratanteId",SqlDbType.Decimal,10,0}
				} ;
				def= new CursorDef[] {
					new CursorDef("P006B2", "SELECT TOP 1 [PCCorredorId], [ContratanteId], [ContratanteCodIdentificador] FROM [Contratante] WHERE [PCCorredorId] = @AV8PCCorredorId and [ContratanteId] = @AV9ContratanteId ORDER BY [ContratanteId], [PCCorredorId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006B2,1, GxCacheFrequency.OFF ,false,true )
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
					// parms is the array passed to pr_default.execute, so parms[0] is the broker
					// id and parms[1] the contratante id.
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
			}
		}
	}

}
