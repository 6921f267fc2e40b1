// Stand-in for the GeneXus runtime: data-store providers and cursors. The generated SQL is SQL
// Server's; it runs on SQLite with SELECT TOP n and SCOPE_IDENTITY() rewritten.
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using GeneXus.Application;

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		// The stores are made on demand by GetDataStore, so there is nothing to load.
		public static void LoadDataStores( IGxContext context )
		{
		}
	}

	[Flags]
	public enum GxErrorMask
	{
		GX_NOMASK = 0,
		GX_MASKLOOPLOCK = 1
	}

	public static class GxCacheFrequency
	{
		public const int OFF = 0;
	}

	public class CursorDef
	{
		public readonly string Name;
		public readonly string Statement;
		public readonly Object[] Parameters;

		public CursorDef( string name, string statement, bool hasNested, GxErrorMask errorMask, bool forUpdate, IDataStoreHelper parent, Object[] parameters, int fetchSize, int cacheFrequency, bool hasBlob, bool forFirst )
		{
			Name = name;
			Statement = Regex.Replace(statement, @"^SELECT TOP (\d+) (.*)$", "SELECT $2 LIMIT $1", RegexOptions.Singleline).Replace("SCOPE_IDENTITY()", "last_insert_rowid()");
			Parameters = parameters;
		}
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
		void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
	}

	public class DataStoreHelperBase
	{
	}

	public interface IFieldGetter
	{
		long getLong( int index );
		string getVarchar( int index );
		string getLongVarchar( int index );
		DateTime getGXDateTime( int index );
		DateTime getGXDateTime( int index, bool hasMilliseconds );
		bool wasNull( int index );
	}

	public interface IFieldSetter
	{
		void SetParameter( int index, object value );
		void setNull( int index, SqlDbType type );
	}

	public interface ICursor
	{
		int Status { get; }
	}

	public abstract class Cursor : ICursor, IFieldSetter, IFieldGetter
	{
		protected readonly CursorDef def;
		protected SqliteCommand command;
		protected SqliteDataReader reader;

		protected Cursor( CursorDef def )
		{
			this.def = def;
		}

		public int Status { get; protected set; }

		internal void Execute( IGxContext context, IDataStoreHelper helper, int cursor, Object[] parms, Object[] buf )
		{
			command = context.CreateCommand(def.Statement);
			helper.setParameters(cursor, this, parms);
			try
			{
				Run(helper, cursor, buf);
			}
			catch ( SqliteException e )
			{
				if ( e.ErrorCode != SQLiteErrorCode.Constraint )
				{
					throw;
				}
				Status = 1;
			}
		}

		protected abstract void Run( IDataStoreHelper helper, int cursor, Object[] buf );

		internal void ReadNext( IDataStoreHelper helper, int cursor, Object[] buf )
		{
			if ( reader != null && reader.Read() )
			{
				helper.getResults(cursor, this, buf);
				Status = 0;
			}
			else
			{
				Status = 101;
			}
		}

		internal void Close( )
		{
			if ( reader != null )
			{
				reader.Close();
				reader = null;
			}
			command.Dispose();
		}

		// Parameters bind by position to the names of the cursor's parameter list.
		public void SetParameter( int index, object value )
		{
			if ( value is DateTime )
			{
				value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
			}
			command.Parameters.Add(new SqliteParameter((string)((Object[])def.Parameters[index - 1])[0], value));
		}

		public void setNull( int index, SqlDbType type )
		{
			SetParameter(index, DBNull.Value);
		}

		public long getLong( int index )
		{
			return wasNull(index) ? 0 : Convert.ToInt64(reader.GetValue(index - 1));
		}

		public string getVarchar( int index )
		{
			return wasNull(index) ? "" : Convert.ToString(reader.GetValue(index - 1), CultureInfo.InvariantCulture);
		}

		public string getLongVarchar( int index )
		{
			return getVarchar(index);
		}

		public DateTime getGXDateTime( int index )
		{
			if ( wasNull(index) )
			{
				return DateTime.MinValue;
			}
			object value = reader.GetValue(index - 1);
			return value is DateTime ? (DateTime)value : DateTime.Parse((string)value, CultureInfo.InvariantCulture);
		}

		public DateTime getGXDateTime( int index, bool hasMilliseconds )
		{
			return getGXDateTime(index);
		}

		public bool wasNull( int index )
		{
			return reader.IsDBNull(index - 1);
		}
	}

	// A query read one row at a time; an INSERT followed by a SELECT reads the SELECT's row.
	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef def ) : base(def)
		{
		}

		protected override void Run( IDataStoreHelper helper, int cursor, Object[] buf )
		{
			reader = command.ExecuteReader();
			ReadNext(helper, cursor, buf);
		}
	}

	// An INSERT, UPDATE or DELETE that reads nothing back.
	public class UpdateCursor : Cursor
	{
		public UpdateCursor( CursorDef def ) : base(def)
		{
		}

		protected override void Run( IDataStoreHelper helper, int cursor, Object[] buf )
		{
			command.ExecuteNonQuery();
			Status = 0;
		}
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor, params Object[] parms );
		void readNext( int cursor );
		int getStatus( int cursor );
		void close( int cursor );
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		readonly IGxContext context;
		readonly IDataStoreHelper helper;
		readonly ICursor[] cursors;
		readonly Object[][] buffers;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
		}

		Cursor At( int cursor )
		{
			return (Cursor)cursors[cursor];
		}

		Object[] Buffer( int cursor )
		{
			return cursor < buffers.Length ? buffers[cursor] : null;
		}

		public void execute( int cursor, params Object[] parms )
		{
			At(cursor).Execute(context, helper, cursor, parms, Buffer(cursor));
		}

		public void readNext( int cursor )
		{
			At(cursor).ReadNext(helper, cursor, Buffer(cursor));
		}

		public int getStatus( int cursor )
		{
			return cursors[cursor].Status;
		}

		public void close( int cursor )
		{
			At(cursor).Close();
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
}
