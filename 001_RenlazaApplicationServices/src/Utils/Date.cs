namespace Renlaza.Application.Services.Utils
{
	using System;
	using System.Globalization;
	using Renlaza.Common.Extensions;

	/// <summary>
	/// Date conversion helpers
	/// </summary>
	public static class Date
	{
		/// <summary>
		/// create DateToStr
		/// </summary>
		/// <param name="date">Parameter date</param>
		/// <returns>Return value</returns>
		public static string DateToStr(DateTime? date)
		{
			DateTime result;
			// The nullable is formatted with the current culture and parsed back with the same
			// culture; a null date gives an empty string, which fails to parse and leaves result
			// at DateTime.MinValue.
			if (DateTime.TryParse(date.ToString(), out result))
			{
				date = result;
			}
			else
			{
				date = null;
			}

			// The parsed value is formatted; a null or unparseable input yields null.
			return date.HasValue ? result.ToString("dd/MM/yyyy hh:mm:ss tt") : null;
		}

        /// <summary>
		/// Parses a date string using several known formats
		/// </summary>
		/// <param name="date">Parameter date</param>
		/// <returns>Return value</returns>
		public static DateTime? StrToDate(string date)
		{
			DateTime result;
			DateTime? resultnull = null;
			// Removes ". " so that culture markers such as "a. m." become "am"-style text before
			// the exact formats are tried.
			string newDate = date.Replace(". ", "");

			// A hyphen selects the dash-separated formats; all other input, including date-less
			// time strings, goes through the slash list.
			if (!newDate.Contains("-"))
			{
				// Order matters: the first matching format wins, and a string matching none leaves
				// the result null.
				if (DateTime.TryParseExact(newDate, "dd/MM/yyyy h:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "dd/MM/yyyy hh:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "dd/MM/yyyy h:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "hh:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "HH:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
			}
			else
			{
				if (DateTime.TryParseExact(newDate, "dd-MM-yyyy hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "dd-MM-yyyy h:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
				else if (DateTime.TryParseExact(newDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					resultnull = result;
				}
			}
			

			return resultnull;
		}

		/// <summary>
		/// toDateTimeISOString
		/// </summary>
		/// <param name="date">Parameter date</param>
		/// <returns>return a string</returns>
		public static string ToDateTimeISOString(DateTime date)
		{
			// Builds an ISO 8601 string without any offset, for example 2020-01-31T13:05:07.045;
			// the date's Kind is ignored.
			return string.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}.{6:000}", date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond);
		}

		/// <summary>
		/// DateToLong
		/// </summary>
		/// <param name="date">Parameter</param>
		/// <returns>Return a date as Unix time</returns>
		public static long? DateToLong(DateTime? date)
		{
			long? returnValues = null;
			if (date != null)
			{
				// Skips the default DateTime value regardless of the current culture.
				if (date.Value != default(DateTime))
				{
					// The ticks are reinterpreted as wall time at the tenant's offset for that
					// date, so daylight saving is applied; UtcDateTime then shifts by that offset
					// before conversion.
					DateTimeOffset currentTenantTime = new DateTimeOffset(((DateTime)date).Ticks, Common.Security.RenlazaIdentity.Current.TimeZone.GetUtcOffset(DateTime.SpecifyKind(date.Value, DateTimeKind.Unspecified)));
					returnValues = currentTenantTime.UtcDateTime.ToUnixOffset();
				}
			}

			return returnValues;
		}

		/// <summary>
		/// LongToDateTime
		/// </summary>
		/// <param name="date">Parameter</param>
		/// <returns>Return a date</returns>
		public static DateTime? LongToDateTime(long? date)
		{
			// The value is read back in the server's local kind, not the tenant's time zone used
			// by DateToLong.
			var returnValues = date.FromUnixOffset(DateTimeKind.Local);
			return returnValues;
		}
	}
}
