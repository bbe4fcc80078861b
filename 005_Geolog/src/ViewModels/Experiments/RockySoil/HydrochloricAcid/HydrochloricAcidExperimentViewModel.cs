/*
 * Edits the hydrochloric acid experiment's single nullable acid reaction choice, and also exposes
 * its description and the list of possible choices. Selecting a reaction when no experiment exists
 * creates one through AddExperiment first, then takes a snapshot, writes, notifies and calls
 * ModifyExperiment. LoadExp pushes the stored value back through the setter, both on construction
 * and before the base refresh in UpdateBindings. Because that value equals what is stored, the
 * setter returns early, so the pass makes no change and raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.EnumExtensions;
using JetBrains.Annotations;
using Sybedor.Experiments.RockySoil.HydrochloricAcid;

namespace Geolog.ViewModels.Experiments.RockySoil.HydrochloricAcid
{
    public sealed class HydrochloricAcidExperimentViewModel : BaseExperimentProps<HydrochloricAcidExperiment>
    {
        private static KeyValuePair<HydrochloricAcidExperiment.AcidReaction, string>[] _acidReactionTypes;

        public HydrochloricAcidExperimentViewModel([NotNull] Func<HydrochloricAcidExperiment> getFunc,
            Action<HydrochloricAcidExperiment> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            LoadExp();
        }

        /// <summary>
        /// The enum values with their descriptions are read once and cached in a static field
        /// shared by all instances.
        /// </summary>
        public static IEnumerable<KeyValuePair<HydrochloricAcidExperiment.AcidReaction, string>> AcidReactionTypes => 
            _acidReactionTypes ?? (_acidReactionTypes = EnumUtils.GetEnumValuesAndDescriptions<HydrochloricAcidExperiment.AcidReaction>().ToArray());

        /// <summary>
        /// Null when there is no experiment, because AcidReactionType is then null.
        /// </summary>
        public string AcidReactionTypeDescription => AcidReactionType?.GetDescription();

        public HydrochloricAcidExperiment.AcidReaction? AcidReactionType
        {
            get
            {
                var exp = GetFunc();
                return exp?.AcidReactionsType;
            }
            set
            {
                // A null from the UI is ignored, so a stored reaction can't be cleared through
                // this property.
                if (!value.HasValue)
                    return;
                var exp = GetFunc();
                if (exp == null)
                {
                    // The first selection creates the experiment, so the choice is not lost when
                    // none exists yet.
                    AddExperiment();
                    exp = GetFunc();
                }
                else if (exp.AcidReactionsType == value)
                    return;
                CopyObjStateBeforeEdit();
                exp.AcidReactionsType = value.Value;
                RaisePropertyChanged(() => AcidReactionType);
                RaisePropertyChanged(() => AcidReactionTypeDescription);
                ModifyExperiment();
            }
        }

        private void LoadExp()
        {
            var exp = GetFunc();
            if (exp != null)
                 AcidReactionType = exp.AcidReactionsType;
        }

        public override void UpdateBindings()
        {
            LoadExp();
            base.UpdateBindings();
        }
    }
}
