/*
 * Wraps a parent experiment view model for a value whose manual-input flag is stored separately by
 * a subclass, while experiment existence and deletion events come from the parent.
 */
using System;
using CommonModel;
using Sybedor.Experiments;

namespace Geolog.ViewModels.Experiments
{
    internal abstract class IsManualValueExternal<T> : IExpChanged 
        where T : IExpChanged, IBaseExpVmProps
    {
        protected abstract bool IsManualValue { get; set; }
        protected T ParentVm { get; private set; }

        protected IsManualValueExternal(T parentVm)
        {
            ParentVm = parentVm;
        }

        public bool IsManual => IsManualValue;
        public event Action IsManualChanged;
        public event Action ExperimentDeleted
        {
            add => ParentVm.ExperimentDeleted += value;
            remove => ParentVm.ExperimentDeleted -= value;
        }

        /// <summary>
        /// If the parent has no experiment yet, the parent creates one; otherwise only this
        /// wrapper's own flag is set.
        /// </summary>
        public void TableValueChanged()
        {
            if (ParentVm.IsNotExist)
            {
                ParentVm.TableValueChanged();
                return;
            }
            IsManualValue = true;
        }

        /// <summary>
        /// Subclasses call this to raise IsManualChanged, since the event itself can only be
        /// invoked inside this class.
        /// </summary>
        public void RaiseManualChanged()
        {
            IsManualChanged?.Invoke();
        }
    }
}
