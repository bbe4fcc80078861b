/*
 * Holds one acid reaction category, readable only through Mean. The numeric indexer always throws,
 * so callers must check for this type before asking for statistics.
 */
using System;
using Common.Data;
using Sybedor.Experiments.RockySoil.HydrochloricAcid;

namespace Sybedor.Iges.ParamNormResults
{
    public sealed class HClNormResult : IParamNormResult
    {
        private readonly HydrochloricAcidExperiment.AcidReaction? _meanHClReaction;

        public HClNormResult(HydrochloricAcidExperiment.AcidReaction? value)
        {
            _meanHClReaction = value;
        }

        public double? this[NormParam param]
        {
            get { throw new InvalidOperationException("К нормативным значениям реакции на HCl нельзя обращаться через индексатор"); }
        }

        public HydrochloricAcidExperiment.AcidReaction? Mean
        {
            get { return _meanHClReaction; }
        }
    }
}
