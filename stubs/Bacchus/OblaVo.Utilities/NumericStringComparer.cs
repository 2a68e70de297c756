// Stand-in for the host application's framework: compares strings with embedded numbers in natural order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace OblaVo.Utilities
{
    /// <summary>
    /// Compares strings so that runs of digits compare by value ("OCC-2" before "OCC-10"); other text
    /// compares case-insensitively. Null sorts first.
    /// </summary>
    public class NumericStringComparer : IComparer<string>, IComparer
    {
        public static int Compare(string x, string y)
        {
            if (ReferenceEquals(x, y))
            {
                return 0;
            }
            if (x == null)
            {
                return -1;
            }
            if (y == null)
            {
                return 1;
            }
            int i = 0;
            int j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int startX = i;
                    int startY = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;
                    string numberX = x.Substring(startX, i - startX).TrimStart('0');
                    string numberY = y.Substring(startY, j - startY).TrimStart('0');
                    if (numberX.Length != numberY.Length)
                    {
                        return numberX.Length < numberY.Length ? -1 : 1;
                    }
                    int digits = string.CompareOrdinal(numberX, numberY);
                    if (digits != 0)
                    {
                        return digits < 0 ? -1 : 1;
                    }
                }
                else
                {
                    int chars = char.ToUpperInvariant(x[i]).CompareTo(char.ToUpperInvariant(y[j]));
                    if (chars != 0)
                    {
                        return chars < 0 ? -1 : 1;
                    }
                    i++;
                    j++;
                }
            }
            int rest = (x.Length - i).CompareTo(y.Length - j);
            return rest != 0 ? rest : string.CompareOrdinal(x, y) < 0 ? -1 : string.CompareOrdinal(x, y) > 0 ? 1 : 0;
        }

        int IComparer<string>.Compare(string x, string y)
        {
            return Compare(x, y);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x as string ?? (x != null ? x.ToString() : null), y as string ?? (y != null ? y.ToString() : null));
        }
    }
}
