using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
	// The test database: made anew from src/schema.sql and stubs/seed.sql, with the web services'
	// port set to the one the test serves them on.
	public static class Db
	{
		static readonly Lazy<int> standIn = new Lazy<int>(() =>
		{
			WsStandIn.Program.Start(18081, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
			return 18081;
		});

		// The port of the insurer's web-service stand-in, started once for the run.
		public static int StandIn
		{
			get { return standIn.Value; }
		}

		public static void Fresh( int port )
		{
			foreach ( string file in Directory.GetFiles(".", "test.db*") )
			{
				File.Delete(file);
			}
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			Exec(File.ReadAllText(Path.Combine(folder, "schema.sql")) + File.ReadAllText(Path.Combine(folder, "seed.sql")));
			Exec("UPDATE [PCParametro] SET [PCParametroValor] = @p0 WHERE [PCParametroTipo] = 'WF' AND [PCParametroAtributo] = 'port'", port.ToString());
		}

		public static void Exec( string sql, params object[] values )
		{
			using ( SqliteConnection connection = Open() )
			{
				Command(connection, sql, values).ExecuteNonQuery();
			}
		}

		public static List<object[]> Rows( string sql, params object[] values )
		{
			List<object[]> rows = new List<object[]>();
			using ( SqliteConnection connection = Open() )
			using ( SqliteDataReader reader = Command(connection, sql, values).ExecuteReader() )
			{
				while ( reader.Read() )
				{
					object[] row = new object[reader.FieldCount];
					reader.GetValues(row);
					rows.Add(row);
				}
			}
			return rows;
		}

		// Waits, for twenty seconds at most, until the query gives count rows.
		public static List<object[]> WaitFor( int count, string sql, params object[] values )
		{
			List<object[]> rows = Rows(sql, values);
			for ( int i = 0 ; i < 200 && rows.Count < count ; i++ )
			{
				Thread.Sleep(100);
				rows = Rows(sql, values);
			}
			return rows;
		}

		// The local time that many seconds ago, as the program stores it.
		public static string Ago( int seconds )
		{
			return DateTime.Now.AddSeconds(-seconds).ToString("yyyy-MM-dd HH:mm:ss.fff");
		}

		static SqliteConnection Open( )
		{
			SqliteConnection connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString);
			connection.Open();
			return connection;
		}

		static SqliteCommand Command( SqliteConnection connection, string sql, object[] values )
		{
			SqliteCommand command = new SqliteCommand(sql, connection);
			for ( int i = 0 ; i < values.Length ; i++ )
			{
				command.Parameters.Add(new SqliteParameter("@p" + i, values[i]));
			}
			return command;
		}
	}

	// A web service on localhost that records each request as "service body" and answers the
	// reply set for that service (the last segment of the path), or HTTP 500 with no body. Making
	// one makes the test database anew, pointed at it.
	public class Recorder : IDisposable
	{
		public const int Port = 18082;
		public readonly Dictionary<string, string> Replies = new Dictionary<string, string>();
		public readonly List<string> Requests = new List<string>();
		readonly HttpListener listener = new HttpListener();

		public Recorder( )
		{
			listener.Prefixes.Add("http://localhost:" + Port + "/");
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
			Db.Fresh(Port);
		}

		void Serve( )
		{
			while ( true )
			{
				HttpListenerContext call;
				try
				{
					call = listener.GetContext();
				}
				catch ( Exception )
				{
					return;
				}
				string service = call.Request.Url.Segments.Last();
				string reply;
				lock ( Requests )
				{
					Requests.Add(service + " " + new StreamReader(call.Request.InputStream).ReadToEnd());
				}
				call.Response.StatusCode = Replies.TryGetValue(service, out reply) ? 200 : 500;
				byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
				call.Response.OutputStream.Write(bytes, 0, bytes.Length);
				call.Response.Close();
			}
		}

		public void Dispose( )
		{
			listener.Close();
		}
	}
}
