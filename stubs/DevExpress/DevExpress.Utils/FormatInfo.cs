// Stand-in for DevExpress Utils: FormatInfo, the display format of a column or editor.
using System;

namespace DevExpress.Utils
{
    /// <summary>A display format: a format type, a format string and an optional format provider.</summary>
    public class FormatInfo
    {
        private FormatType mFormatType = FormatType.None;
        private string mFormatString = string.Empty;
        private IFormatProvider mFormat;

        /// <summary>Raised when any part of the format changes.</summary>
        public event EventHandler Changed;

        public FormatType FormatType
        {
            get { return mFormatType; }
            set { mFormatType = value; OnChanged(); }
        }

        public string FormatString
        {
            get { return mFormatString; }
            set { mFormatString = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>The provider used for a Custom format (an ICustomFormatter is called with the value).</summary>
        public IFormatProvider Format
        {
            get { return mFormat; }
            set { mFormat = value; OnChanged(); }
        }

        /// <summary>True when nothing would change the value's plain text.</summary>
        public bool IsEmpty
        {
            get { return mFormatType == FormatType.None && mFormatString.Length == 0 && mFormat == null; }
        }

        /// <summary>Formats the value as this format says.</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            if (mFormat != null)
            {
                ICustomFormatter formatter = mFormat.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter ?? mFormat as ICustomFormatter;
                if (formatter != null)
                {
                    return formatter.Format(mFormatString, value, mFormat);
                }
            }
            if (mFormatType != FormatType.None && mFormatString.Length > 0)
            {
                IFormattable formattable = value as IFormattable;
                if (formattable != null)
                {
                    return formattable.ToString(mFormatString, mFormat);
                }
            }
            return Convert.ToString(value);
        }

        /// <summary>Copies another format.</summary>
        public void Assign(FormatInfo source)
        {
            mFormatType = source.mFormatType;
            mFormatString = source.mFormatString;
            mFormat = source.mFormat;
            OnChanged();
        }

        public override string ToString()
        {
            return mFormatString;
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}
