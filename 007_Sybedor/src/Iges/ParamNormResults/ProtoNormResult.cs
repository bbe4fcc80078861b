/*
 * Wraps one value as a result whose Mean is that value; every other statistic, Count included,
 * returns null.
 */
using System;
using Common.Data;

namespace Sybedor.Iges.ParamNormResults
{
    internal sealed class ProtoNormResult : IParamNormResult
    {
        private readonly double? _singleValue;

        public ProtoNormResult(double? value)
        {
            _singleValue = value;
        }

        public double? this[NormParam param]
        {
            get
            {
                if (param.Equals(NormParam.Mean))
                {
                    return _singleValue;
                }
                return null;
            }
        }
    }
}
