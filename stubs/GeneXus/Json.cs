// Stand-in for the GeneXus runtime: the base of the SDTs and their collections, written and read
// as JSON through DataContractJsonSerializer, dates as yyyy-MM-ddTHH:mm:ss.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public static class GxJson
	{
		static DataContractJsonSerializer Serializer( Type type )
		{
			return new DataContractJsonSerializer(type, new DataContractJsonSerializerSettings { DateTimeFormat = new DateTimeFormat("yyyy-MM-ddTHH:mm:ss") });
		}

		public static string Write( object value )
		{
			MemoryStream stream = new MemoryStream();
			Serializer(value.GetType()).WriteObject(stream, value);
			return Encoding.UTF8.GetString(stream.ToArray());
		}

		// Gives null when the text is not JSON of that type's shape.
		public static object Read( Type type, string json )
		{
			try
			{
				return Serializer(type).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json ?? "")));
			}
			catch ( Exception )
			{
				return null;
			}
		}
	}

	[DataContract]
	public class GxUserType
	{
		protected IGxContext context;

		public string ToJSonString( bool includeState )
		{
			return GxJson.Write(this);
		}

		public string ToJSonString( bool includeState, bool includeNonInitialized )
		{
			return GxJson.Write(this);
		}

		public bool FromJSonString( string json, object messages )
		{
			object read = GxJson.Read(GetType(), json);
			if ( read == null )
			{
				return false;
			}
			foreach ( PropertyInfo member in Members(GetType()) )
			{
				member.SetValue(this, member.GetValue(read));
			}
			return true;
		}

		static IEnumerable<PropertyInfo> Members( Type type )
		{
			foreach ( PropertyInfo member in type.GetProperties() )
			{
				if ( member.IsDefined(typeof(DataMemberAttribute), true) )
				{
					yield return member;
				}
			}
		}

		// The serializer builds objects without their constructors: a text member that the JSON
		// leaves out reads as "", as it does on a new object.
		[OnDeserialized]
		void EmptyTexts( StreamingContext streaming )
		{
			foreach ( PropertyInfo member in Members(GetType()) )
			{
				if ( member.PropertyType == typeof(string) && member.GetValue(this) == null )
				{
					member.SetValue(this, "");
				}
			}
		}
	}

	public class GXBaseCollection<T> : IEnumerable<T>
	{
		protected List<T> items = new List<T>();

		public GXBaseCollection( )
		{
		}

		public GXBaseCollection( IGxContext context, string type, string nameSpace )
		{
		}

		public int Count
		{
			get { return items.Count; }
		}

		// 1-based, as the generated code counts.
		public T Item( int index )
		{
			return items[index - 1];
		}

		// The serializer fills a collection through Add(item).
		public void Add( T item )
		{
			items.Add(item);
		}

		// Index 0 appends; any other inserts before that 1-based position.
		public void Add( T item, int index )
		{
			if ( index == 0 )
			{
				items.Add(item);
			}
			else
			{
				items.Insert(index - 1, item);
			}
		}

		public void Clear( )
		{
			items.Clear();
		}

		public string ToJSonString( bool includeState )
		{
			return GxJson.Write(this);
		}

		public bool FromJSonString( string json, object messages )
		{
			GXBaseCollection<T> read = (GXBaseCollection<T>)GxJson.Read(GetType(), json);
			if ( read == null )
			{
				return false;
			}
			items = read.items;
			return true;
		}

		public IEnumerator<T> GetEnumerator( )
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator( )
		{
			return items.GetEnumerator();
		}
	}

	public class GxSimpleCollection<T> : GXBaseCollection<T>
	{
		// 1-based; 0 when the value is absent.
		public int IndexOf( T value )
		{
			return items.IndexOf(value) + 1;
		}
	}
}
