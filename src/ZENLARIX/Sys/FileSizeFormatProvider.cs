using System;
using System.Globalization;

namespace ZENLARIX.Sys
{
	/// <summary>
	/// Formats a size in bytes: "{0}" and "{0:fs}" pick the unit that fits the size, "{0:B}",
	/// "{0:kB}", "{0:MB}" and "{0:GB}" give it in that unit. Other formats, and values that are
	/// not sizes, format as they would without this provider.
	/// </summary>
	public class FileSizeFormatProvider : IFormatProvider, ICustomFormatter
	{
		public static readonly FileSizeFormatProvider Provider = new FileSizeFormatProvider();

		private static readonly string[] _units = { "B", "kB", "MB", "GB" };

		public object GetFormat(Type formatType)
		{
			return formatType == typeof(ICustomFormatter) ? this : null;
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			bool isSize = arg is long || arg is int || arg is ulong || arg is uint;
			int unit = Array.IndexOf(_units, format);

			if (isSize && (string.IsNullOrEmpty(format) || format == "fs" || unit >= 0))
			{
				double size = Convert.ToDouble(arg);

				// Auto: the largest unit that keeps the number at 1 or more.
				if (unit < 0)
					for (unit = 0; unit < _units.Length - 1 && Math.Abs(size) >= Math.Pow(1024, unit + 1); unit++) ;

				return (size / Math.Pow(1024, unit)).ToString(unit == 0 ? "#,##0" : "#,##0.##", CultureInfo.CurrentCulture) + " " + _units[unit];
			}

			IFormattable formattable = arg as IFormattable;
			if (formattable != null)
				return formattable.ToString(format, CultureInfo.CurrentCulture);

			return arg == null ? string.Empty : arg.ToString();
		}
	}
}
