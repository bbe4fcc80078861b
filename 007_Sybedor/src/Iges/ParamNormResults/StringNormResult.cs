/*
 * Holds a single text normative, readable only through Mean; the numeric indexer always throws
 * InvalidOperationException, so callers must read Mean instead.
 */
using System;
using Common.Data;

namespace Sybedor.Iges.ParamNormResults
{
    public sealed class StringNormResult : IParamNormResult
    {
        private readonly string _meanValue;

        public StringNormResult(string value)
        {
            _meanValue = value;
        }

        public double? this[NormParam param]
		{
			get { throw new InvalidOperationException("К нормативным значениям нельзя обращаться через индексатор"); }
		}

        public string Mean { get { return _meanValue; } }
    }
}
