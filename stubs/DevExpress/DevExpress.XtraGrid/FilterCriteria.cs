// Stand-in for DevExpress XtraGrid: evaluates the filter criteria strings a view's rows are filtered by ("[Field] <> 'x' AND ([Flag] = True)").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.XtraGrid
{
    /// <summary>A parsed criteria string; Evaluate tells whether a row passes (field values come from a callback).</summary>
    internal sealed class FilterCriteria
    {
        private readonly List<string> mTokens = new List<string>();
        private int mPos;
        private Func<string, object> mGetField;
        private readonly string mText;

        private FilterCriteria(string text)
        {
            mText = text;
            Tokenize(text);
        }

        /// <summary>Parses the criteria (null for an empty one).</summary>
        public static FilterCriteria Parse(string text)
        {
            return string.IsNullOrWhiteSpace(text) ? null : new FilterCriteria(text);
        }

        /// <summary>True when the row (its fields read through getField) passes the criteria.</summary>
        public bool Evaluate(Func<string, object> getField)
        {
            mGetField = getField;
            mPos = 0;
            try
            {
                object result = ParseOr();
                return result is bool && (bool)result;
            }
            catch (FormatException)
            {
                // A FormatException comes only from ParseOperand when an operand is expected but
                // the tokens have run out, and the row then passes; DevExpress's
                // CriteriaOperator.Parse throws on malformed criteria text instead.
                return true;
            }
        }

        private void Tokenize(string s)
        {
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '[')
                {
                    int end = s.IndexOf(']', i);
                    if (end < 0) end = s.Length - 1;
                    mTokens.Add(s.Substring(i, end - i + 1));
                    i = end + 1;
                }
                else if (c == '\'')
                {
                    StringBuilder sb = new StringBuilder("'");
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                        if (s[i] == '\'') { i++; break; }
                        sb.Append(s[i]); i++;
                    }
                    mTokens.Add(sb.ToString());
                }
                else if (c == '#')
                {
                    int end = s.IndexOf('#', i + 1);
                    if (end < 0) end = s.Length - 1;
                    mTokens.Add(s.Substring(i, end - i + 1));
                    i = end + 1;
                }
                else if (c == '(' || c == ')' || c == ',') { mTokens.Add(c.ToString()); i++; }
                else if (c == '<' || c == '>' || c == '=' || c == '!')
                {
                    if (i + 1 < s.Length && (s[i + 1] == '=' || (c == '<' && s[i + 1] == '>'))) { mTokens.Add(s.Substring(i, 2)); i += 2; }
                    else { mTokens.Add(c.ToString()); i++; }
                }
                else
                {
                    int start = i;
                    while (i < s.Length && !char.IsWhiteSpace(s[i]) && "()[]'<>=!,#".IndexOf(s[i]) < 0) i++;
                    mTokens.Add(s.Substring(start, i - start));
                }
            }
        }

        private string Peek() { return mPos < mTokens.Count ? mTokens[mPos] : null; }
        private string Next() { return mPos < mTokens.Count ? mTokens[mPos++] : null; }
        private bool PeekWord(string w) { string t = Peek(); return t != null && string.Equals(t, w, StringComparison.OrdinalIgnoreCase); }

        private object ParseOr()
        {
            object left = ParseAnd();
            while (PeekWord("OR") || Peek() == "||")
            {
                Next();
                object right = ParseAnd();
                left = IsTrue(left) || IsTrue(right);
            }
            return left;
        }

        private object ParseAnd()
        {
            object left = ParseNot();
            while (PeekWord("AND") || Peek() == "&&")
            {
                Next();
                object right = ParseNot();
                left = IsTrue(left) && IsTrue(right);
            }
            return left;
        }

        private object ParseNot()
        {
            if (PeekWord("NOT") || Peek() == "!")
            {
                Next();
                return !IsTrue(ParseNot());
            }
            return ParseComparison();
        }

        private object ParseComparison()
        {
            object left = ParseOperand();
            string op = Peek();
            if (op == null) return left;
            if (string.Equals(op, "Is", StringComparison.OrdinalIgnoreCase))
            {
                Next();
                bool negate = PeekWord("NOT");
                if (negate) Next();
                // The token after Is (or Is Not) is consumed without checking that it reads Null,
                // a check DevExpress's criteria parser makes.
                Next();
                bool isNull = left == null || left is DBNull;
                return negate ? !isNull : isNull;
            }
            if (string.Equals(op, "Like", StringComparison.OrdinalIgnoreCase))
            {
                Next();
                string pattern = Convert.ToString(ParseOperand());
                return LikeMatch(Convert.ToString(left), pattern);
            }
            if (op == "=" || op == "==" || op == "<>" || op == "!=" || op == "<" || op == ">" || op == "<=" || op == ">=")
            {
                Next();
                object right = ParseOperand();
                int? cmp = Compare(left, right);
                switch (op)
                {
                    case "=": case "==": return cmp == 0;
                    case "<>": case "!=": return cmp != 0;
                    case "<": return cmp.HasValue && cmp < 0;
                    case ">": return cmp.HasValue && cmp > 0;
                    case "<=": return cmp.HasValue && cmp <= 0;
                    default: return cmp.HasValue && cmp >= 0;
                }
            }
            // Here the stub reads only Is, Like and the plain comparison operators, while
            // DevExpress also evaluates In, Between and function calls. With any of these, parsing
            // stops at the first token it cannot use. The value read so far becomes the whole
            // result, which passes only if it is the boolean true, and nothing checks for leftover
            // tokens, so the rest of the criteria is ignored.
            return left;
        }

        private object ParseOperand()
        {
            string t = Next();
            if (t == null) throw new FormatException(mText);
            if (t == "(")
            {
                object v = ParseOr();
                if (Peek() == ")") Next();
                return v;
            }
            if (t.StartsWith("[")) return mGetField(t.Substring(1, Math.Max(0, t.Length - 2)));
            if (t.StartsWith("'")) return t.Substring(1);
            if (t.StartsWith("#"))
            {
                DateTime d;
                return DateTime.TryParse(t.Trim('#'), CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? (object)d : null;
            }
            if (string.Equals(t, "True", StringComparison.OrdinalIgnoreCase)) return true;
            if (string.Equals(t, "False", StringComparison.OrdinalIgnoreCase)) return false;
            if (string.Equals(t, "null", StringComparison.OrdinalIgnoreCase)) return null;
            decimal n;
            if (decimal.TryParse(t.TrimEnd('m', 'M', 'd', 'D', 'f', 'F', 'L', 'l'), NumberStyles.Number, CultureInfo.InvariantCulture, out n)) return n;
            return mGetField(t);
        }

        private static bool IsTrue(object v) { return v is bool && (bool)v; }

        /// <summary>Compares two values (null when they cannot be ordered; 0 when equal).</summary>
        private static int? Compare(object a, object b)
        {
            bool an = a == null || a is DBNull;
            bool bn = b == null || b is DBNull;
            if (an || bn) return an && bn ? 0 : (int?)(an ? -1 : 1);
            if (a is bool || b is bool)
            {
                bool x, y;
                if (TryBool(a, out x) && TryBool(b, out y)) return x == y ? 0 : (x ? 1 : -1);
                return 1;
            }
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a is DateTime && b is DateTime) return ((DateTime)a).CompareTo((DateTime)b);
            if (a is Enum || b is Enum)
            {
                if (IsNumber(a) || IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                return string.Compare(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
            }
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.CurrentCulture);
        }

        private static bool TryBool(object v, out bool result)
        {
            if (v is bool) { result = (bool)v; return true; }
            return bool.TryParse(Convert.ToString(v), out result);
        }

        private static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        private static bool LikeMatch(string text, string pattern)
        {
            string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(text ?? string.Empty, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }
}
