/*
 * Keeps one shared, lazily created set of water-probe parameter groups and tracks which group the
 * user has selected. The private constructor builds three fixed groups, each with a hard-coded
 * Guid, and marks the second as the default. The selected group is found through a Guid key kept
 * in the global UI options reached via VMLocator, so the key outlives this object's cached
 * reference. Once resolved, the group is cached until the setter replaces it.
 */
using Common.Data;
using Geolog.ViewModels.Locator;
using System;
using System.Collections.Generic;

namespace Geolog.Helpers.WaterProbeParamGroups
{
    /// <summary>
    /// Sealed, with only a private constructor, so Instance is the single way to obtain a
    /// collection.
    /// </summary>
    public sealed class WaterProbeParamGroupCollection
    {
        /// <summary>
        /// Stays null until Instance is first read; after that, every read returns the same object.
        /// </summary>
        private static WaterProbeParamGroupCollection _instance;
        /// <summary>
        /// Caches the result of the Guid lookup so that later reads of SelectedGroup skip the
        /// search.
        /// </summary>
        private WaterProbeParamGroup _selectedGroup;
        /// <summary>
        /// Set inside FillGroupsList, so it is non-null once the constructor returns, and the key
        /// getter relies on that.
        /// </summary>
        private WaterProbeParamGroup _defaultGroup;

        private WaterProbeParamGroupCollection()
        {
            // The list must exist before FillGroupsList runs, because that method adds groups to
            // it.
            GroupList = new List<WaterProbeParamGroup>();
            FillGroupsList();
        }

        public static WaterProbeParamGroupCollection Instance
        {
            get
            {
                // The first read creates the collection through the constructor, and later reads
                // return the stored object.
                return _instance ?? (_instance = new WaterProbeParamGroupCollection());
            }
        }

        /// <summary>
        /// Callers get the live list itself; only the reference is read-only from outside.
        /// </summary>
        public List<WaterProbeParamGroup> GroupList { get; private set; }

        /// <summary>
        /// The key is not stored here but in the shared UI options, so any code reading those
        /// options sees the same selection.
        /// </summary>
        private Guid SelectedWaterGroupKey
        {
            get
            {
                var uiOptions = VMLocator.GlobalStatic.Options.UI;
                // An empty Guid means no group has been chosen yet, so the default group's Guid is
                // written back into the options and read from them afterwards.
                if (uiOptions.SelectedWaterGroupKey == Guid.Empty)
                    uiOptions.SelectedWaterGroupKey = _defaultGroup.Guid;
                return uiOptions.SelectedWaterGroupKey;
            }
            set => VMLocator.GlobalStatic.Options.UI.SelectedWaterGroupKey = value;
        }

        public WaterProbeParamGroup SelectedGroup
        {
            get
            {
                // The default group is matched directly. Any other key is searched for in
                // GroupList. If no group has that Guid, Find returns null, the cache stays null,
                // and the search repeats on the next read.
                return _selectedGroup ??
                       (_selectedGroup = SelectedWaterGroupKey == _defaultGroup.Guid
                           ? _defaultGroup
                           : GroupList.Find(group => group.Guid == SelectedWaterGroupKey));
            }
            set
            {
                // The cache and the stored key are updated together so that both point to the same
                // group. A null value leaves the cache null and then throws when its Guid is read.
                _selectedGroup = value;
                SelectedWaterGroupKey = _selectedGroup.Guid;
            }
        }

        /// <summary>
        /// Each group's Guid is what the options store as the selection key, so changing a Guid
        /// stops a previously stored key from matching any group.
        /// </summary>
        private void FillGroupsList()
        {
            //Важен порядок в списке перечислений WaterProbeParams, т.к. при заполнении отчета в журнале исследований и в частном отчете по результатам анализа воды в g8 и в g7
            //необходимо придержиаться одного порядка

            var fullAnalysisParams = new WaterProbeParamGroup("Полный анализ", Guid.Parse("48C66E49-058C-433F-A98F-D139D4713A1B"));
            // The group is added to the list before it is filled. The list holds the same object,
            // so the AddParam calls that follow still show up through GroupList.
            GroupList.Add(fullAnalysisParams);
            fullAnalysisParams.AddParam(WaterProbeParams.NH4);
            fullAnalysisParams.AddParam(WaterProbeParams.Fe2plus);
            fullAnalysisParams.AddParam(WaterProbeParams.Fe3plus);
            fullAnalysisParams.AddParam(WaterProbeParams.NO2);
            fullAnalysisParams.AddParam(WaterProbeParams.HCO3);
            fullAnalysisParams.AddParam(WaterProbeParams.No3);
            fullAnalysisParams.AddParam(WaterProbeParams.pH);
            fullAnalysisParams.AddParam(WaterProbeParams.KMnO4);
            fullAnalysisParams.AddParam(WaterProbeParams.Cl);
            fullAnalysisParams.AddParam(WaterProbeParams.SO4);
            fullAnalysisParams.AddParam(WaterProbeParams.H2S);
            fullAnalysisParams.AddParam(WaterProbeParams.H2SiO3);
            fullAnalysisParams.AddParam(WaterProbeParams.Mineralisation);
            fullAnalysisParams.AddParam(WaterProbeParams.FreeCO2);
            fullAnalysisParams.AddParam(WaterProbeParams.Al3plus);
            fullAnalysisParams.AddParam(WaterProbeParams.Cr6plus);
            fullAnalysisParams.AddParam(WaterProbeParams.Ca);
            fullAnalysisParams.AddParam(WaterProbeParams.Mg);
            fullAnalysisParams.AddParam(WaterProbeParams.Na);
            fullAnalysisParams.AddParam(WaterProbeParams.OilProducts);
            fullAnalysisParams.AddParam(WaterProbeParams.PhenolicSubstances);
            fullAnalysisParams.AddParam(WaterProbeParams.Pb);
            fullAnalysisParams.AddParam(WaterProbeParams.RestCl);
            fullAnalysisParams.AddParam(WaterProbeParams.NP);
            fullAnalysisParams.AddParam(WaterProbeParams.O2);
            fullAnalysisParams.AddParam(WaterProbeParams.Odor_20C);
            fullAnalysisParams.AddParam(WaterProbeParams.Odor_60C);
            fullAnalysisParams.AddParam(WaterProbeParams.AnionicSurfactants);
            fullAnalysisParams.AddParam(WaterProbeParams.GrossAlphaActivity);
            fullAnalysisParams.AddParam(WaterProbeParams.GrossBetaActivity);


            // The second group is the fallback whenever no key has been stored. Its 26 parameters
            // follow the same relative order as the 30 in the first group.
            var cutAnalysisParams = new WaterProbeParamGroup("Сокращенный анализ", Guid.Parse("B8E21E88-8E48-4115-B593-0CB74AFA7322"));
            _defaultGroup = cutAnalysisParams;
            GroupList.Add(cutAnalysisParams);
            cutAnalysisParams.AddParam(WaterProbeParams.NH4);
            cutAnalysisParams.AddParam(WaterProbeParams.Fe2plus);
            cutAnalysisParams.AddParam(WaterProbeParams.Fe3plus);
            cutAnalysisParams.AddParam(WaterProbeParams.NO2);
            cutAnalysisParams.AddParam(WaterProbeParams.HCO3);
            cutAnalysisParams.AddParam(WaterProbeParams.KMnO4);
            cutAnalysisParams.AddParam(WaterProbeParams.Cl);
            cutAnalysisParams.AddParam(WaterProbeParams.SO4);
            cutAnalysisParams.AddParam(WaterProbeParams.H2S);
            cutAnalysisParams.AddParam(WaterProbeParams.H2SiO3);
            cutAnalysisParams.AddParam(WaterProbeParams.Mineralisation);
            cutAnalysisParams.AddParam(WaterProbeParams.Al3plus);
            cutAnalysisParams.AddParam(WaterProbeParams.Cr6plus);
            cutAnalysisParams.AddParam(WaterProbeParams.Ca);
            cutAnalysisParams.AddParam(WaterProbeParams.Mg);
            cutAnalysisParams.AddParam(WaterProbeParams.Na);
            cutAnalysisParams.AddParam(WaterProbeParams.OilProducts);
            cutAnalysisParams.AddParam(WaterProbeParams.PhenolicSubstances);
            cutAnalysisParams.AddParam(WaterProbeParams.Pb);
            cutAnalysisParams.AddParam(WaterProbeParams.NP);
            // Turbidity is in this group and the third one but not in the first, so it is the one
            // entry that the first group's order does not place.
            cutAnalysisParams.AddParam(WaterProbeParams.Turbidity);
            cutAnalysisParams.AddParam(WaterProbeParams.Odor_20C);
            cutAnalysisParams.AddParam(WaterProbeParams.Odor_60C);
            cutAnalysisParams.AddParam(WaterProbeParams.AnionicSurfactants);
            cutAnalysisParams.AddParam(WaterProbeParams.GrossAlphaActivity);
            cutAnalysisParams.AddParam(WaterProbeParams.GrossBetaActivity);



            // The third group has 18 parameters, again in the shared relative order, with
            // Turbidity after Pb as in the second group.
            var aggressivityWaterParams =
                new WaterProbeParamGroup("Агрессивность воды к Pb и Al", Guid.Parse("56A8AD9D-DF91-42F8-8483-5B9BD2F12372"));
            GroupList.Add(aggressivityWaterParams);
            aggressivityWaterParams.AddParam(WaterProbeParams.NH4);
            aggressivityWaterParams.AddParam(WaterProbeParams.Fe2plus);
            aggressivityWaterParams.AddParam(WaterProbeParams.Fe3plus);
            aggressivityWaterParams.AddParam(WaterProbeParams.NO2);
            aggressivityWaterParams.AddParam(WaterProbeParams.HCO3);
            aggressivityWaterParams.AddParam(WaterProbeParams.SO4);
            aggressivityWaterParams.AddParam(WaterProbeParams.H2SiO3);
            aggressivityWaterParams.AddParam(WaterProbeParams.Mineralisation);
            aggressivityWaterParams.AddParam(WaterProbeParams.FreeCO2);
            aggressivityWaterParams.AddParam(WaterProbeParams.OilProducts);
            aggressivityWaterParams.AddParam(WaterProbeParams.PhenolicSubstances);
            aggressivityWaterParams.AddParam(WaterProbeParams.Pb);
            aggressivityWaterParams.AddParam(WaterProbeParams.Turbidity);
            aggressivityWaterParams.AddParam(WaterProbeParams.Odor_20C);
            aggressivityWaterParams.AddParam(WaterProbeParams.Odor_60C);
            aggressivityWaterParams.AddParam(WaterProbeParams.AnionicSurfactants);
            aggressivityWaterParams.AddParam(WaterProbeParams.GrossAlphaActivity);
            aggressivityWaterParams.AddParam(WaterProbeParams.GrossBetaActivity);
        }
    }
}
