// Stand-in for the host application's framework: formats the creation time shown in note grids.
using System;
using System.Globalization;

namespace OblaVo.Bacchus.Common.Windows.Notes
{
    /// <summary>
    /// Formats a note's date/time as short date and time in the current culture; values that are not
    /// dates are shown as their text.
    /// </summary>
    public class NoteDateColumnFormatter : IFormatProvider, ICustomFormatter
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
                return value.ToString(string.IsNullOrEmpty(format) ? "g" : format, CultureInfo.CurrentCulture);
            }
            IFormattable formattable = arg as IFormattable;
            if (formattable != null)
            {
                return formattable.ToString(format, CultureInfo.CurrentCulture);
            }
            return arg == null ? string.Empty : arg.ToString();
        }
    }
}
