/*
 * Formats values by looking them up as customised labels, acting as its own format provider.
 */
using System;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.CommonInterfaces;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class CustomisableFieldFormatter : ICustomisableFieldFormatter
    {
        public object GetFormat(Type type)
        {
            // Returns this same instance whatever type is requested.
            return this;
        }

        object IFormatProvider.GetFormat(Type formatType)
        {
            return GetFormat(formatType);
        }


        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // A null argument yields an empty string. Otherwise the argument is cast to string for
            // the label lookup, and the format string is not used.
            if(arg != null)
            {
                return ClientCustomisationCache.Instance.GetLabel((string)arg);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
