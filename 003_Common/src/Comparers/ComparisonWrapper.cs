/*
 * Adapts a Comparison<T> delegate to both the generic and the non-generic comparer interfaces, so
 * one delegate can drive sorting APIs of either kind; both Compare overloads call the same stored
 * delegate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Resources = Common.Properties.Resources;

namespace Common.Comparers
{
    /// <summary>Обертка для <see cref="Comparison{T}"/></summary>
    /// <typeparam name="T">Тип сравниваемых объектов</typeparam>
    public sealed class ComparisonWrapper<T> : IComparer<T>, System.Collections.IComparer
    {
        private readonly Comparison<T> _comparison;
        // ====================================================================== Constructor

        public /*constructor*/ ComparisonWrapper(Comparison<T> comparison)
        {
            // Rejecting null here means neither Compare overload has to check the delegate later.
            if (comparison == null)
            {
                throw new ArgumentNullException("comparison");
            }
 
            _comparison = comparison;
        }

        // ====================================================================== methods

        public int Compare(T x, T y)
        {
            return _comparison(x, y);
        }

        public int Compare(object x, object y)
        {
            // The is test is false for null, so a null argument is rejected here even when T is a
            // reference type, as is a value of any other type.
            if (!(x is T))
            {
                throw new ArgumentException(Resources.InvalidArgumentType, "x");
            }
            if (!(y is T))
            {
                throw new ArgumentException(Resources.InvalidArgumentType, "y");
            }
            return _comparison((T) x, (T) y);
        }
    }
}
