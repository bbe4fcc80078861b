/*
 * Bundles seven aggressiveness checks, four in a Pb group and three in an Al group, all bound to
 * the inputs object passed to the constructor. Each string property recomputes its check on every
 * read, so the results reflect the inputs as they are at that moment. The Worst properties fold
 * their group's results with MaxResult and format the outcome with ResultToString.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.ByGost
{
    public sealed class WaterAggrByGostCalcs
    {
        #region Calcs

        private readonly PhAggrByGostToCablePb _phToPb;
        private readonly GenHardnessToCablePb _genHardnessToPb;
        private readonly GumusWaterAggrByGostToCablePb _gumusToPb;
        private readonly No3WaterAggrByGostToCablePb _no3ToPb;

        private readonly PhAggrByGostToCableAl _phToAl;
        private readonly ClWaterAggrByGostToCableAl _clToAl;
        private readonly FeWaterAggrByGostToCableAl _feToAl;

        #endregion

        #region Ctro

        /// <summary>
        /// Every check holds the same inputs reference rather than a copy, so the caller can update
        /// it between reads.
        /// </summary>
        public WaterAggrByGostCalcs(IWaterAggrInputParams inputs)
        {
            _phToPb = new PhAggrByGostToCablePb() { Inputs = inputs };
            _genHardnessToPb = new GenHardnessToCablePb() { Inputs = inputs };
            _gumusToPb = new GumusWaterAggrByGostToCablePb() { Inputs = inputs };
            _no3ToPb = new No3WaterAggrByGostToCablePb() { Inputs = inputs };

            _phToAl = new PhAggrByGostToCableAl() { Inputs = inputs };
            _clToAl = new ClWaterAggrByGostToCableAl() { Inputs = inputs };
            _feToAl = new FeWaterAggrByGostToCableAl() { Inputs = inputs };
        }

        #endregion

        #region Pb results

        public string PhToPb => _phToPb.GetStrResult();

        public string GenHardnessToPb => _genHardnessToPb.GetStrResult();

        public string GumusToPb => _gumusToPb.GetStrResult();

        public string No3ToPb => _no3ToPb.GetStrResult();

        public string WorstToPb
        {
            get
            {
                // MaxResult and ResultToString are static helpers, so the type argument used to
                // reach them does not have to match these checks' input type.
                var result = AggrByGost<IChemBaseCalcsInputs>.MaxResult(_phToPb.GetResult(), _genHardnessToPb.GetResult());
                // The pairwise fold covers all four Pb checks; adding a check means adding another
                // MaxResult step here.
                result = AggrByGost<IChemBaseCalcsInputs>.MaxResult(_gumusToPb.GetResult(), result);
                result = AggrByGost<IChemBaseCalcsInputs>.MaxResult(_no3ToPb.GetResult(), result);
                return AggrByGost<IChemBaseCalcsInputs>.ResultToString(result);
            }
        }

        #endregion

        #region Al results

        public string PhToAl => _phToAl.GetStrResult();

        public string ClToAl => _clToAl.GetStrResult();

        public string FeToAl => _feToAl.GetStrResult();

        public string WorstToAl
        {
            get
            {
                // The same fold is applied over the three Al checks.
                var result = AggrByGost<IChemBaseCalcsInputs>.MaxResult(_phToAl.GetResult(), _clToAl.GetResult());
                result = AggrByGost<IChemBaseCalcsInputs>.MaxResult(_feToAl.GetResult(), result);
                return AggrByGost<IChemBaseCalcsInputs>.ResultToString(result);
            }
        }

        #endregion
    }
}
