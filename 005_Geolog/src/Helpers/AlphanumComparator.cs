/*
 * Orders objects for a sorted view by a list of (property name, ascending) pairs. Compare reads
 * each named property from both objects and passes the pair to CompareSpec, stopping at the first
 * column that differs. CompareSpec puts nulls first and sends mismatched types to the Depth/double
 * rule. It then tries, in order, NaturalStringComparer for strings, IComparable and Color, and
 * throws TypeMismatchException for anything else.
 */
using Geolog.Helpers.Exceptions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Media;
using Common.Comparers;
using Sybedor.Probes;

namespace Geolog.Helpers
{
    internal sealed class AlphanumComparator : IComparer, IComparer<object>
    {
        /// <summary>
        /// Sort columns in priority order. Key is the property name and Value is true for
        /// ascending, as ExtendedListCollectionView.Sort sets it. The list is held by reference.
        /// </summary>
        private readonly List<ExtendedKeyvaluePair<string, bool>> _sortCols;

        public List<ExtendedKeyvaluePair<string, bool>> SortCols
        {
            get { return _sortCols; }
        }

        public AlphanumComparator(List<ExtendedKeyvaluePair<string, bool>> sortCols)
        {
            _sortCols = sortCols;
        }


        public int Compare(object x, object y)
        {

            foreach (var col in _sortCols)
            {
                var propx = CommonHelpers.GetPropertyValue<object>(col.Key, x);
                var propy = CommonHelpers.GetPropertyValue<object>(col.Key, y);

                if (col.Value) //true as called in sort
                {
                    int z = CompareSpec(propx, propy);
                    if (z != 0) return z;
                }
                else          //false as called in sort 
                {
                    // Swapping the arguments reverses the order for a descending column, so nulls
                    // then come last.
                    int z = CompareSpec(propy, propx); //changed order
                    if (z != 0) return z;
                }
            }

            // Reached when every column ties or the column list is empty.
            return 0;
        }


        private static int CompareSpec(object x, object y)
        {
            // In ascending order a null comes before any value, and two nulls tie.
            if (x == null)
                return y == null ? 0 : -1;
            if (y == null)
                return 1;

            if (x.GetType() != y.GetType())
            {
                return CopmareDifferentTypeObjects(x, y);
            }

            if (x is string xStr)
            {
                return NaturalStringComparer.CompareStrings(xStr, y as string);
            }

            if (x is IComparable)
            {
                return ((IComparable)x).CompareTo(y);
            }

            if (x is Color)
            {
                return ColorUtils.Compare((Color)x, (Color)y);
            }

            throw new TypeMismatchException(
                $"Компаратор '{typeof(AlphanumComparator).Name}' не поддерживает сравнение объектов типа {x.GetType()}.");
        }


        private static int CopmareDifferentTypeObjects(object x, object y)
        {
            // A Depth is compared by its To value: a Depth with To 5.0 against the double 3.0
            // gives 1.
            if (x is Depth && y is double)
            {
                return ((Depth)x).To.CompareTo(y);
            }

            if (y is Depth && x is double)
            {
                return ((double)x).CompareTo(((Depth)y).To);
            }

            throw new TypeMismatchException(
                $"Компаратор '{typeof(AlphanumComparator).Name}' не поддерживает сравнение объектов типа {x.GetType()} и {y.GetType()}.");
        }

    }
}
