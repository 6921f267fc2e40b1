/*
 * Reads web service connection settings from the PCParametro table into an SDTInfoWS.
 * executePrivate runs two cursors in order. The first is filtered by the requested parameter type
 * and only uses rows whose attribute is WS. The second always reads 'WF' rows and maps host,
 * baseurl, Client_id, username, password, secure and port. The result is logged as JSON with the
 * password blanked, then returned with the password restored. The helper class defines both
 * cursors and copies each fetched row into the single-slot arrays that the loops read.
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
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.WebServices;
using GeneXus.Webx.Authentication;
using GeneXus.XML;
using System;
using System.Data;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ServiceModel;
using GxEncryptionKey;
namespace GeneXus.Programs
{
	public class prcobtenerinfowswf : GXProcedure
	{
		/// <summary>
		/// Standalone entry: loads the data stores before looking up SC3, SOF and Default, and
		/// marks itself main so cleanup closes connections.
		/// </summary>
		public prcobtenerinfowswf( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Nested call: reuses the caller's context and its data stores and is not main.
		/// </summary>
		public prcobtenerinfowswf( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Output SDT is created before initialize; any setting with no matching row keeps its
		/// default.
		/// </summary>
		public void execute( string aP0_PCParametroTipo ,
							 out SdtSDTInfoWS aP1_SDTInfoWS )
		{
			this.AV8PCParametroTipo = aP0_PCParametroTipo;
			this.AV9SDTInfoWS = new SdtSDTInfoWS(context) ;
			initialize();
			executePrivate();
			aP1_SDTInfoWS=this.AV9SDTInfoWS;
		}

		/// <summary>
		/// Returns the SDT instead of using an out parameter; the out target is a field nothing
		/// else reads.
		/// </summary>
		public SdtSDTInfoWS executeUdp( string aP0_PCParametroTipo )
		{
			execute(aP0_PCParametroTipo, out aP1_SDTInfoWS);
			return AV9SDTInfoWS;
		}

		/// <summary>
		/// Queues a separate instance on the thread pool with the caller's culture and returns
		/// without waiting.
		/// </summary>
		public void executeSubmit( string aP0_PCParametroTipo ,
								   out SdtSDTInfoWS aP1_SDTInfoWS )
		{
			prcobtenerinfowswf objprcobtenerinfowswf;
			objprcobtenerinfowswf = new prcobtenerinfowswf();
			objprcobtenerinfowswf.AV8PCParametroTipo = aP0_PCParametroTipo;
			objprcobtenerinfowswf.AV9SDTInfoWS = new SdtSDTInfoWS(context) ;
			objprcobtenerinfowswf.context.SetSubmitInitialConfig(context);
			objprcobtenerinfowswf.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprcobtenerinfowswf);
			aP1_SDTInfoWS=this.AV9SDTInfoWS;
		}

		/// <summary>
		/// Thread-pool callback: logs any exception to the event log under a fixed source string
		/// and rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prcobtenerinfowswf)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Upgrades for Test", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P005U2 */
			pr_default.execute(0, new Object[] {AV8PCParametroTipo});
			// Cursor 0 is opened with the requested type as its only parameter; status 101 means
			// no more rows.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// getResults has copied the current row into slot 0 of the P005U2 arrays; the n
				// flags record whether each column was null.
				A33PCParametroTipo = P005U2_A33PCParametroTipo[0];
				n33PCParametroTipo = P005U2_n33PCParametroTipo[0];
				A34PCParametroAtributo = P005U2_A34PCParametroAtributo[0];
				n34PCParametroAtributo = P005U2_n34PCParametroAtributo[0];
				A35PCParametroValor = P005U2_A35PCParametroValor[0];
				n35PCParametroValor = P005U2_n35PCParametroValor[0];
				A32PCParametroID = P005U2_A32PCParametroID[0];
				// Only the WS attribute is used from this type. Rows come ordered by
				// PCParametroID, so if there are several WS rows the last one wins.
				if ( StringUtil.StrCmp(A34PCParametroAtributo, "WS") == 0 )
				{
					AV9SDTInfoWS.gxTpr_Ws = A35PCParametroValor;
				}
				// readNext fetches the next row and updates the status the loop tests.
				pr_default.readNext(0);
			}
			// Closed before cursor 1 runs on the same provider.
			pr_default.close(0);
			/* Using cursor P005U3 */
			pr_default.execute(1);
			// Cursor 1 takes no parameter because its type is fixed to 'WF' in the SQL, so these
			// settings are read whatever type was requested.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A33PCParametroTipo = P005U3_A33PCParametroTipo[0];
				n33PCParametroTipo = P005U3_n33PCParametroTipo[0];
				A34PCParametroAtributo = P005U3_A34PCParametroAtributo[0];
				n34PCParametroAtributo = P005U3_n34PCParametroAtributo[0];
				A35PCParametroValor = P005U3_A35PCParametroValor[0];
				n35PCParametroValor = P005U3_n35PCParametroValor[0];
				A32PCParametroID = P005U3_A32PCParametroID[0];
				// Attribute names are tested one after another and unknown names are ignored.
				// Example: rows host=h1, port=8080, host=h2 in id order leave Host h2 and Port
				// 8080.
				if ( StringUtil.StrCmp(A34PCParametroAtributo, "host") == 0 )
				{
					AV9SDTInfoWS.gxTpr_Host = A35PCParametroValor;
				}
				else
				{
					if ( StringUtil.StrCmp(A34PCParametroAtributo, "baseurl") == 0 )
					{
						AV9SDTInfoWS.gxTpr_Baseurl = A35PCParametroValor;
					}
					else
					{
						if ( StringUtil.StrCmp(A34PCParametroAtributo, "Client_id") == 0 )
						{
							AV9SDTInfoWS.gxTpr_Client_id = A35PCParametroValor;
						}
						else
						{
							if ( StringUtil.StrCmp(A34PCParametroAtributo, "username") == 0 )
							{
								AV9SDTInfoWS.gxTpr_Username = A35PCParametroValor;
							}
							else
							{
								if ( StringUtil.StrCmp(A34PCParametroAtributo, "password") == 0 )
								{
									AV9SDTInfoWS.gxTpr_Password = A35PCParametroValor;
								}
								else
								{
									if ( StringUtil.StrCmp(A34PCParametroAtributo, "secure") == 0 )
									{
										// Parsed with '.' as the decimal separator, then cast to
										// short.
										AV9SDTInfoWS.gxTpr_Secure = (short)(NumberUtil.Val( A35PCParametroValor, "."));
									}
									else
									{
										if ( StringUtil.StrCmp(A34PCParametroAtributo, "port") == 0 )
										{
											// A value outside the short range, such as 70000,
											// makes the decimal-to-short cast throw.
											AV9SDTInfoWS.gxTpr_Port = (short)(NumberUtil.Val( A35PCParametroValor, "."));
										}
									}
								}
							}
						}
					}
				}
				pr_default.readNext(1);
			}
			pr_default.close(1);
			// The password is blanked only while the log text is built and is put back right
			// after, so the returned SDT still carries it.
			string savedPassword = AV9SDTInfoWS.gxTpr_Password;
			AV9SDTInfoWS.gxTpr_Password = "";
			string logText = "&SDTInfoWS: "+AV9SDTInfoWS.ToJSonString(false, true);
			AV9SDTInfoWS.gxTpr_Password = savedPassword;
			// Logged under the program name set at the end of initialize.
			new logtxt(context ).execute( AV14Pgmname, logText) ;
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

		/// <summary>
		/// Allocates the single-slot result arrays and binds them, in order, as the buffers of the
		/// two cursors. Their positions must match the buf indexes used in getResults.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P005U2_A33PCParametroTipo = new string[] {""} ;
			P005U2_n33PCParametroTipo = new bool[] {false} ;
			P005U2_A34PCParametroAtributo = new string[] {""} ;
			P005U2_n34PCParametroAtributo = new bool[] {false} ;
			P005U2_A35PCParametroValor = new string[] {""} ;
			P005U2_n35PCParametroValor = new bool[] {false} ;
			P005U2_A32PCParametroID = new long[1] ;
			A33PCParametroTipo = "";
			A34PCParametroAtributo = "";
			A35PCParametroValor = "";
			P005U3_A33PCParametroTipo = new string[] {""} ;
			P005U3_n33PCParametroTipo = new bool[] {false} ;
			P005U3_A34PCParametroAtributo = new string[] {""} ;
			P005U3_n34PCParametroAtributo = new bool[] {false} ;
			P005U3_A35PCParametroValor = new string[] {""} ;
			P005U3_n35PCParametroValor = new bool[] {false} ;
			P005U3_A32PCParametroID = new long[1] ;
			AV14Pgmname = "";
			pr_default = new DataStoreProvider(context, new prcobtenerinfowswf__default(),
				new Object[][] {
					new Object[] {
					P005U2_A33PCParametroTipo, P005U2_n33PCParametroTipo, P005U2_A34PCParametroAtributo, P005U2_n34PCParametroAtributo, P005U2_A35PCParametroValor, P005U2_n35PCParametroValor, P005U2_A32PCParametroID
					}
					, new Object[] {
					P005U3_A33PCParametroTipo, P005U3_n33PCParametroTipo, P005U3_A34PCParametroAtributo, P005U3_n34PCParametroAtributo, P005U3_A35PCParametroValor, P005U3_n35PCParametroValor, P005U3_A32PCParametroID
					}
				}
			);
			// Used as the source name passed to logtxt.
			AV14Pgmname = "prcObtenerInfoWSWF";
			context.Gx_err = 0;
		}

		private long A32PCParametroID ;
		private string scmdbuf ;
		private string AV14Pgmname ;
		/// <summary>
		/// Null flags of the most recently fetched row.
		/// </summary>
		private bool n33PCParametroTipo ;
		private bool n34PCParametroAtributo ;
		private bool n35PCParametroValor ;
		private string A35PCParametroValor ;
		private string AV8PCParametroTipo ;
		private string A33PCParametroTipo ;
		private string A34PCParametroAtributo ;
		private IGxDataStore dsSC3 ;
		private IGxDataStore dsSOF ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P005U2_A33PCParametroTipo ;
		private bool[] P005U2_n33PCParametroTipo ;
		private string[] P005U2_A34PCParametroAtributo ;
		private bool[] P005U2_n34PCParametroAtributo ;
		private string[] P005U2_A35PCParametroValor ;
		private bool[] P005U2_n35PCParametroValor ;
		private long[] P005U2_A32PCParametroID ;
		private string[] P005U3_A33PCParametroTipo ;
		private bool[] P005U3_n33PCParametroTipo ;
		private string[] P005U3_A34PCParametroAtributo ;
		private bool[] P005U3_n34PCParametroAtributo ;
		private string[] P005U3_A35PCParametroValor ;
		private bool[] P005U3_n35PCParametroValor ;
		private long[] P005U3_A32PCParametroID ;
		private SdtSDTInfoWS aP1_SDTInfoWS ;
		private SdtSDTInfoWS AV9SDTInfoWS ;
	}

	/// <summary>
	/// Cursor definitions and row and parameter mapping for the procedure above; index 0 is P005U2
	/// and index 1 is P005U3, matching the buffer order given in initialize.
	/// </summary>
	public class prcobtenerinfowswf__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// Static, so every instance shares the definitions once they are built.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Built only on the first call; later calls reuse the array.
			if ( def == null )
			{
				Object[] prmP005U2;
				// One VarChar parameter of length 40 that holds the requested type.
				prmP005U2 = new Object[] {
				new Object[] {"@AV8PCParametroTipo",SqlDbType.VarChar,40,0}
				} ;
				Object[] prmP005U3;
				prmP005U3 = new Object[] {
				} ;
				// Both queries select the same four columns in the same order and sort by
				// PCParametroID, so getResults handles both with one case.
				def= new CursorDef[] {
					new CursorDef("P005U2", "SELECT [PCParametroTipo], [PCParametroAtributo], [PCParametroValor], [PCParametroID] FROM [PCParametro] WHERE [PCParametroTipo] = @AV8PCParametroTipo ORDER BY [PCParametroID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP005U2,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P005U3", "SELECT [PCParametroTipo], [PCParametroAtributo], [PCParametroValor], [PCParametroID] FROM [PCParametro] WHERE [PCParametroTipo] = 'WF' ORDER BY [PCParametroID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP005U3,100, GxCacheFrequency.OFF ,false,false )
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
				// Columns 1 and 2 are varchar, column 3 (the value) is long varchar and column 4
				// is the id; a null flag follows each text column.
				case 1 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getLongVarchar(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((long[]) buf[6])[0] = rslt.getLong(4);
					break;
			}
		}

		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			// Only cursor 0 has a parameter; cursor 1 needs none, so nothing is set for it.
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}
	}

}
