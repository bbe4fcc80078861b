/*
 * Lets a user build a soil classification in a WPF dialog. The user picks a soil class (rocky,
 * dispersive or their frozen variants), then a subtype, and for dispersive soils optionally a
 * large-soil aggregate or inclusions, each with checkbox groups of properties. The chosen model
 * objects sit in lazily created fields. The property lists for each type are built once and
 * cached, so the checkbox groups and the result read the same BaseSoil instances. Setters change
 * the model, rebuild the affected groups and raise notifications for the dependent flags,
 * validation and classification string. The constructor restores a given tree into this state, and
 * SoilClassificationObj turns the state back into a tree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Common;
using Common.EnumExtensions;
using Common.Utils;
using Geolog.Helpers.Rules;
using Sybedor.Calculates.SoilClassification;
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.Calculates.SoilClassification.Types;

namespace Geolog.ViewModels.Classificator
{
    /// <summary>
    /// Validation comes from BaseValidationVM, driven by the rules added in CreateRules and
    /// surfaced through IsValid and ErrorDescription.
    /// </summary>
    internal sealed class ClassificatorDialogViewModel: BaseValidationVM, IClassificatorDlgVM
    {
        #region backing fields
        private SoilClass _soilClass;

        private SoilClass SoilClass
        {
            // The default class is non-frozen dispersive. This default is also what a restore gets
            // when the given tree holds no SoilClass and null is assigned.
            get => _soilClass ?? (_soilClass = new SoilClass {Type = SoilClass.Types.DispersiveSoil});
            set => _soilClass = value;
        }

        private RockySoil _rockySoil;

        private RockySoil RockySoil
        {
            get => _rockySoil ?? (_rockySoil = new RockySoil());
            set => _rockySoil = value;
        }

        private DispersiveSoil _dispersiveSoil;

        private DispersiveSoil DispersiveSoil
        {
            // The default is the first non-None type from DispersiveTypes. That enumeration yields
            // fresh objects, so this instance is never one of the dictionary keys, and lookups in
            // the dispersive property dictionaries work only if DispersiveSoil equality matches
            // instances by value.
            get => _dispersiveSoil ?? (_dispersiveSoil = DispersiveTypes.First());
            set => _dispersiveSoil = value;
        }

        private LargeSoilAggregate _largeSoilAggregate;

        private LargeSoilAggregate LargeSoilAggregate
        {
            get => _largeSoilAggregate ?? (_largeSoilAggregate = new LargeSoilAggregate());
            set => _largeSoilAggregate = value;
        }

        private LargeSoilInclusions _largeSoilInclusions;

        private LargeSoilInclusions LargeSoilInclusions
        {
            get => _largeSoilInclusions ?? (_largeSoilInclusions = new LargeSoilInclusions());
            set => _largeSoilInclusions = value;
        }

        private List<BaseSoil> _rockyProperties;
        /// <summary>
        /// Built once from RockySoil.Properties. FillPropertyCheckBoxGroups and
        /// GetSelectedProperties both read these same instances, and so do the frozen and other
        /// cached lists below.
        /// </summary>
        private List<BaseSoil> RockyProperties => _rockyProperties ?? (_rockyProperties = RockySoil.Properties.ToList());

        private List<BaseSoil> _frozenRockyProperties;
        private List<BaseSoil> FrozenRockyProperties => _frozenRockyProperties ?? (_frozenRockyProperties = RockySoil.FrozenProperties.ToList());

        private Dictionary<DispersiveSoil, List<BaseSoil>> _dispersiveProperties;

        /// <summary>
        /// One entry per non-None dispersive type, keyed by the instances from DispersiveTypes. No
        /// key exists for None, so indexing with a None-typed soil would throw
        /// KeyNotFoundException, as would a duplicate key in ToDictionary.
        /// </summary>
        private Dictionary<DispersiveSoil, List<BaseSoil>> DispersiveProperties => _dispersiveProperties ??
            (_dispersiveProperties = CreateProperties(DispersiveTypes));

        private Dictionary<DispersiveSoil, List<BaseSoil>> _frozenDispersiveProperties;

        private Dictionary<DispersiveSoil, List<BaseSoil>> FrozenDispersiveProperties => _frozenDispersiveProperties ??
            (_frozenDispersiveProperties = CreateProperties(DispersiveTypes, true));

        private Dictionary<LargeSoilAggregate, List<BaseSoil>> _aggregateProperties;

        /// <summary>
        /// AggregateTypes includes None, so every value LargeSoilAggregateType can take has a key
        /// here, possibly with an empty list.
        /// </summary>
        private Dictionary<LargeSoilAggregate, List<BaseSoil>> AggregateProperties => _aggregateProperties ??
            (_aggregateProperties = CreateProperties(AggregateTypes));

        private Dictionary<LargeSoilAggregate, List<BaseSoil>> _frozenAggregateProperties;

        private Dictionary<LargeSoilAggregate, List<BaseSoil>> FrozenAggregateProperties => _frozenAggregateProperties ??
            (_frozenAggregateProperties = CreateProperties(AggregateTypes, true));

        private List<BaseSoil> _inclusionProperties;
        private List<BaseSoil> InclusionProperties => _inclusionProperties ?? (_inclusionProperties = LargeSoilInclusions.Properties.ToList());

        private ObservableCollection<CheckBoxesGroupViewModel> _rockySoilProperties;

        /// <summary>
        /// The four collections below are bound by the view. They are only cleared and refilled in
        /// place, never replaced, so existing bindings keep pointing at the live collection.
        /// </summary>
        public ObservableCollection<CheckBoxesGroupViewModel> RockySoilProperties => _rockySoilProperties ??
            (_rockySoilProperties = new ObservableCollection<CheckBoxesGroupViewModel>());

        private ObservableCollection<CheckBoxesGroupViewModel> _dispersiveSoilProperties;

        public ObservableCollection<CheckBoxesGroupViewModel> DispersiveSoilProperties => _dispersiveSoilProperties ??
            (_dispersiveSoilProperties = new ObservableCollection<CheckBoxesGroupViewModel>());

        private ObservableCollection<CheckBoxesGroupViewModel> _largeSoilAggregateProperties;

        public ObservableCollection<CheckBoxesGroupViewModel> LargeSoilAggregateProperties => _largeSoilAggregateProperties ??
            (_largeSoilAggregateProperties = new ObservableCollection<CheckBoxesGroupViewModel>());

        private ObservableCollection<CheckBoxesGroupViewModel> _largeSoilInclusionProperties;

        public ObservableCollection<CheckBoxesGroupViewModel> LargeSoilInclusionProperties => _largeSoilInclusionProperties ??
            (_largeSoilInclusionProperties = new ObservableCollection<CheckBoxesGroupViewModel>());
        #endregion
        /// <summary>
        /// Each enumeration creates new DispersiveSoil objects, so two enumerations never share
        /// instances. Only the Type value links them to the selected soil.
        /// </summary>
        private static IEnumerable<DispersiveSoil> DispersiveTypes
        {
            get
            {
                // Every kind of dispersive soil the model knows is offered.
                foreach (DispersiveSoil.Types type in Enum.GetValues(typeof(DispersiveSoil.Types)))
                {
                    if (type != DispersiveSoil.Types.None)
                        yield return new DispersiveSoil { Type = type };
                }
            }
        }

        /// <summary>
        /// Yields one new LargeSoilAggregate per enum value, with no value skipped.
        /// </summary>
        private static IEnumerable<LargeSoilAggregate> AggregateTypes
        {
            get
            {
                // None ("нет") stands for a large soil without aggregate.
                foreach (LargeSoilAggregate.Types type in Enum.GetValues(typeof(LargeSoilAggregate.Types)))
                    yield return new LargeSoilAggregate { Type = type };
            }
        }

        /// <summary>
        /// SelectSoilClassificationObj already fills the groups of whichever branch it restores. On
        /// success the rocky groups are built as well. On null or an unrecognised tree only the
        /// dispersive groups are filled, for the default first dispersive type.
        /// </summary>
        public ClassificatorDialogViewModel(SoilClassificationObj soilClassificationObj)
        {
            if (SelectSoilClassificationObj(soilClassificationObj))
            {
                UpdateRockySoilProperties();
            }
            else
            {
                UpdateDispersiveSoilProperties();
            }
        }

        /// <summary>
        /// Rebuilt on every read, so each read gives a new tree. Example: a rocky class with two
        /// non-None rocky properties gives {Data=SoilClass, SubType={Data=RockySoil,
        /// Properties=[those two]}}.
        /// </summary>
        public SoilClassificationObj SoilClassificationObj
        {
            get
            {
                SoilClassificationObj resultObj = null;
                // The result stays null when the class is None, or when the chosen branch's
                // subtype IsNone. The validation rule on this property then reports it.
                if (!SoilClass.IsNone)
                {
                    var frozen = SoilClass.IsFrozen;
                    if (IsRocky && !RockySoil.IsNone)
                    {
                        // The frozen flag of the class decides which cached list is filtered, so
                        // it matches the list the checkboxes were built from.
                        resultObj = new SoilClassificationObj { Data = SoilClass, SubType = new SoilClassificationObj { Data = RockySoil, Properties = GetSelectedProperties(frozen ? FrozenRockyProperties : RockyProperties) } };
                    }
                    else if (IsDispersive && !DispersiveSoil.IsNone)
                    {
                        // A dispersive tree has up to three levels: class, dispersive subtype,
                        // then an optional aggregate or inclusions subtype under it.
                        resultObj = new SoilClassificationObj { Data = SoilClass };
                        var dispersiveObj = new SoilClassificationObj
                        {
                            Data = DispersiveSoil,
                            Properties = GetSelectedProperties(frozen ? FrozenDispersiveProperties[DispersiveSoil] : DispersiveProperties[DispersiveSoil])
                        };
                        if (IsLargeSoil && !LargeSoilAggregate.IsNone)
                        {
                            // A new aggregate is built so the percentage kept in
                            // LargeSoilAggregatePercentage travels with the type. The dictionary
                            // lookup below still uses the selected instance as the key.
                            var soilAggregate = new LargeSoilAggregate { Type = LargeSoilAggregate.Type, ParticlesOfSoil = LargeSoilAggregatePercentage };
                            dispersiveObj.SubType = new SoilClassificationObj
                            {
                                Data = soilAggregate,
                                Properties = GetSelectedProperties(frozen ? FrozenAggregateProperties[LargeSoilAggregate] : AggregateProperties[LargeSoilAggregate])
                            };
                        }
                        else if (IsLoamySoil && !LargeSoilInclusions.IsNone)
                        {
                            // Must be set before the object is handed out, since the inclusion
                            // wording follows the grammatical gender of the dispersive subtype:
                            // only Loam (masculine) gives false.
                            LargeSoilInclusions.Feminine = DispersiveSoilType != DispersiveSoil.Types.Loam;
                            // Inclusions have no frozen variant, so one list serves both frozen
                            // and non-frozen classes.
                            dispersiveObj.SubType = new SoilClassificationObj { Data = LargeSoilInclusions, Properties = GetSelectedProperties(InclusionProperties) };
                        }

                        // Attached only after the optional third level is set, so the returned
                        // tree is complete when handed out.
                        resultObj.SubType = dispersiveObj;
                    }
                }

                return resultObj;
            }
        }

        #region public properties
        /// <summary>
        /// A false write is ignored, so only the option being switched on changes SoilClass.Type.
        /// The four class setters below follow the same pattern.
        /// </summary>
        public bool IsDispersiveSoil
        {
            get => SoilClass.Type == SoilClass.Types.DispersiveSoil;
            set
            {
                if (!value)
                {
                    return;
                }

                SoilClass.Type = SoilClass.Types.DispersiveSoil;
                UpdateDispersiveSoilProperties();
                // Switching between frozen and non-frozen changes which aggregate list applies, so
                // the aggregate groups are rebuilt along with the dispersive ones.
                UpdateLargeSoilAggregateProperties();
                UpdateSoilType();
            }
        }

        public bool IsRockySoil
        {
            get => SoilClass.Type == SoilClass.Types.RockySoil;
            set
            {
                if (!value)
                {
                    return;
                }

                SoilClass.Type = SoilClass.Types.RockySoil;
                // Rocky setters leave the dispersive and aggregate groups as they are. Those are
                // rebuilt when a dispersive class is chosen again.
                UpdateRockySoilProperties();
                UpdateSoilType();
            }
        }

        public bool IsFrozenDispersiveSoil
        {
            get => SoilClass.Type == SoilClass.Types.FrozenDispersiveSoil;
            set
            {
                if (!value)
                {
                    return;
                }

                SoilClass.Type = SoilClass.Types.FrozenDispersiveSoil;
                UpdateDispersiveSoilProperties();
                UpdateLargeSoilAggregateProperties();
                UpdateSoilType();
            }
        }

        public bool IsFrozenRockySoil
        {
            get => SoilClass.Type == SoilClass.Types.FrozenRockySoil;
            set
            {
                if (!value)
                {
                    return;
                }

                SoilClass.Type = SoilClass.Types.FrozenRockySoil;
                UpdateRockySoilProperties();
                UpdateSoilType();
            }
        }

        public bool IsDispersive => IsDispersiveSoil || IsFrozenDispersiveSoil;

        public bool IsRocky => IsRockySoil || IsFrozenRockySoil;

        /// <summary>
        /// Read from the current dispersive soil. DispersiveSoilType raises this flag and the two
        /// below whenever the type changes.
        /// </summary>
        public bool IsLargeSoil => DispersiveSoil.IsLargeSoil;

        public bool IsLoamySoil => DispersiveSoil.IsLoamySoil;

        /// <summary>
        /// True only when the dispersive type is neither loamy nor large, for example the default
        /// pane when neither extra section applies.
        /// </summary>
        public bool IsNotLoamyAndLargeSoil => !IsLoamySoil && !IsLargeSoil;

        public string RockySoilName
        {
            get => RockySoil.Name;
            set
            {
                RockySoil.Name = value;
                // Validation is re-raised because the rocky name rule depends on this value.
                RaisePropertyChanged(() => IsValid);
                RaisePropertyChanged(() => ErrorDescription);
                RaiseClassifyStringChanged();
            }
        }

        /// <summary>
        /// The first value from Enum.GetValues, which orders by underlying value, is dropped by
        /// Skip(1). The first letter of each description is upper-cased, so "sand" would show as
        /// "Sand". Null or empty descriptions pass through unchanged.
        /// </summary>
        public IEnumerable<KeyValuePair<DispersiveSoil.Types, string>> DispersiveSoilTypes =>
            ((DispersiveSoil.Types[])Enum.GetValues(typeof(DispersiveSoil.Types))).Select(val =>
            {
                var value = val.GetDescriptionPair().Item1;
                if (!string.IsNullOrEmpty(value))
                {
                    value = char.ToUpper(value[0]) + value.Substring(1);
                }

                return new KeyValuePair<DispersiveSoil.Types, string>(val, value);
            }).Skip(1);

        public DispersiveSoil.Types DispersiveSoilType
        {
            get => DispersiveSoil.Type;
            set
            {
                // This mutates the selected instance, not a dictionary key, so the cached
                // dictionaries stay intact. Only the key it matches changes.
                DispersiveSoil.Type = value;
                RaisePropertyChanged(() => IsLoamySoil);
                RaisePropertyChanged(() => IsLargeSoil);
                RaisePropertyChanged(() => IsNotLoamyAndLargeSoil);
                RaisePropertyChanged(() => IsValid);
                RaisePropertyChanged(() => ErrorDescription);
                // The dispersive groups are rebuilt for the new type's property list. Aggregate
                // and inclusion groups are left as they are.
                UpdateDispersiveSoilProperties();
                RaiseClassifyStringChanged();
            }
        }

        /// <summary>
        /// Unlike the dispersive list, every value including None is offered here, because None
        /// means a large soil without aggregate.
        /// </summary>
        public IEnumerable<KeyValuePair<LargeSoilAggregate.Types, string>> LargeSoilAggregateTypes =>
            ((LargeSoilAggregate.Types[])Enum.GetValues(typeof(LargeSoilAggregate.Types))).Select(val =>
            {
                var aggregateType = new KeyValuePair<LargeSoilAggregate.Types, string>(val, val.GetDescriptionPair().Item1);
                return aggregateType;
            });

        public LargeSoilAggregate.Types LargeSoilAggregateType
        {
            get => LargeSoilAggregate.Type;
            set
            {
                LargeSoilAggregate.Type = value;
                // The stored percentage is kept when the type changes. Raising it lets the
                // percentage rules re-check the old value against the new type.
                UpdateLargeSoilAggregateProperties();
                RaiseClassifyStringChanged();
                RaisePropertyChanged(() => IsLargeSoilAggregate);
                RaisePropertyChanged(() => LargeSoilAggregatePercentage);
                RaisePropertyChanged(() => ErrorDescription);
                RaisePropertyChanged(() => IsValid);
            }
        }

        public bool IsLargeSoilAggregate => !LargeSoilAggregate.IsNone;

        private double? _largeSoilAggregatePercentage;

        public double? LargeSoilAggregatePercentage
        {
            // Kept apart from the LargeSoilAggregate instance and copied into the result and back
            // out of a restored tree.
            get => _largeSoilAggregatePercentage;
            set
            {
                _largeSoilAggregatePercentage = value;
                RaisePropertyChanged(() => IsValid);
                RaisePropertyChanged(() => ErrorDescription);
                RaiseClassifyStringChanged();
            }
        }

        public IEnumerable<KeyValuePair<LargeSoilInclusions.Types, string>> LargeSoilInclusionTypes =>
            ((LargeSoilInclusions.Types[])Enum.GetValues(typeof(LargeSoilInclusions.Types))).Select(val =>
            {
                var inclusionType = new KeyValuePair<LargeSoilInclusions.Types, string>(val, val.GetDescriptionPair().Item1);
                return inclusionType;
            });

        public LargeSoilInclusions.Types LargeSoilInclusionsType
        {
            get => LargeSoilInclusions.Type;
            set
            {
                LargeSoilInclusions.Type = value;
                // The rebuild clears the groups when the new type is None.
                UpdateLargeSoilInclusionProperties();
                RaiseClassifyStringChanged();
                RaisePropertyChanged(() => IsLargeSoilInclusions);
            }
        }

        public bool IsLargeSoilInclusions => !LargeSoilInclusions.IsNone;

        public IEnumerable<KeyValuePair<LargeSoilInclusions.PercentageTypes, string>> LargeSoilInclusionPercentageTypes =>
            EnumUtils.GetEnumValuesAndDescriptions<LargeSoilInclusions.PercentageTypes>();

        public LargeSoilInclusions.PercentageTypes LargeSoilInclusionsPercentage
        {
            get => LargeSoilInclusions.Percentage;
            set
            {
                // Only the classification string depends on this value, so no validation is
                // re-raised.
                LargeSoilInclusions.Percentage = value;
                RaiseClassifyStringChanged();
            }
        }

        /// <summary>
        /// Each read builds a fresh tree through SoilClassificationObj before formatting it.
        /// </summary>
        public string ClassificationString => SoilClassificationHelper.CreateClassificationString(SoilClassificationObj);
        #endregion

        #region public methods
        public void RaiseClassifyStringChanged()
        {
            RaisePropertyChanged(() => ClassificationString);
        }
        #endregion

        #region private methods

        /// <summary>
        /// Maps each type instance to its own list, frozen or non-frozen, materialised once so
        /// later calls return the same BaseSoil objects.
        /// </summary>
        private static Dictionary<T, List<BaseSoil>> CreateProperties<T>(IEnumerable<T> soilTypes, bool frozen = false)
            where T : ISoilType
        {
            return soilTypes.ToDictionary(soilType => soilType, soilType => (frozen ? soilType.GetFrozenProperties() : soilType.GetProperties()).ToList());
        }

        private static List<BaseSoil> GetSelectedProperties(IEnumerable<BaseSoil> allProperties)
        {
            // A property counts as selected when it is not None. Example: three properties with
            // one None give a two-item list.
            return allProperties.Where(property => !property.IsNone).ToList();
        }

        /// <summary>
        /// Copies stored ids onto the matching default property. A match is the first default with
        /// the same UnderlyingIdType. Saved entries with no match or null are ignored, and null
        /// arguments make this a no-op. Cast throws InvalidCastException if a default is not an
        /// ISoilIdentifier.
        /// </summary>
        private static void SetSelectedProperties(SoilClassificationObj soilObj, List<BaseSoil> defaultProperies)
        {
            if (soilObj == null || defaultProperies == null)
            {
                return;
            }

            foreach (ISoilIdentifier propery in soilObj.Properties)
            {
                if (propery == null)
                {
                    continue;
                }

                var defaultProperty = defaultProperies.Cast<ISoilIdentifier>().FirstOrDefault(prop => prop.UnderlyingIdType == propery.UnderlyingIdType);
                defaultProperty?.TrySetId(propery.Id);
            }
        }

        /// <summary>
        /// Returns true when a rocky or dispersive subtype was restored, and false for null, a tree
        /// with no SubType, or neither kind. Every level is looked up on the root with GetType,
        /// while the ids are read from subObj and subObj2 by level.
        /// </summary>
        private bool SelectSoilClassificationObj(SoilClassificationObj soilClassificationObj)
        {
            if (soilClassificationObj?.SubType == null)
            {
                return false;
            }

            var subObj = soilClassificationObj.SubType;
            SoilClass = soilClassificationObj.GetType<SoilClass>();
            // Read after the class is assigned, so the frozen or non-frozen list chosen below
            // matches the restored class.
            var frozen = SoilClass.IsFrozen;
            var rockySoil = soilClassificationObj.GetType<RockySoil>();
            if (rockySoil != null)
            {
                RockySoil = rockySoil;
                // Ids are applied before the groups are rebuilt, so the new checkboxes show the
                // restored values.
                SetSelectedProperties(subObj, frozen ? FrozenRockyProperties : RockyProperties);
                UpdateRockySoilProperties();
                return true;
            }

            var dispersive = soilClassificationObj.GetType<DispersiveSoil>();
            if (dispersive != null)
            {
                DispersiveSoil = dispersive;
                SetSelectedProperties(subObj, frozen ? FrozenDispersiveProperties[DispersiveSoil] : DispersiveProperties[DispersiveSoil]);
                UpdateDispersiveSoilProperties();
                // A dispersive tree without a third level is complete here.
                var subObj2 = subObj.SubType;
                if (subObj2 == null)
                {
                    return true;
                }

                var largeAggregate = soilClassificationObj.GetType<LargeSoilAggregate>();
                if (largeAggregate != null)
                {
                    // Only the type is copied into a new aggregate. The percentage goes through
                    // its own property, which also raises the validation and string notifications.
                    LargeSoilAggregate = new LargeSoilAggregate { Type = largeAggregate.Type };
                    LargeSoilAggregatePercentage = largeAggregate.ParticlesOfSoil;
                    SetSelectedProperties(subObj2, frozen ? FrozenAggregateProperties[LargeSoilAggregate] : AggregateProperties[LargeSoilAggregate]);
                    UpdateLargeSoilAggregateProperties();
                }
                else
                {
                    var largeInclusions = soilClassificationObj.GetType<LargeSoilInclusions>();
                    if (largeInclusions != null)
                    {
                        LargeSoilInclusions = largeInclusions;
                        SetSelectedProperties(subObj2, InclusionProperties);
                        UpdateLargeSoilInclusionProperties();
                    }
                }

                return true;
            }

            // A subtype that is neither rocky nor dispersive leaves everything but SoilClass at
            // its defaults.
            return false;
        }

        /// <summary>
        /// Clears and refills the given collection. SoilClass.IsFrozen picks the frozen list, so
        /// the class must be set before calling.
        /// </summary>
        private void FillPropertyCheckBoxGroups(
            ObservableCollection<CheckBoxesGroupViewModel> groupViewModels,
            List<BaseSoil> properties,
            List<BaseSoil> frozenProperties)
        {
            // ObservableCollection raises a Reset notification even when clearing an empty
            // collection, so the check skips that needless event.
            if (groupViewModels.Count != 0)
            {
                groupViewModels.Clear();
            }

            foreach (BaseSoil propertyBase in SoilClass.IsFrozen ? frozenProperties : properties)
            {
                groupViewModels.Add(new CheckBoxesGroupViewModel(propertyBase, this, groupViewModels));
            }
        }

        private void UpdateRockySoilProperties()
        {
            FillPropertyCheckBoxGroups(RockySoilProperties, RockyProperties, FrozenRockyProperties);
        }

        private void UpdateDispersiveSoilProperties()
        {
            FillPropertyCheckBoxGroups(DispersiveSoilProperties, DispersiveProperties[DispersiveSoil], FrozenDispersiveProperties[DispersiveSoil]);
        }

        private void UpdateLargeSoilAggregateProperties()
        {
            FillPropertyCheckBoxGroups(LargeSoilAggregateProperties, AggregateProperties[LargeSoilAggregate], FrozenAggregateProperties[LargeSoilAggregate]);
        }

        private void UpdateLargeSoilInclusionProperties()
        {
            // Inclusions have no frozen list, so this does not go through
            // FillPropertyCheckBoxGroups.
            if (LargeSoilInclusionProperties.Count != 0)
            {
                LargeSoilInclusionProperties.Clear();
            }

            // A None inclusion type leaves the collection empty.
            if (LargeSoilInclusions.IsNone)
            {
                return;
            }

            foreach (BaseSoil propertyBase in InclusionProperties)
            {
                LargeSoilInclusionProperties.Add(new CheckBoxesGroupViewModel(propertyBase, this, LargeSoilInclusionProperties));
            }
        }

        /// <summary>
        /// Raises everything that depends on the soil class after one of the four class setters has
        /// changed it.
        /// </summary>
        private void UpdateSoilType()
        {
            RaisePropertyChanged(() => IsDispersive);
            RaisePropertyChanged(() => IsRocky);
            RaisePropertyChanged(() => IsValid);
            RaisePropertyChanged(() => ErrorDescription);
            RaiseClassifyStringChanged();
        }
        #endregion

        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();

            // Passes for any non-rocky class. A rocky class needs a non-empty name.
            rules.Add(new DelegateRule(GalaSoft.MvvmLight.ObservableObject.GetPropertyName(() => RockySoilName),
            "Название скального грунта не может быть пустым",
                () => !IsRocky || !String.IsNullOrEmpty(RockySoilName)));
            // Fails whenever the result tree is null, for example when the selected subtype is
            // None.
            rules.Add(new DelegateRule(GalaSoft.MvvmLight.ObservableObject.GetPropertyName(() => SoilClassificationObj),
                "Обьект классификации грунта должен быть задан",
                () => SoilClassificationObj != null));
            // Applies only to a sand aggregate; the value must lie in (0, 50], so 0 or an empty
            // value fails and 50 passes.
            rules.Add(new DelegateRule(GalaSoft.MvvmLight.ObservableObject.GetPropertyName(() => LargeSoilAggregatePercentage),
                "Процентное содержание заполнителя не должно превышать 50%",
                () => LargeSoilAggregateType != LargeSoilAggregate.Types.Sand ||
                        LargeSoilAggregatePercentage != null && MathUtils.RangeLeftOpenedRightClosed(LargeSoilAggregatePercentage.Value, 0, 50)));
            // Same (0, 50] range for the clayey aggregates (sandy loam, loam, clay); None accepts
            // any value.
            rules.Add(new DelegateRule(GalaSoft.MvvmLight.ObservableObject.GetPropertyName(() => LargeSoilAggregatePercentage),
                "Процентное содержание глинистого заполнителя не должно превышать 50%",
                () =>
                {
                    // Reads the type once so the three comparisons check the same value.
                    var curAggregateType = LargeSoilAggregateType;
                    return (curAggregateType != LargeSoilAggregate.Types.SandyLoam
                            && curAggregateType != LargeSoilAggregate.Types.Loam
                            && curAggregateType != LargeSoilAggregate.Types.Clay)
                            || (LargeSoilAggregatePercentage != null && MathUtils.RangeLeftOpenedRightClosed(LargeSoilAggregatePercentage.Value, 0, 50));
                }));

            return rules;
        }

        /// <summary>
        /// Exposes the base Error text under a name the view binds to. It is raised together with
        /// IsValid.
        /// </summary>
        public string ErrorDescription => Error;
    }
}
