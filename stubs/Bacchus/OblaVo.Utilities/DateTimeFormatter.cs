// Stand-in for the host application's framework: shows dates with their time when they have one.
using System;
using System.Globalization;

namespace OblaVo.Utilities
{
    /// <summary>
    /// Formats DateTime values for grids: an empty text for DateTime.MinValue, the short date when the time
    /// is midnight, otherwise the short date and time. Other values use their own formatting.
    /// </summary>
    public class DateTimeFormatter : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is DateTime)
            {
                DateTime value = (DateTime)arg;
                if (value == DateTime.MinValue)
                {
                    return string.Empty;
                }
                return value.TimeOfDay == TimeSpan.Zero
                    ? value.ToString("d", CultureInfo.CurrentCulture)
                    : value.ToString("g", CultureInfo.CurrentCulture);
            }
            IFormattable formattable = arg as IFormattable;
            if (formattable != null)
            {
                return formattable.ToString(format, CultureInfo.CurrentCulture);
            }
            return arg != null ? arg.ToString() : string.Empty;
        }
    }
}
