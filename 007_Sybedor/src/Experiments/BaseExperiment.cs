/*
 * Exposes the manual-input flag and execution date stored in Data, and runs the subclass
 * calculation hook only when that flag is off.
 */
using System;
using Sybedor.Common;

namespace Sybedor.Experiments
{
    public abstract class BaseExperiment<T> : GeoSyncObject<T>, IBaseExpProps, IManualInput where T : BaseExperimentData, new()
    {
        public bool ManualInput
        {
            get { return Data.ManualInput; }
            set { Data.ManualInput = value; }
        }

        public DateTime? ExecutionDate
        {
            get { return Data.ExecutionDate; }
            set { Data.ExecutionDate = value; }
        }

        public void CalcExperiment()
        {
            // When values are entered by hand, OnCalcExperiment is never called, so no subclass
            // calculation runs.
            if (ManualInput)
            {
                return;
            }
            OnCalcExperiment();
        }

        protected virtual void OnCalcExperiment()
        {
        }
    }
}
