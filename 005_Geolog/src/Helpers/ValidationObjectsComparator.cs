/*
 * Orders validation view models by a status score: invalid adds 4, warnings add 2, and modified
 * adds 1. For instance, an invalid unmodified item scores 4 and a valid, warned, modified one
 * scores 3, so ascending order puts the latter first; descending order swaps the operands.
 */
using Geolog.ViewModels.BaseCode;
using System.Collections;
using System.Collections.Generic;

namespace Geolog.Helpers;

internal sealed class ValidationObjectsComparator : IComparer, IComparer<object>
{
    private readonly bool? _isAscendingDirection;

    private static int CalcObjectValue(BaseValidationVM validationObject)
    {
        var result = 0;
        if (!validationObject.IsValid)
        {
            result |= 4;
        }
        if (validationObject.HasWarnings)
        {
            result |= 2;
        }
        if (validationObject.IsModified)
        {
            result |= 1;
        }
        return result;
    }

    public ValidationObjectsComparator(bool? isAscendingDirection)
    {
        _isAscendingDirection = isAscendingDirection;
    }

    public int Compare(object x, object y)
    {
        // A null direction means unsorted: all pairs compare equal, as do pairs where either side
        // is not a BaseValidationVM.
        if (!_isAscendingDirection.HasValue)
        {
            return 0;
        }
        var xx = (_isAscendingDirection.Value ? x : y) as BaseValidationVM;
        var yy = (_isAscendingDirection.Value ? y : x) as BaseValidationVM;
        if (xx == null || yy == null)
        {
            return 0;
        }
        return CalcObjectValue(xx).CompareTo(CalcObjectValue(yy));
    }
}
