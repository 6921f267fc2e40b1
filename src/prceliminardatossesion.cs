/*
 * Deletes every PCPoliza row whose PCorredorId equals the given broker id, marks PCPoliza as
 * updated in the data store's smart cache, and commits. execute stores the id. initialize builds a
 * provider over prceliminardatossesion__default, whose only cursor is the delete statement.
 * executePrivate runs cursor 0 with the id, and setParameters binds it as the statement's single
 * parameter. If no row matches, the delete removes nothing and the commit still runs.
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
	/// Deletes the broker's PCPoliza rows and commits.
	/// </summary>
	public class prceliminardatossesion : GXProcedure
	{
		public prceliminardatossesion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			// The Default data store is looked up once in the constructor so that executePrivate
			// can reach its smart cache.
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( long aP0_CorredorId )
		{
			this.AV8CorredorId = aP0_CorredorId;
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			/* Using cursor P006D2 */
			pr_default.execute(0, new Object[] {AV8CorredorId});
			// The cursor is closed before the cache is marked and the commit runs, so no open
			// statement spans the commit.
			pr_default.close(0);
			// Marks PCPoliza as changed so that the smart cache does not serve results cached
			// before this delete.
			dsDefault.SmartCacheProvider.SetUpdated("PCPoliza") ;
			// Commits under this program's name once the delete has run. If this call were left
			// out, the delete would be left to whatever the caller later commits.
			context.CommitDataStores("prceliminardatossesion",pr_default);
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
			// The empty inner array describes cursor 0, which has no result buffers because a
			// delete returns no columns.
			pr_default = new DataStoreProvider(context, new prceliminardatossesion__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private long AV8CorredorId ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
	}

	public class prceliminardatossesion__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the cursor definitions are built on first use and then shared by
			// every instance.
			if ( def == null )
			{
				Object[] prmP006D2;
				// The id is declared as Decimal with precision 10 and scale 0, so it is sent as a
				// whole number of at most ten digits.
				prmP006D2 = new Object[] {
				new Object[] {"@AV8CorredorId",SqlDbType.Decimal,10,0}
				} ;
				def= new CursorDef[] {
					new CursorDef("P006D2", "DELETE FROM [PCPoliza] WHERE [PCorredorId] = @AV8CorredorId",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006D2,1, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		/// <summary>
		/// Left empty because the only cursor is a delete with no result columns.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// Cursor 0 is the delete. Its single parameter, at position 1, is the broker
					// id unboxed from parms[0], which must hold a long or the cast throws.
					stmt.SetParameter(1, (long)parms[0]);
					return;
			}
		}
	}

}
