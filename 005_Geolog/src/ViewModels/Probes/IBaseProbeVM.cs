/*
 * Probe view model contract that joins base probe properties, naming and item view model behaviour
 * with the parent hole's Guid, an interface depth string and the probe type.
 */
using System;
using CommonModel;
using Geolog.ViewModels.BaseCode;
using Sybedor.Probes;

namespace Geolog.ViewModels.Probes
{
    public interface IBaseProbeVM: IBaseProbeProperties, INamedObject, IItemViewModel
    {
        #region Общие

        Guid ParentHoleGuid { get; }

        /// <summary>
        /// Относительная отметка интерфейса свеже-вскрытая/через 24 часа
        /// </summary>
        string InterfaceDepth { get; }

        #endregion

        ProbeTypes ProbeType { get; }
    }
}
