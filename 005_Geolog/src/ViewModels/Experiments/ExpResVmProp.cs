/*
 * Same result wrapper, except that two results count as equal within a tolerance.
 */
using System;
using CommonModel;
using Sybedor.Experiments;
using Common.Utils;

namespace Geolog.ViewModels.Experiments
{
    public class ExpResVmProp<T> : ExpBaseResVmProp<T>
        where T : SyncObject, IBaseExpProps, new()
    {
        public ExpResVmProp(Func<T> getExp, Action<IExpUndoProps> modifyProbeVm, Func<ExperimentResult<double?>> getRes,
            IExpChanged expChanged, bool isAlwaysManual = false) : base(getExp, modifyProbeVm, getRes, expChanged,
            isAlwaysManual)
        {
        }

        /// <summary>
        /// Passes 1e-7 as the tolerance to MathUtils.Equals, so differences it judges within that
        /// trigger no write and no Modify.
        /// </summary>
        protected override bool IsValuesEquals(double? first, double? second)
        {
            return MathUtils.Equals(first, second, 1e-7);
        }
    }
}
