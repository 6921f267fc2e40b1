/*
 * Describes how to reach one web service: the WS path, Host, BaseUrl, Port, Timeout, a Secure
 * flag, Client_id, Username and Password. prcaccesstoken gets one from prcobtenerinfowswf for the
 * entry ws_access_token. It copies Host, Port, Timeout, BaseUrl and Secure onto its HTTP client,
 * posts to WS, and puts Client_id into the JSON body. That procedure uses the username and
 * password passed to it, not the Username and Password held here.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	[DataContract]
	public class SdtSDTInfoWS : GxUserType
	{
		public SdtSDTInfoWS( )
		{
		}

		public SdtSDTInfoWS( IGxContext context )
		{
			this.context = context;
		}

		[DataMember(Name="WS")]
		public string gxTpr_Ws
		{
			get {
				return gxTv_SdtSDTInfoWS_Ws ;
			}
			set {
				gxTv_SdtSDTInfoWS_Ws = value;
			}
		}

		[DataMember(Name="Host")]
		public string gxTpr_Host
		{
			get {
				return gxTv_SdtSDTInfoWS_Host ;
			}
			set {
				gxTv_SdtSDTInfoWS_Host = value;
			}
		}

		[DataMember(Name="BaseUrl")]
		public string gxTpr_Baseurl
		{
			get {
				return gxTv_SdtSDTInfoWS_Baseurl ;
			}
			set {
				gxTv_SdtSDTInfoWS_Baseurl = value;
			}
		}

		[DataMember(Name="Client_id")]
		public string gxTpr_Client_id
		{
			get {
				return gxTv_SdtSDTInfoWS_Client_id ;
			}
			set {
				gxTv_SdtSDTInfoWS_Client_id = value;
			}
		}

		[DataMember(Name="Username")]
		public string gxTpr_Username
		{
			get {
				return gxTv_SdtSDTInfoWS_Username ;
			}
			set {
				gxTv_SdtSDTInfoWS_Username = value;
			}
		}

		[DataMember(Name="Password")]
		public string gxTpr_Password
		{
			get {
				return gxTv_SdtSDTInfoWS_Password ;
			}
			set {
				gxTv_SdtSDTInfoWS_Password = value;
			}
		}

		/// <summary>
		/// Secure, Port and Timeout are shorts that start at 0 and are copied unchanged onto
		/// GxHttpClient by prcaccesstoken. No range or meaning of their values is checked here.
		/// </summary>
		[DataMember(Name="Secure")]
		public short gxTpr_Secure
		{
			get {
				return gxTv_SdtSDTInfoWS_Secure ;
			}
			set {
				gxTv_SdtSDTInfoWS_Secure = value;
			}
		}

		[DataMember(Name="Port")]
		public short gxTpr_Port
		{
			get {
				return gxTv_SdtSDTInfoWS_Port ;
			}
			set {
				gxTv_SdtSDTInfoWS_Port = value;
			}
		}

		[DataMember(Name="Timeout")]
		public short gxTpr_Timeout
		{
			get {
				return gxTv_SdtSDTInfoWS_Timeout ;
			}
			set {
				gxTv_SdtSDTInfoWS_Timeout = value;
			}
		}

		/// <summary>
		/// String fields start as empty strings, so a description that is never filled in gives
		/// empty host and path values rather than nulls.
		/// </summary>
		protected string gxTv_SdtSDTInfoWS_Ws = "" ;
		protected string gxTv_SdtSDTInfoWS_Host = "" ;
		protected string gxTv_SdtSDTInfoWS_Baseurl = "" ;
		protected string gxTv_SdtSDTInfoWS_Client_id = "" ;
		protected string gxTv_SdtSDTInfoWS_Username = "" ;
		protected string gxTv_SdtSDTInfoWS_Password = "" ;
		protected short gxTv_SdtSDTInfoWS_Secure ;
		protected short gxTv_SdtSDTInfoWS_Port ;
		protected short gxTv_SdtSDTInfoWS_Timeout ;
	}

}
