// Stand-in for DevExpress XtraEditors.Mask: the input mask settings of a text editor.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>The kind of input mask.</summary>
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    /// <summary>The input mask of a text editor: which text the editor accepts.</summary>
    public class MaskProperties
    {
        private MaskType mMaskType = MaskType.None;
        private string mEditMask = string.Empty;

        /// <summary>Raised when the mask changes.</summary>
        public event EventHandler Changed;

        public MaskType MaskType { get { return mMaskType; } set { mMaskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string EditMask { get { return mEditMask; } set { mEditMask = value ?? string.Empty; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }

        /// <summary>True when a typed character may go into the text under this mask.</summary>
        public bool IsCharAllowed(char c)
        {
            if (char.IsControl(c))
            {
                return true;
            }
            if (mMaskType == MaskType.Numeric)
            {
                NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
                bool integral = mEditMask.Length > 0 && (mEditMask == "d" || mEditMask.StartsWith("n0") || mEditMask.StartsWith("N0") || mEditMask.StartsWith("d") || mEditMask.StartsWith("D"));
                return char.IsDigit(c) || nfi.NegativeSign.IndexOf(c) >= 0 || (!integral && nfi.NumberDecimalSeparator.IndexOf(c) >= 0) || nfi.NumberGroupSeparator.IndexOf(c) >= 0;
            }
            return true;
        }

        /// <summary>True when the whole text satisfies the mask (an empty text always does when blanks are ignored).</summary>
        public bool IsMatch(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return IgnoreMaskBlank;
            }
            switch (mMaskType)
            {
                case MaskType.Numeric:
                    decimal d;
                    return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret:
                    DateTime dt;
                    return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt);
                case MaskType.RegEx:
                case MaskType.Regular:
                    if (mEditMask.Length == 0) return true;
                    try
                    {
                        return Regex.IsMatch(text, "^(?:" + mEditMask + ")$");
                    }
                    catch (ArgumentException)
                    {
                        return true;
                    }
                default:
                    return true;
            }
        }
    }

    /// <summary>Auto-complete mode of a RegEx mask.</summary>
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
}
