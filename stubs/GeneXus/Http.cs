// Stand-in for the GeneXus runtime: an HTTP client over HttpWebRequest. A failed call sets
// ErrCode and ErrDescription; no exception leaves it.
using System;
using System.IO;
using System.Net;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Http.Client
{
	public class GxHttpClient
	{
		readonly StringBuilder body = new StringBuilder();
		readonly WebHeaderCollection headers = new WebHeaderCollection();
		string reply = "";

		public GxHttpClient( IGxContext context )
		{
			BaseURL = "";
			Host = "";
		}

		public string Host { get; set; }
		public int Port { get; set; }
		// Seconds; 0 keeps the default.
		public int Timeout { get; set; }
		public string BaseURL { get; set; }
		public int Secure { get; set; }
		public int ErrCode { get; private set; }
		public string ErrDescription { get; private set; }

		public void AddHeader( string name, string value )
		{
			headers[name] = value;
		}

		public void AddString( string text )
		{
			body.Append(text);
		}

		public void Execute( string method, string path )
		{
			ErrCode = 0;
			ErrDescription = "";
			reply = "";
			try
			{
				UriBuilder uri = new UriBuilder(Secure == 1 ? "https" : "http", Host, Port == 0 ? -1 : Port, BaseURL + path);
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri.Uri);
				request.Method = method;
				if ( Timeout > 0 )
				{
					request.Timeout = Timeout * 1000;
				}
				foreach ( string name in headers.AllKeys )
				{
					if ( string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase) )
					{
						request.ContentType = headers[name];
					}
					else
					{
						request.Headers[name] = headers[name];
					}
				}
				if ( body.Length > 0 )
				{
					byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
					using ( Stream stream = request.GetRequestStream() )
					{
						stream.Write(bytes, 0, bytes.Length);
					}
				}
				using ( WebResponse response = request.GetResponse() )
				{
					reply = Read(response);
				}
			}
			catch ( WebException e )
			{
				HttpWebResponse response = e.Response as HttpWebResponse;
				ErrCode = response != null ? (int)response.StatusCode : 1;
				ErrDescription = e.Message;
				if ( response != null )
				{
					reply = Read(response);
					response.Close();
				}
			}
			catch ( Exception e )
			{
				ErrCode = 1;
				ErrDescription = e.Message;
			}
		}

		static string Read( WebResponse response )
		{
			using ( StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8) )
			{
				return reader.ReadToEnd();
			}
		}

		// The body of the last reply.
		public override string ToString( )
		{
			return reply;
		}
	}
}
