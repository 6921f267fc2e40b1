// Stand-in for the GeneXus runtime: the text, number and time utilities that the programs call,
// the event log and the base of the REST services.
using System;
using System.Globalization;
using System.Net;
using System.ServiceModel.Web;
using System.Text.RegularExpressions;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		// Right-aligned in length characters with that many decimals; asterisks when it does not fit.
		public static string Str( decimal value, int length, int decimals )
		{
			string text = value.ToString("F" + decimals, CultureInfo.InvariantCulture);
			return text.Length > length ? new string('*', length) : text.PadLeft(length);
		}

		public static string LTrimStr( decimal value, int length, int decimals )
		{
			return Str(value, length, decimals).TrimStart();
		}

		public static int StrCmp( string a, string b )
		{
			return string.CompareOrdinal(a ?? "", b ?? "");
		}

		public static string Trim( string text )
		{
			return (text ?? "").Trim();
		}

		// %1 to %9 stand for the arguments that follow the format.
		public static string Format( string format, params string[] args )
		{
			return Regex.Replace(format, "%([1-9])", m => args[m.Groups[1].Value[0] - '1']);
		}

		public static string StringReplace( string text, string from, string to )
		{
			return (text ?? "").Replace(from, to);
		}
	}

	public static class NumberUtil
	{
		// The number that the text starts with, 0 when it starts with none.
		public static decimal Val( string text, string point )
		{
			Match number = Regex.Match(text ?? "", @"^\s*[-+]?(\d+(\.\d*)?|\.\d+)");
			return number.Success ? decimal.Parse(number.Value, NumberStyles.Float, CultureInfo.InvariantCulture) : 0;
		}
	}

	public static class DateTimeUtil
	{
		public static DateTime Now( IGxContext context )
		{
			DateTime now = DateTime.Now;
			return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
		}

		public static DateTime NowMS( IGxContext context )
		{
			DateTime now = DateTime.Now;
			return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerMillisecond));
		}

		public static DateTime Today( IGxContext context )
		{
			return DateTime.Today;
		}

		// Seconds from b to a, with the millisecond fraction.
		public static decimal TDiffMs( DateTime a, DateTime b )
		{
			return ((a.Ticks - b.Ticks) / TimeSpan.TicksPerMillisecond) / 1000m;
		}
	}

	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	// Each request gets a service instance and so a context of its own.
	public class GxRestService
	{
		protected IGxContext context = new GxContext();

		protected bool RunAsMain
		{
			get { return true; }
		}

		protected bool ProcessHeaders( string name )
		{
			return true;
		}

		protected void WebException( Exception e )
		{
			GXUtil.SaveToEventLog(GetType().Name, e);
			WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
		}

		protected void Cleanup( )
		{
			context.CloseConnections();
		}
	}
}
