/*
 * Holds two parts: a data store helper that defines two SQL cursors and copies their rows into
 * typed buffers, and a procedure that posts a broker id and a contracting-party identifier to a
 * web service and returns the parsed item list with its distinct currency codes. The procedure's
 * execute stores the inputs and creates both output collections, then initialize allocates the
 * working objects, and only then does executePrivate run. That order matters because
 * executePrivate writes into the objects that initialize creates. executePrivate reads the service
 * settings, configures the HTTP client, obtains a token, sends the JSON body, parses the reply,
 * builds the currency list, logs, and calls cleanup.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
   /// <summary>
   /// The three public methods are keyed by cursor index, and index 0 and index 1 match the order
   /// of the entries in def.
   /// </summary>
   public class prcobtenerpolizas__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so it is built once on first use and shared by every instance of the helper.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         // Must run first so that def is populated before it is indexed below.
         cursorDefinitions();
         Cursor[] cursors = new Cursor[2];
         cursors[0] = new ForEachCursor(def[0]);
         cursors[1] = new ForEachCursor(def[1]);
         return cursors ;
      }

      private void cursorDefinitions( )
      {
         // The null check makes the definitions lazy: later calls reuse the array that already
         // exists.
         if ( def == null )
         {
            Object[] prmP00292;
            // P00292 has one parameter, declared as Decimal(10,0); setParameters binds it from a
            // long.
            prmP00292 = new Object[] {
            new Object[] {"@AV11CorredorId",SqlDbType.Decimal,10,0}
            };
            Object[] prmP00293;
            prmP00293 = new Object[] {
            };
            // P00292 returns only the newest PCPoliza row for the broker, by PConsultaFechaHora
            // descending; P00293 returns every PCParametro row whose type and attribute both equal
            // 'VigenciaData', ordered by PCParametroID.
            def = new CursorDef[] {
                new CursorDef("P00292", "SELECT TOP 1 [PCorredorId], [PConsultaFechaHora], [PCPolizaId] FROM [PCPoliza] WHERE [PCorredorId] = @AV11CorredorId ORDER BY [PConsultaFechaHora] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00292,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00293", "SELECT [PCParametroAtributo], [PCParametroTipo], [PCParametroValor], [PCParametroID] FROM [PCParametro] WHERE ([PCParametroTipo] = 'VigenciaData') AND ([PCParametroAtributo] = 'VigenciaData') ORDER BY [PCParametroID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00293,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Each buf slot is a one-element array that the caller reads after the call. Each column
      /// value is followed by its wasNull flag, except the last column of each cursor, which has
      /// none; for example, in case 0 buf[1] is true when PCorredorId is null.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  return;
               // The columns keep the SELECT order: attribute, type and value are text, and the ID
               // goes into buf[6].
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((string[]) buf[4])[0] = rslt.getLongVarchar(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((long[]) buf[6])[0] = rslt.getLong(4);
                  return;
         }
      }

      /// <summary>
      /// Only cursor 0 takes a parameter; cursor 1 matches no case and binds nothing.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // parms[0] must hold a boxed long, or the cast throws.
                  stmt.SetParameter(1, (long)parms[0]);
                  return;
         }
      }

   }

}

namespace GeneXus.Programs {
   public class prcobtenercantidadpolizasndcontratante : GXProcedure
   {
      /// <summary>
      /// Creates its own context and marks the instance as main, so cleanup also closes that
      /// context's connections.
      /// </summary>
      public prcobtenercantidadpolizasndcontratante( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Shares the caller's context, and IsMain is false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public prcobtenercantidadpolizasndcontratante( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( long aP0_CorredorId ,
                           string aP1_ContratanteCodIdentificador ,
                           out GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> aP2_SdtPolizaItemsHistoricosNoDocumentados ,
                           out GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> aP3_SDTMonedas )
      {
         // The inputs are stored in fields because executePrivate takes no arguments.
         this.AV16CorredorId = aP0_CorredorId;
         this.AV22ContratanteCodIdentificador = aP1_ContratanteCodIdentificador;
         this.AV24SdtPolizaItemsHistoricosNoDocumentados = new GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem>( context, "SdtPolizaItemsHistoricosNoDocumentadosItem", "PortalCorredores");
         this.AV27SDTMonedas = new GXBaseCollection<SdtSDTMonedas_SDTMonedasItem>( context, "SDTMonedasItem", "PortalCorredores");
         initialize();
         executePrivate();
         // The outputs are read after executePrivate has run, and AV24 by then holds the parsed
         // collection, not the empty one created above.
         aP2_SdtPolizaItemsHistoricosNoDocumentados=this.AV24SdtPolizaItemsHistoricosNoDocumentados;
         aP3_SDTMonedas=this.AV27SDTMonedas;
      }

      /// <summary>
      /// Returns the currency list directly and passes the aP3_SDTMonedas field as the discarded
      /// out argument.
      /// </summary>
      public GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> executeUdp( long aP0_CorredorId ,
                                                                        string aP1_ContratanteCodIdentificador ,
                                                                        out GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> aP2_SdtPolizaItemsHistoricosNoDocumentados )
      {
         execute(aP0_CorredorId, aP1_ContratanteCodIdentificador, out aP2_SdtPolizaItemsHistoricosNoDocumentados, out aP3_SDTMonedas);
         return AV27SDTMonedas ;
      }

      public void executeSubmit( long aP0_CorredorId ,
                                 string aP1_ContratanteCodIdentificador ,
                                 out GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> aP2_SdtPolizaItemsHistoricosNoDocumentados ,
                                 out GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> aP3_SDTMonedas )
      {
         // The executor is built with the parameterless constructor, so it has its own context,
         // whose submit settings are copied from this one.
         prcobtenercantidadpolizasndcontratante executor = new prcobtenercantidadpolizasndcontratante();
         executor.AV16CorredorId = aP0_CorredorId;
         executor.AV22ContratanteCodIdentificador = aP1_ContratanteCodIdentificador;
         executor.AV24SdtPolizaItemsHistoricosNoDocumentados = new GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem>( context, "SdtPolizaItemsHistoricosNoDocumentadosItem", "PortalCorredores");
         executor.AV27SDTMonedas = new GXBaseCollection<SdtSDTMonedas_SDTMonedasItem>( context, "SDTMonedasItem", "PortalCorredores");
         executor.context.SetSubmitInitialConfig(context);
         executor.initialize();
         // Queues the executor on the thread pool and returns at once, without waiting for the
         // queued work to finish.
         System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture( new System.Threading.WaitCallback(executePrivateCatch) ), executor);
         aP2_SdtPolizaItemsHistoricosNoDocumentados=this.AV24SdtPolizaItemsHistoricosNoDocumentados;
         aP3_SDTMonedas=this.AV27SDTMonedas;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prcobtenercantidadpolizasndcontratante)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Writes the exception to the event log under that literal label and then rethrows it,
            // keeping the original stack trace.
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Fills AV13 with the host, port, timeout, base URL, security flag, credentials and path
         // for the named service entry.
         new prcobtenerinfowswf(context ).execute(  "ws_polizas_nd_contratante", out  AV13SDTInfoWS) ;
         AV10httpclient.Host = AV13SDTInfoWS.gxTpr_Host;
         AV10httpclient.Port = AV13SDTInfoWS.gxTpr_Port;
         AV10httpclient.Timeout = AV13SDTInfoWS.gxTpr_Timeout;
         AV10httpclient.BaseURL = AV13SDTInfoWS.gxTpr_Baseurl;
         AV10httpclient.Secure = AV13SDTInfoWS.gxTpr_Secure;
         // The token is requested with the username and password from the same service settings.
         new prcaccesstoken(context ).execute(  AV13SDTInfoWS.gxTpr_Username,  AV13SDTInfoWS.gxTpr_Password, out  AV8AccessTokenSDT) ;
         new logtxt(context ).execute(  AV31Pgmname,  "access_token: ***") ;
         // For example, broker 42 with identifier "A-1" gives {"CorredorId": 42 ,
         // "ContratanteCodIdentificador" : "A-1" , "token" : "<token>"}. LTrimStr drops the
         // leading padding, and JsonValue decides whether the identifier is quoted.
         AV15body = StringUtil.Format( "{\"CorredorId\": %1 , \"ContratanteCodIdentificador\" : %2 , \"token\" : \"%3\"}", StringUtil.LTrimStr( AV16CorredorId, 10, 0), JsonValue( AV22ContratanteCodIdentificador), AV8AccessTokenSDT.gxTpr_Access_token, "", "", "", "", "", "");
         // Logs the same body with "***" in place of the token.
         new logtxt(context ).execute(  AV31Pgmname,  "&body: "+StringUtil.Format( "{\"CorredorId\": %1 , \"ContratanteCodIdentificador\" : %2 , \"token\" : \"%3\"}", StringUtil.LTrimStr( AV16CorredorId, 10, 0), JsonValue( AV22ContratanteCodIdentificador), "***", "", "", "", "", "", "")) ;
         AV10httpclient.AddHeader("Content-Type", "application/json");
         AV10httpclient.AddString(AV15body);
         // The request goes to the path in gxTpr_Ws, resolved against the BaseURL set above.
         AV10httpclient.Execute("POST",AV13SDTInfoWS.gxTpr_Ws);
         AV23SdtOutPolizaItemsHistoricosNoDocumentados.FromJSonString(AV10httpclient.ToString(), null);
         new logtxt(context ).execute(  AV31Pgmname,  "&SDTOutContranteCorredor: "+AV23SdtOutPolizaItemsHistoricosNoDocumentados.ToJSonString( false, true)) ;
         // Replaces the collection created in execute with the list from the parsed reply.
         AV24SdtPolizaItemsHistoricosNoDocumentados = AV23SdtOutPolizaItemsHistoricosNoDocumentados.gxTpr_Sdtpolizaitemshistoricosnodocumentados;
         new logtxt(context ).execute(  AV31Pgmname,  "&&SdtPolizaItemsHistoricosNoDocumentados: "+AV24SdtPolizaItemsHistoricosNoDocumentados.ToJSonString( false)) ;
         // Both lists are cleared so that repeated runs on the same instance start empty; AV26
         // holds the plain codes used for lookups, parallel to AV27.
         AV27SDTMonedas.Clear();
         AV26Monedas.Clear();
         AV32itemIndex = 1;
         // Items are read with 1-based indexes, from 1 up to Count.
         while ( AV32itemIndex <= AV24SdtPolizaItemsHistoricosNoDocumentados.Count )
         {
            AV25item = AV24SdtPolizaItemsHistoricosNoDocumentados.Item(AV32itemIndex);
            // An IndexOf result of 0 counts as not found, in line with the 1-based indexing. For
            // example, the codes A, B, A give two entries, A and B, in the order they first
            // appear.
            if ( AV26Monedas.IndexOf(AV25item.gxTpr_Monedacodigo) == 0 )
            {
               AV28itemSDTMonedas = new SdtSDTMonedas_SDTMonedasItem(context);
               AV28itemSDTMonedas.gxTpr_Moneda = AV25item.gxTpr_Monedacodigo;
               AV27SDTMonedas.Add(AV28itemSDTMonedas, 0);
               AV26Monedas.Add(AV25item.gxTpr_Monedacodigo, 0);
            }
            AV32itemIndex = AV32itemIndex+1;
         }
         // When the reply has no items, the list gets one entry with the literal "S/M" instead of
         // being left empty.
         if ( AV27SDTMonedas.Count == 0 )
         {
            AV28itemSDTMonedas = new SdtSDTMonedas_SDTMonedasItem(context);
            AV28itemSDTMonedas.gxTpr_Moneda = "S/M";
            AV27SDTMonedas.Add(AV28itemSDTMonedas, 0);
         }
         new logtxt(context ).execute(  AV31Pgmname,  "&httpclient: "+AV10httpclient.ToString()) ;
         new logtxt(context ).execute(  AV31Pgmname,  AV10httpclient.ErrDescription) ;
         cleanup();
      }

      /// <summary>
      /// Renders a value as a JSON token. Text that is a JSON number (digits, an optional leading
      /// '-' and one '.', no leading zero) is returned bare. Anything else, including null, blank,
      /// "007", "-" or "1.2.3", becomes a quoted string.
      /// </summary>
      private static string JsonValue( string value )
      {
         // A null value is treated as empty, so null becomes the quoted empty string "".
         string text = (value == null) ? "" : value;
         string trimmed = text.Trim();
         // An empty or all-blank value can never count as numeric.
         bool numeric = trimmed.Length > 0;
         // This cheap character filter runs before the regular expression, so values with letters
         // or spaces never reach the regex.
         foreach ( char c in trimmed )
         {
            if ( !((c >= '0' && c <= '9') || c == '.' || c == '-') )
            {
               numeric = false;
               break;
            }
         }
         numeric = numeric && System.Text.RegularExpressions.Regex.IsMatch(trimmed, "^-?(0|[1-9][0-9]*)(\\.[0-9]+)?$");
         if ( numeric )
         {
            // Returns the untrimmed text, so " 42 " is written with its spaces, which JSON allows
            // around a number.
            return text;
         }
         System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
         // Only the double quote, the backslash and characters below a space are escaped, and all
         // other characters, non-ASCII included, are copied unchanged.
         foreach ( char c in text )
         {
            if ( c == '"' || c == '\\' )
            {
               sb.Append('\\').Append(c);
            }
            else if ( c < ' ' )
            {
               sb.Append("\\u").Append(((int)c).ToString("x4"));
            }
            else
            {
               sb.Append(c);
            }
         }
         return sb.Append('"').ToString();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes the connections.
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
         // Every working object is allocated here, which is why initialize must run before
         // executePrivate.
         AV13SDTInfoWS = new SdtSDTInfoWS(context);
         AV10httpclient = new GxHttpClient( context);
         AV8AccessTokenSDT = new SdtAccessTokenSDT(context);
         AV31Pgmname = "";
         AV15body = "";
         AV23SdtOutPolizaItemsHistoricosNoDocumentados = new SdtSdtOutPolizaItemsHistoricosNoDocumentados(context);
         AV26Monedas = new GxSimpleCollection<string>();
         AV25item = new SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem(context);
         AV28itemSDTMonedas = new SdtSDTMonedas_SDTMonedasItem(context);
         // This final value of AV31Pgmname is the name passed as the first argument of every
         // logtxt call.
         AV31Pgmname = "prcObtenerCantidadPolizasNDContratante";
         // The context error code is reset to 0 before the work starts.
         context.Gx_err = 0;
      }

      /// <summary>
      /// A 1-based counter over the returned items.
      /// </summary>
      private int AV32itemIndex ;
      private long AV16CorredorId ;
      private string AV31Pgmname ;
      private string AV22ContratanteCodIdentificador ;
      private string AV15body ;
      private GxHttpClient AV10httpclient ;
      private GxSimpleCollection<string> AV26Monedas ;
      /// <summary>
      /// These fields exist so that executeUdp has a place for the out argument it does not return.
      /// </summary>
      private GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> aP2_SdtPolizaItemsHistoricosNoDocumentados ;
      private GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> aP3_SDTMonedas ;
      private GXBaseCollection<SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem> AV24SdtPolizaItemsHistoricosNoDocumentados ;
      private GXBaseCollection<SdtSDTMonedas_SDTMonedasItem> AV27SDTMonedas ;
      private SdtAccessTokenSDT AV8AccessTokenSDT ;
      private SdtSDTInfoWS AV13SDTInfoWS ;
      private SdtSdtOutPolizaItemsHistoricosNoDocumentados AV23SdtOutPolizaItemsHistoricosNoDocumentados ;
      private SdtSdtPolizaItemsHistoricosNoDocumentados_SdtPolizaItemsHistoricosNoDocumentadosItem AV25item ;
      private SdtSDTMonedas_SDTMonedasItem AV28itemSDTMonedas ;
   }

}
