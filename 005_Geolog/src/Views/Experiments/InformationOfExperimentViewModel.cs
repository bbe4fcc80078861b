/*
 * Provides view models for experiment information: an abstract base with name, user and modify
 * date, and a generic version that reads these from an experiment supplied by a delegate.
 */
using System;
using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments;

namespace Geolog.Views.Experiments
{
    internal abstract class BaseInformationOfExperiment : BaseValidationVM
    {
        public DateTime? DateOfAddExperiment { get; set; }
        public abstract string ExperimentName { get; }
        public abstract string User { get; }
        public abstract DateTime? ModifyDate { get; }
    }

    internal sealed class InformationOfExperimentViewModel<T> : BaseInformationOfExperiment
        where T : CommonModel.SyncObject, IBaseExpProps, new()
    {
        private readonly Func<T> _experiment;

        public InformationOfExperimentViewModel(Func<T> experiment)
        {
            _experiment = experiment;
            // Only the execution date is read once here. The other properties call the delegate on
            // every read, so they follow whichever experiment it currently returns.
            DateOfAddExperiment = _experiment().ExecutionDate;
        }

        public override string ExperimentName => _experiment().TypeName;

        public override string User => _experiment().UserInfo.User;

        public override DateTime? ModifyDate => _experiment().UserInfo.ModifyTime.DateTime;
    }
}
