/*
 * Separates two kinds of change to a parameter group: a modification, or a reset and a removal,
 * which are handled as one case.
 */
using System.Windows;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.ViewModels;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Classificator;
using Geolog.ViewModels.Experiments;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Freezing;

namespace Geolog.Helpers.Messages
{
    internal enum ParamGroupChangeType
    {
        Modify,
        ResetOrRemove
    }
}
