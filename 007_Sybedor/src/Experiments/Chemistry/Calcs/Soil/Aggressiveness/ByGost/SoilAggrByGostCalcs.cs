/*
 * Bundles eight aggressiveness calculators over one ISoilAggrInputParams and exposes their results
 * as text, grouped by the field suffixes Pb, Al and Steel. The constructor gives every calculator
 * the same inputs object. Each single-factor property calls GetStrResult on its calculator. Each
 * Worst property folds the AggrResult values of its group with MaxResult and turns the outcome
 * into text with ResultToString. Nothing is cached, so every property read recomputes from the
 * current inputs.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost
{
    public sealed class SoilAggrByGostCalcs
    {
        /// <summary>
        /// The two pH calculators are types of the parent Aggressiveness namespace and are written
        /// with their full names. The other six come from this namespace.
        /// </summary>
        private readonly Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.PhAggrByGostToCablePb _phToPb;
        private readonly GumusSoilAggrByGostToCablePb _gumusToPb;
        private readonly No3SoilAggrByGostToCablePb _no3ToPb;

        private readonly Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.PhAggrByGostToCableAl _phToAl;
        private readonly ClSoilAggrByGostToCableAl _clToAl;
        private readonly FeSoilAggrByGostToCableAl _feToAl;

        private readonly ElResAggrByGostToSteel _elResToSteel;
        private readonly IkAggrByGostToSteel _ikToSteel;

        /// <summary>
        /// Every calculator receives the same inputs instance through an object initializer. A null
        /// inputs is not checked here.
        /// </summary>
        public SoilAggrByGostCalcs(ISoilAggrInputParams inputs)
        {
            _phToPb = new Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.PhAggrByGostToCablePb
            {
                Inputs = inputs
            };
            _gumusToPb = new GumusSoilAggrByGostToCablePb
            {
                Inputs = inputs
            };
            _no3ToPb = new No3SoilAggrByGostToCablePb
            {
                Inputs = inputs
            };
            _phToAl = new Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.PhAggrByGostToCableAl
            {
                Inputs = inputs
            };
            _clToAl = new ClSoilAggrByGostToCableAl
            {
                Inputs = inputs
            };
            _feToAl = new FeSoilAggrByGostToCableAl
            {
                Inputs = inputs
            };
            _elResToSteel = new ElResAggrByGostToSteel
            {
                Inputs = inputs
            };
            _ikToSteel = new IkAggrByGostToSteel
            {
                Inputs = inputs
            };
        }

        public string PhToPb
        {
            get { return _phToPb.GetStrResult(); }
        }

        public string GumusToPb
        {
            get { return _gumusToPb.GetStrResult(); }
        }

        public string No3ToPb
        {
            get { return _no3ToPb.GetStrResult(); }
        }

        /// <summary>
        /// Folds the three Pb factors pairwise: pH with humus first, then nitrate with that
        /// intermediate result. All three GetResult calls run again on each read.
        /// </summary>
        public string WorstToPb
        {
            get
            {
                // MaxResult and ResultToString are static helpers reached through AggrByGost
                // closed over IChemBaseCalcsInputs. That type argument differs from the
                // calculators' ISoilAggrInputParams, which makes no difference to a static call.
                var result = AggrByGost<IChemBaseCalcsInputs>.MaxResult(_phToPb.GetResult(), _gumusToPb.GetResult());
                result = AggrByGost<IChemBaseCalcsInputs>.MaxResult(_no3ToPb.GetResult(), result);
                return AggrByGost<IChemBaseCalcsInputs>.ResultToString(result);
            }
        }

        public string PhToAl
        {
            get { return _phToAl.GetStrResult(); }
        }

        public string ClToAl
        {
            get { return _clToAl.GetStrResult(); }
        }

        public string FeToAl
        {
            get { return _feToAl.GetStrResult(); }
        }

        /// <summary>
        /// Same two-step fold as WorstToPb, over pH, chloride and iron.
        /// </summary>
        public string WorstToAl
        {
            get
            {
                var result = AggrByGost<IChemBaseCalcsInputs>.MaxResult(_phToAl.GetResult(), _clToAl.GetResult());
                result = AggrByGost<IChemBaseCalcsInputs>.MaxResult(_feToAl.GetResult(), result);
                return AggrByGost<IChemBaseCalcsInputs>.ResultToString(result);
            }
        }

        public string ElResToSteel
        {
            get { return _elResToSteel.GetStrResult(); }
        }

        public string IkToSteel
        {
            get { return _ikToSteel.GetStrResult(); }
        }

        /// <summary>
        /// Only two steel factors exist, so a single MaxResult call combines them.
        /// </summary>
        public string WorstToSteel
        {
            get
            {
                return AggrByGost<IChemBaseCalcsInputs>.ResultToString(
                    AggrByGost<IChemBaseCalcsInputs>.MaxResult(_elResToSteel.GetResult(), _ikToSteel.GetResult()));
            }
        }
    }
}
