/*
 * Obtains an access token. execute stores the user and password and creates the result object,
 * then initialize builds a fresh service description, HTTP client and program name. executePrivate
 * then reads the ws_access_token entry, sends a JSON POST to its WS path and parses the reply into
 * the result, which execute hands back through its out parameter. Each call uses its own client
 * and body, and nothing is kept between calls.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Asks the token service named by ws_access_token for an access token with the client id of
	/// that entry and the user and password given. Neither the password nor the token is logged.
	/// </summary>
	public class prcaccesstoken : GXProcedure
	{
		public prcaccesstoken( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// aP2_AccessTokenSDT is always assigned, even when the request fails, because the object
		/// is created before the request is sent.
		/// </summary>
		public void execute( string aP0_Username ,
							 string aP1_Password ,
							 out SdtAccessTokenSDT aP2_AccessTokenSDT )
		{
			this.AV8Username = aP0_Username;
			this.AV9Password = aP1_Password;
			// Created here rather than in initialize, so that initialize cannot replace it after
			// execute has captured it.
			this.AV10AccessTokenSDT = new SdtAccessTokenSDT(context) ;
			// initialize must run before executePrivate because it creates the HTTP client and the
			// service description that executePrivate uses.
			initialize();
			executePrivate();
			aP2_AccessTokenSDT=this.AV10AccessTokenSDT;
		}

		void executePrivate( )
		{
			// Fills AV11SDTInfoWS with the host, port, timeout, base URL, secure flag, WS path and
			// client id used below.
			new prcobtenerinfowswf(context ).execute(  "ws_access_token", out  AV11SDTInfoWS) ;
			AV12httpclient.Host = AV11SDTInfoWS.gxTpr_Host;
			AV12httpclient.Port = AV11SDTInfoWS.gxTpr_Port;
			AV12httpclient.Timeout = AV11SDTInfoWS.gxTpr_Timeout;
			AV12httpclient.BaseURL = AV11SDTInfoWS.gxTpr_Baseurl;
			AV12httpclient.Secure = AV11SDTInfoWS.gxTpr_Secure;
			// JavaScriptStringEncode with true escapes each value and wraps it in double quotes,
			// so the %1 to %3 slots need no quotes of their own. For example, client id abc and
			// user a"b are written as "abc" and "a\"b". The trailing empty strings fill the unused
			// argument positions.
			AV13body = StringUtil.Format( "{\"client_id\": %1 , \"username\" : %2 , \"password\" : %3}", HttpUtility.JavaScriptStringEncode( AV11SDTInfoWS.gxTpr_Client_id, true), HttpUtility.JavaScriptStringEncode( AV8Username, true), HttpUtility.JavaScriptStringEncode( AV9Password, true), "", "", "", "", "", "");
			new logtxt(context ).execute(  AV14Pgmname,  "&username: "+AV8Username) ;
			AV12httpclient.AddHeader("Content-Type", "application/json");
			AV12httpclient.AddString(AV13body);
			// The request goes to the WS path, joined with the host, port and base URL set on the
			// client above.
			AV12httpclient.Execute("POST",AV11SDTInfoWS.gxTpr_Ws);
			// Only the response body is read here. The client's error description is written to
			// the log on the next line whether or not the call succeeded.
			AV10AccessTokenSDT.FromJSonString(AV12httpclient.ToString(), null);
			new logtxt(context ).execute(  AV14Pgmname,  AV12httpclient.ErrDescription) ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// The constructor sets IsMain to false, so connections stay open for the caller unless
			// the caller changes IsMain.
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
			AV11SDTInfoWS = new SdtSDTInfoWS(context);
			AV12httpclient = new GxHttpClient( context);
			AV13body = "";
			AV14Pgmname = "prcAccessToken";
			context.Gx_err = 0;
		}

		private string AV8Username ;
		private string AV9Password ;
		private string AV13body ;
		private string AV14Pgmname ;
		private GxHttpClient AV12httpclient ;
		private SdtAccessTokenSDT AV10AccessTokenSDT ;
		private SdtSDTInfoWS AV11SDTInfoWS ;
	}

}
