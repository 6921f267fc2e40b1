// Stand-in for the GeneXus runtime: the context, its session, its data stores and its connection.
// Every data store runs on the SQLite connection string named Default in the config file. The
// connection opens on first use; queries read what is committed, and the first statement that
// writes opens a transaction, which waits for any other writer's to end.
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Globalization;
using Mono.Data.Sqlite;
using GeneXus.Data;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		int Gx_err { get; set; }
		LocalUtil localUtil { get; }
		IGxDataStore GetDataStore( string name );
		IGxSession GetSession( );
		void SetDefaultTheme( string theme );
		void SetSubmitInitialConfig( IGxContext context );
		void CloseConnections( );
		void CommitDataStores( string name, object provider );
		string GetMessage( string id, string language );
		SqliteCommand CreateCommand( string sql );
	}

	public class GxContext : IGxContext
	{
		static readonly IGxSession session = new GxSession();
		SqliteConnection connection;
		SqliteTransaction transaction;
		readonly LocalUtil local = new LocalUtil();

		public int Gx_err { get; set; }

		public LocalUtil localUtil
		{
			get { return local; }
		}

		public IGxDataStore GetDataStore( string name )
		{
			return new GxDataStore();
		}

		public IGxSession GetSession( )
		{
			return session;
		}

		public void SetDefaultTheme( string theme )
		{
		}

		// A submitted copy runs on its own context and connection; nothing else is carried over.
		public void SetSubmitInitialConfig( IGxContext context )
		{
		}

		public SqliteCommand CreateCommand( string sql )
		{
			if ( connection == null )
			{
				connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString);
				connection.Open();
			}
			if ( transaction == null && !sql.StartsWith("SELECT") )
			{
				transaction = connection.BeginTransaction();
			}
			return new SqliteCommand(sql, connection, transaction);
		}

		public void CommitDataStores( string name, object provider )
		{
			if ( transaction != null )
			{
				transaction.Commit();
				transaction = null;
			}
		}

		public void CloseConnections( )
		{
			if ( transaction != null )
			{
				transaction.Rollback();
				transaction = null;
			}
			if ( connection != null )
			{
				connection.Close();
				connection = null;
			}
		}

		public string GetMessage( string id, string language )
		{
			return id;
		}
	}

	public interface IGxSession
	{
		string Get( string key );
		void Set( string key, string value );
	}

	public class GxSession : IGxSession
	{
		readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

		public string Get( string key )
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public void Set( string key, string value )
		{
			values[key] = value;
		}
	}

	public class LocalUtil
	{
		// Pictures such as ZZZZZ9.999: as many decimals as follow the point, right-aligned.
		public string Format( decimal value, string picture )
		{
			int point = picture.IndexOf('.');
			int decimals = point < 0 ? 0 : picture.Length - point - 1;
			return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(picture.Length);
		}

		// The picture 99/99/9999 99:99:99.999: month, day, year, time to the millisecond.
		public string Format( DateTime value, string picture )
		{
			return value.ToString("MM/dd/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture).Substring(0, picture.Length);
		}
	}
}

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		SmartCacheProvider SmartCacheProvider { get; }
	}

	public class GxDataStore : IGxDataStore
	{
		readonly SmartCacheProvider cache = new SmartCacheProvider();

		public SmartCacheProvider SmartCacheProvider
		{
			get { return cache; }
		}
	}

	// No query results are cached here, so there is nothing to refresh when a table changes.
	public class SmartCacheProvider
	{
		public void SetUpdated( string table )
		{
		}
	}
}
