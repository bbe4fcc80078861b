/*
 * Orders strings naturally: each string is cut into alternating runs of digits and non-digits, and
 * runs at the same position are compared as numbers when both are digit runs and ordinally
 * otherwise. The first unequal pair decides. The instance Compare only forwards to the static
 * CompareStrings, and ParseDigits gives a digit run its numeric value.
 */
using System;
using System.Collections.Generic;

namespace Common.Comparers
{
    public sealed class NaturalStringComparer : IComparer<string>
    {
        public static int CompareStrings(String s1, String s2)
        {
            // A null sorts before any string, and two nulls are equal.
            if (s1 == null)
            {
                return s2 == null ? 0 : -1;
            }

            if (s2 == null)
            {
                return 1;
            }

            int len1 = s1.Length;
            int len2 = s2.Length;
            int n1 = 0;
            int n2 = 0;

            while (n1 < len1 && n2 < len2)
            {
                char c1 = s1[n1];
                char c2 = s2[n2];

                // Each buffer is sized to its whole string, so any run fits.
                char[] sa1 = new char[len1];
                char[] sa2 = new char[len2];

                int num1 = 0;
                int num2 = 0;

                // Copies characters while their digit-ness matches the run's first character,
                // stopping at the string's end; "file12b" yields the runs "file", "12" and "b".
                do
                {
                    sa1[num1++] = c1;
                    n1++;
                    if (n1 >= len1)
                    {
                        break;
                    }
                    c1 = s1[n1];
                } while (Char.IsDigit(c1) == Char.IsDigit(sa1[0]));

                do
                {
                    sa2[num2++] = c2;
                    n2++;
                    if (n2 >= len2)
                    {
                        break;
                    }
                    c2 = s2[n2];
                } while (Char.IsDigit(c2) == Char.IsDigit(sa2[0]));
                var str1 = new String(sa1, 0, num1);
                var str2 = new String(sa2, 0, num2);

                int result;

                // "a2" against "a10" gives equal runs "a", then 2 against 10, so "a2" comes first
                // where an ordinal compare would put it second.
                if (Char.IsDigit(sa1[0]) && Char.IsDigit(sa2[0]))
                {
                    // Char.IsDigit accepts any Unicode decimal digit, so each digit's numeric value
                    // is read directly.
                    double a1 = ParseDigits(str1);
                    double a2 = ParseDigits(str2);
                    result = a1.CompareTo(a2);
                }
                else
                {
                    result = string.Compare(str1, str2, StringComparison.Ordinal);
                }

                if (result != 0)
                {
                    return result;
                }
            }

            // When every compared run is equal, the shorter string comes first: "a1" sorts before
            // "a01", and "a" before "a1".
            return len1 - len2;
        }

        public int Compare(string x, string y)
        {
            return CompareStrings(x, y);
        }

        private static double ParseDigits(string s)
        {
            double value = 0;
            foreach (char c in s)
            {
                // Builds the number in base 10: "123" gives (1*10+2)*10+3 = 123.
                value = value * 10 + Char.GetNumericValue(c);
            }
            return value;
        }
    }
}
