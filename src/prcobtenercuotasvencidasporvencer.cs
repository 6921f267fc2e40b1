/*
 * Counts the instalments of one broker and contratante code, split by whether their due date has
 * passed. execute zeroes both counters, builds the cursor in initialize and runs executePrivate.
 * executePrivate walks every row the helper's query returns, adds each row to exactly one counter,
 * and both counters are then returned through out parameters. The query filters only on CorredorId
 * and ContratanteCodIdentificador; the comparison with today is done in C#, row by row. With no
 * matching rows both results stay 0.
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
	/// Counts the instalments of the broker and contratante in PCPlanPago: one due before today is
	/// vencida, any other is por vencer.
	/// </summary>
	public class prcobtenercuotasvencidasporvencer : GXProcedure
	{
		public prcobtenercuotasvencidasporvencer( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( long aP0_CorredorId ,
							 string aP1_ContratanteCodIdentificador ,
							 out int aP2_CuotasVencidas ,
							 out int aP3_CuotasPorVencer )
		{
			this.AV8CorredorId = aP0_CorredorId;
			this.AV9ContratanteCodIdentificador = aP1_ContratanteCodIdentificador;
			// Both counters are output only. Resetting them here means a second call on the same
			// object starts again from 0 rather than adding to the last totals.
			this.AV10CuotasVencidas = 0 ;
			this.AV11CuotasPorVencer = 0 ;
			initialize();
			executePrivate();
			aP2_CuotasVencidas=this.AV10CuotasVencidas;
			aP3_CuotasPorVencer=this.AV11CuotasPorVencer;
		}

		void executePrivate( )
		{
			// Today is read once, before the loop, so every row is compared with the same date
			// even if the run crosses midnight.
			AV12hoy = DateTimeUtil.Today( context);
			/* Using cursor P006C2 */
			pr_default.execute(0, new Object[] {AV8CorredorId, AV9ContratanteCodIdentificador});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A4CorredorId = P006C2_A4CorredorId[0];
				A44ContratanteCodIdentificador = P006C2_A44ContratanteCodIdentificador[0];
				A45PlanPagoCuotaVencimiento = P006C2_A45PlanPagoCuotaVencimiento[0];
				A23PCPlanPagoID = P006C2_A23PCPlanPagoID[0];
				// A due date strictly earlier than today counts as vencida; a due date of today or
				// later counts as por vencer. Example: rows due yesterday, today and tomorrow give
				// CuotasVencidas 1 and CuotasPorVencer 2.
				if ( A45PlanPagoCuotaVencimiento < AV12hoy )
				{
					AV10CuotasVencidas = AV10CuotasVencidas+1;
				}
				else
				{
					AV11CuotasPorVencer = AV11CuotasPorVencer+1;
				}
				// This loop moves on with readNext until the status turns 101, so each matching
				// row is counted exactly once.
				pr_default.readNext(0);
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
			AV12hoy = DateTime.MinValue;
			P006C2_A4CorredorId = new long[1] ;
			P006C2_A44ContratanteCodIdentificador = new string[] {""} ;
			P006C2_A45PlanPagoCuotaVencimiento = new DateTime[] {DateTime.MinValue} ;
			P006C2_A23PCPlanPagoID = new long[1] ;
			A44ContratanteCodIdentificador = "";
			A45PlanPagoCuotaVencimiento = DateTime.MinValue;
			pr_default = new DataStoreProvider(context, new prcobtenercuotasvencidasporvencer__default(),
				new Object[][] {
					new Object[] {
					P006C2_A4CorredorId, P006C2_A44ContratanteCodIdentificador, P006C2_A45PlanPagoCuotaVencimiento, P006C2_A23PCPlanPagoID
					}
				}
			);
			context.Gx_err = 0;
		}

		private int AV10CuotasVencidas ;
		private int AV11CuotasPorVencer ;
		private long AV8CorredorId ;
		private long A4CorredorId ;
		private long A23PCPlanPagoID ;
		private string AV9ContratanteCodIdentificador ;
		private string A44ContratanteCodIdentificador ;
		private DateTime AV12hoy ;
		private DateTime A45PlanPagoCuotaVencimiento ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P006C2_A4CorredorId ;
		private string[] P006C2_A44ContratanteCodIdentificador ;
		private DateTime[] P006C2_A45PlanPagoCuotaVencimiento ;
		private long[] P006C2_A23PCPlanPagoID ;
	}

	public class prcobtenercuotasvencidasporvencer__default : DataStoreHelperBase, IDataStoreHelper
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
				Object[] prmP006C2;
				prmP006C2 = new Object[] {
				new Object[] {"@AV8CorredorId",SqlDbType.Decimal,10,0} ,
				new Object[] {"@AV9ContratanteCodIdentificador",SqlDbType.VarChar,40,0}
				} ;
				// The statement has no TOP and the for-first flag is false, so all matching rows
				// come back. The ORDER BY only fixes the reading order and does not change the
				// counts.
				def= new CursorDef[] {
					new CursorDef("P006C2", "SELECT [CorredorId], [ContratanteCodIdentificador], [PlanPagoCuotaVencimiento], [PCPlanPagoID] FROM [PCPlanPago] WHERE ([CorredorId] = @AV8CorredorId) AND ([ContratanteCodIdentificador] = @AV9ContratanteCodIdentificador) ORDER BY [PCPlanPagoID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006C2,100, GxCacheFrequency.OFF ,false,false )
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
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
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
					stmt.SetParameter(1, (long)parms[0]);
					// The code is bound as a string to a VarChar(40) parameter and compared with
					// the stored ContratanteCodIdentificador. Only rows whose code compares equal
					// are counted.
					stmt.SetParameter(2, (string)parms[1]);
					return;
			}
		}
	}

}
