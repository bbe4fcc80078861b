/*
 * Base for a parallel measurement whose result depends on its owning experiment's method:
 * CalcResult fetches the experiment through a delegate, reads its Method and dispatches to the
 * subclass's direct or inverse calculation.
 */
using System;
using System.Xml.Serialization;
using Sybedor.Experiments.Physical;
using Sybedor.Experiments.Physical.Pp;
using Sybedor.Experiments.PhysicalFrozen;

namespace Sybedor.Experiments
{
    public abstract class PParallelBase<TExperiment>: IPExperimentGetter<TExperiment>, IParallel where TExperiment: class, IPMethodType
    {
        [XmlIgnore]
        public Func<TExperiment> Experiment { private get; set; }

        protected abstract double? GetResultByInverse();
        protected abstract double? GetResultByDirect();

        public double? CalcResult
        {
            get
            {
                if (Experiment == null)
                {
                    return null;
                }

                var exp = Experiment();
                if (exp == null)
                {
                    return null;
                }

                switch (exp.Method)
                {
                    case PMethodType.Direct:
                    {
                        return GetResultByDirect();
                    }
                    case PMethodType.Inverse:
                    {
                        return GetResultByInverse();
                    }

                    // Any other method value yields no result instead of throwing.
                    default:
                    {
                        return null;
                    }
                }
            }
        }
    }
}
