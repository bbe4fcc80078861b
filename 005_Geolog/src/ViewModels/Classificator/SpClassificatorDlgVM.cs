/*
 * Drives a soil classification dialog. The user picks a soil class (dispersive, rocky or frozen)
 * and, for dispersive soil, a subtype and one value per property group, and the view model turns
 * that state into an SpSoilClassificationObj and its classification string. A property list is
 * built once for each dispersive subtype and kept. The check-box groups shown are rebuilt from the
 * current subtype's list, so each group writes its chosen value straight into those shared
 * property objects. Each CheckBoxesGroupViewModel clears its other check boxes and any conflicting
 * sibling groups, then asks the dialog to raise ClassificationString again after each accepted
 * change.
 */
using Common.EnumExtensions;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.ViewModels.BaseCode;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Types;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using FrozenProperties = Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using System.Collections;

namespace Geolog.ViewModels.Classificator
{
  /// <summary>
  /// Starts from an existing classification object when one is given. Otherwise lazily created
  /// defaults apply: the dispersive class and the first dispersive subtype in enum order other than
  /// None.
  /// </summary>
  internal sealed class SpClassificatorDlgVM : BaseValidationVM, IClassificatorDlgVM
  {
    /// <summary>
    /// The same collection instance is cleared and refilled on every subtype change, never
    /// replaced.
    /// </summary>
    private ObservableCollection<CheckBoxesGroupViewModel> _dispersiveSoilProperties;
    private SpDispersiveSoil _dispersiveSoil;
    private SpRockySoil _rockySoil;
    private SpFrozenSoil _frozenSoil;
    private SpSoilClass _soilClass;
    /// <summary>
    /// Holds one property list per dispersive subtype, built once. Values chosen in the groups are
    /// written into these objects, so a subtype's choices are still there when the user switches
    /// away and back.
    /// </summary>
    private Dictionary<SpDispersiveSoil, List<BaseSoil>> _dispersiveProperties;

    /// <summary>
    /// A null argument leaves every field unset, and the lazy getters supply defaults on first use.
    /// </summary>
    public SpClassificatorDlgVM(SpSoilClassificationObj soilClassificationObj)
    {
      SelectSoilClassificationObj(soilClassificationObj);
    }

    #region Properties

    public ObservableCollection<CheckBoxesGroupViewModel> DispersiveSoilProperties
    {
      get { return _dispersiveSoilProperties ?? (_dispersiveSoilProperties = new ObservableCollection<CheckBoxesGroupViewModel>()); }
    }

    /// <summary>
    /// A new subtype has a different property list, so the class flags, validity and error text are
    /// raised again, the groups are rebuilt from the new list, and the classification string is
    /// refreshed.
    /// </summary>
    public SpDispersiveSoil.Types DispersiveSoilType
    {
      get { return DispersiveSoil.Type; }
      set
      {
        DispersiveSoil.Type = value;
        RaisePropertyChanged(() => IsDispersiveSoil);
        RaisePropertyChanged(() => IsFrozenSoil);
        RaisePropertyChanged(() => IsRockySoil);
        RaisePropertyChanged(() => IsValid);
        RaisePropertyChanged(() => ErrorDescription);
        UpdateDispersiveSoilProperties();
        RaiseClassifyStringChanged();
      }
    }

    /// <summary>
    /// Pairs each enum value with its description, first letter capitalized, so "clay" would show
    /// as "Clay". An empty description stays empty, and the first value in enum order is dropped.
    /// </summary>
    public IEnumerable<KeyValuePair<SpDispersiveSoil.Types, string>> DispersiveSoilTypes
    {
      get
      {
        return Enum.GetValues(typeof(SpDispersiveSoil.Types))
                   .Cast<SpDispersiveSoil.Types>()
                   .Select(val =>
                   {
                     string description = val.GetDescriptionPair().Item1;
                     if (!string.IsNullOrEmpty(description)) description = char.ToUpper(description[0]) + description.Substring(1);
                     return new KeyValuePair<SpDispersiveSoil.Types, string>(val, description);
                   })
                   .Skip(1);
      }
    }


    /// <summary>
    /// Adds one group per property in list order. Each group is given the collection itself so it
    /// can reach its sibling groups when clearing conflicting choices.
    /// </summary>
    void FillPropertyCheckBoxGroups(ObservableCollection<CheckBoxesGroupViewModel> groupViewModels, List<BaseSoil> properties)
    {
      if (groupViewModels.Count > 0) groupViewModels.Clear();
      foreach (BaseSoil property in properties)
        groupViewModels.Add(new CheckBoxesGroupViewModel(property, this, groupViewModels));
    }

    void UpdateDispersiveSoilProperties()
    {
      FillPropertyCheckBoxGroups(DispersiveSoilProperties, DispersiveProperties[DispersiveSoil]);
    }

    /// <summary>
    /// Copies stored values onto the default property objects, matching by UnderlyingIdType. Null
    /// entries and entries with no match are skipped, the first match wins, and the result of
    /// TrySetId is ignored.
    /// </summary>
    static void SetSelectedProperties(SpSoilClassificationObj soilObj, List<BaseSoil> defaultProperies)
    {
      if (soilObj == null || defaultProperies == null) return;
      foreach (ISoilIdentifier propery in soilObj.Properties)
      {
        if (propery == null) continue;
        ISoilIdentifier foundProp = defaultProperies.Cast<ISoilIdentifier>().FirstOrDefault(prop => prop.UnderlyingIdType == propery.UnderlyingIdType);
        if (foundProp != null) foundProp.TrySetId(propery.Id);
      }
    }

    #endregion



    #region private methods

    /// <summary>
    /// Order matters here: DispersiveSoil must be set before its property list is looked up, and
    /// stored values must reach that list before the groups are built, because each group reads its
    /// property's Id when created. Without a dispersive sub-object the groups are not filled here.
    /// </summary>
    private void SelectSoilClassificationObj(SpSoilClassificationObj soilClassificationObj)
    {
      if (soilClassificationObj == null) return;

      // If this yields null, the SoilClass getter later falls back to the dispersive class.
      SoilClass = soilClassificationObj.GetType<SpSoilClass>();

      // DISPERSIVE
      SpDispersiveSoil dispersiveSoil = soilClassificationObj.GetType<SpDispersiveSoil>();
      if (dispersiveSoil != null)
      {
        DispersiveSoil = dispersiveSoil;
        // Reads from SubType, because that is where SoilClassificationObj places the dispersive
        // properties.
        SetSelectedProperties(soilClassificationObj.SubType, DispersiveProperties[DispersiveSoil]);
        UpdateDispersiveSoilProperties();
      }

      UpdateSoilType();
    }

    #endregion

    #region Soil classification types

    SpDispersiveSoil DispersiveSoil
    {
      get { return _dispersiveSoil ?? (_dispersiveSoil = DispersiveTypes.First()); }
      set { _dispersiveSoil = value; }
    }

    SpRockySoil RockySoil
    {
      get { return _rockySoil ?? (_rockySoil = new SpRockySoil()); }
    }

    SpFrozenSoil FrozenSoil
    {
      get { return _frozenSoil ?? (_frozenSoil = new SpFrozenSoil()); }
    }

    SpSoilClass SoilClass
    {
      // Defaults to the dispersive class, in line with DispersiveSoil always having a value.
      get { return _soilClass ?? (_soilClass = new SpSoilClass { Type = SpSoilClass.Types.DispersiveSoil }); }
      set { _soilClass = value; }
    }

    /// <summary>
    /// All three flags are raised because switching one class on switches the others off. Validity,
    /// error text and the classification string follow.
    /// </summary>
    void UpdateSoilType()
    {
      RaisePropertyChanged(() => IsDispersiveSoil);
      RaisePropertyChanged(() => IsRockySoil);
      RaisePropertyChanged(() => IsFrozenSoil);
      RaisePropertyChanged(() => IsValid);
      RaisePropertyChanged(() => ErrorDescription);
      RaiseClassifyStringChanged();
    }

    /// <summary>
    /// Exposes the base class's Error under a bindable name and is raised alongside IsValid.
    /// </summary>
    public string ErrorDescription => Error;

    #endregion

    #region Soil Types

    static IEnumerable<SpDispersiveSoil> DispersiveTypes
    {
      get
      {
        // Every kind of dispersive soil of the code of rules that the model knows is offered.
        foreach (SpDispersiveSoil.Types type in Enum.GetValues(typeof(SpDispersiveSoil.Types)))
        {
          // Leaving None out keeps it from becoming a selectable subtype or a dictionary key.
          if (type != SpDispersiveSoil.Types.None)
            yield return new SpDispersiveSoil { Type = type };
        }
      }
    }

    Dictionary<SpDispersiveSoil, List<BaseSoil>> DispersiveProperties
    {
      get { return _dispersiveProperties ?? (_dispersiveProperties = CreateProperties(DispersiveTypes)); }
    }

    /// <summary>
    /// Keys are the soil type objects themselves. Each list is materialized once, so later edits to
    /// its property objects persist, and ToDictionary throws if two keys compare equal.
    /// </summary>
    private static Dictionary<T, List<BaseSoil>> CreateProperties<T>(IEnumerable<T> soilTypes) where T : ISoilType
    {
      return soilTypes.ToDictionary(soilType => soilType, soilType => soilType.GetProperties().ToList());
    }

    

    /// <summary>
    /// Returns a new list holding every property of the subtype, including those whose value was
    /// never chosen. The property objects are shared with the dictionary, not copied.
    /// </summary>
    static List<BaseSoil> GetSelectedProperties(IEnumerable<BaseSoil> allProperties)
    {
      return allProperties.ToList();
    }
    #endregion

    #region IClassificatorDlgVM Members

    /// <summary>
    /// Built anew on each read: the class goes in Data, with one sub-object for the frozen,
    /// dispersive or rocky soil. Only the dispersive sub-object carries properties. Returns null
    /// when the class is none or matches none of the three kinds.
    /// </summary>
    public SpSoilClassificationObj SoilClassificationObj
    {
      get
      {
        SpSoilClassificationObj obj = null;
        if (!SoilClass.IsNone)
        {
          if (SoilClass.IsFrozen)
          {
            obj = new SpSoilClassificationObj
            {
              Data = SoilClass,
              SubType = new SpSoilClassificationObj
              {
                Data = FrozenSoil
              }
            };
          }
          else if (SoilClass.IsDispersive)
          {
            obj = new SpSoilClassificationObj
            {
              Data = SoilClass,
              SubType = new SpSoilClassificationObj
              {
                Data = DispersiveSoil,
                Properties = GetSelectedProperties(DispersiveProperties[DispersiveSoil])
              }
            };
          }
          else if (SoilClass.IsRocky)
          {
            obj = new SpSoilClassificationObj
            {
              Data = SoilClass,
              SubType = new SpSoilClassificationObj
              {
                Data = RockySoil
              }
            };
          }
        }
        return obj;
      }
    }

    /// <summary>
    /// Recomputed on each read and may pass a null object to the helper.
    /// </summary>
    public string ClassificationString =>SpSoilClassificationHelper.CreateClassificationString(SoilClassificationObj);
    
    /// <summary>
    /// Public so that property groups can trigger it through IClassificatorDlgVM after changing a
    /// value.
    /// </summary>
    public void RaiseClassifyStringChanged()
    {
      RaisePropertyChanged(() => ClassificationString);
    }

    #endregion

    #region SoiType Commands

    /// <summary>
    /// Setting false is ignored, so only the option being switched on changes the class.
    /// UpdateSoilType then raises the other two, which read false.
    /// </summary>
    public bool IsDispersiveSoil
    {
      get => SoilClass.Type == SpSoilClass.Types.DispersiveSoil;
      set
      {
        if (!value) return;
        SoilClass.Type = SpSoilClass.Types.DispersiveSoil;
        UpdateSoilType();
      }
    }

    public bool IsRockySoil
    {
      get => SoilClass.Type == SpSoilClass.Types.RockySoil;
      set
      {
        if (!value) return;
        SoilClass.Type = SpSoilClass.Types.RockySoil;
        UpdateSoilType();
      }
    }

    public bool IsFrozenSoil
    {
      get => SoilClass.Type == SpSoilClass.Types.FrozenSoil;
      set
      {
        if (!value) return;
        SoilClass.Type = SpSoilClass.Types.FrozenSoil;
        UpdateSoilType();
      }
    }

    #endregion
  }

  /// <summary>
  /// ModelView группы однотипных свойств
  /// </summary>
  internal sealed class CheckBoxesGroupViewModel : GalaSoft.MvvmLight.ViewModelBase
  {
    private readonly ISoilIdentifier _soilProperty;
    private readonly IClassificatorDlgVM _classificatorDialogVm;
    /// <summary>
    /// Holds the collection this group lives in, which contains this group too and is filtered when
    /// scanning siblings.
    /// </summary>
    private readonly IEnumerable<CheckBoxesGroupViewModel> _propertyViewModels;
    /// <summary>
    /// Holds the value last applied to the property, starting from the property's Id.
    /// </summary>
    private Enum _selectedCheckBoxEnum;


    /// <summary>
    /// The enum type of the property's current Id decides which check boxes are offered. baseSoil
    /// is cast to both ISoilIdentifier and ISoilProperty, and both results are dereferenced here.
    /// </summary>
    public CheckBoxesGroupViewModel(BaseSoil baseSoil, IClassificatorDlgVM classificatorDialogVm, IEnumerable<CheckBoxesGroupViewModel> propertyViewModels)
    {
      _propertyViewModels = propertyViewModels;
      _soilProperty = baseSoil as ISoilIdentifier;
      _classificatorDialogVm = classificatorDialogVm;
      _selectedCheckBoxEnum = _soilProperty.Id;

      ISoilProperty soilProperty = baseSoil as ISoilProperty;
      CheckBoxesCollection = new List<CheckBoxItemViewModel>
                             (
                               Enum.GetValues(_selectedCheckBoxEnum.GetType()).Cast<Enum>()
                                   .Skip(1) // Пропускаем "Не определено"
                                   .Where(enumItem => !soilProperty.IsHiddenProperty(enumItem))
                                   .Select(itemEnum =>
                                     {
                                       CheckBoxItemViewModel itemCheckBoxVm = new CheckBoxItemViewModel(itemEnum,
                                         SoilClassificationHelper.GetDescription(itemEnum, baseSoil.Feminine));
                                       // The current value is checked before the handler is
                                       // attached, so construction does not run any selection
                                       // logic.
                                       if (_selectedCheckBoxEnum.Equals(itemEnum)) itemCheckBoxVm.IsChecked = true;
                                       itemCheckBoxVm.PropertyChanged += CheckBoxItemViewModel_PropertyChanged;
                                       return itemCheckBoxVm;
                                     }
                                   )
                             );
      // Without a table name, GroupBoxHeader stays null.
      if (!string.IsNullOrEmpty(soilProperty.TableName)) GroupBoxHeader = soilProperty.TableName;
    }

    #region Properties

    public List<CheckBoxItemViewModel> CheckBoxesCollection { get; private set; }

    public string GroupBoxHeader { get; private set; }


    /// <summary>
    /// Groups of these two property types exclude each other, so choosing in one clears the other.
    /// </summary>
    private bool IsLargeSoilByRcwOrKfr
    {
      get { return _soilProperty is Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.LargeSoilByRcw || _soilProperty is Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.LargeSoilByKfr; }
    }

    private bool IsFrozenSaltedSoilByDsal
    {
      get { return _soilProperty is Sybedor.Calculates.SoilClassification.Properties.FrozenSoils.FrozenContinentalSaltedSoilByDsal || _soilProperty is Sybedor.Calculates.SoilClassification.Properties.FrozenSoils.FrozenMarineSaltedSoilByDsal; }
    }

    /// <summary>
    /// A not-salted-by-T group conflicts with a Dsal group only while the Dsal side holds a salted
    /// value.
    /// </summary>
    private bool IsFrozenNotSaltedByT
    {
      get { return _soilProperty is FrozenProperties.FrozenNotSaltedRockySoilByT || _soilProperty is FrozenProperties.FrozenNotSaltedSoilByT || _soilProperty is FrozenProperties.FrozenNotSaltedLoamySoilByT; }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Reacts only to IsChecked. Unchecking the current value resets the property to the enum's
    /// first value. Unchecking any other item, as happens when this handler clears the rest,
    /// changes nothing.
    /// </summary>
    private void CheckBoxItemViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      CheckBoxItemViewModel checkBoxItemVm = sender as CheckBoxItemViewModel;
      if (checkBoxItemVm == null || e.PropertyName != nameof(CheckBoxItemViewModel.IsChecked)) return;

      if (!checkBoxItemVm.IsChecked)
      {
        if (!_selectedCheckBoxEnum.Equals(checkBoxItemVm.CheckBoxEnum)) return;
        SelectCheckBoxByEnum((Enum)Enum.GetValues(_selectedCheckBoxEnum.GetType()).GetValue(0)); // Выбираем "Не определен"
        return;
      }

      // This is applied before the other items are cleared, because each cleared item re-enters
      // this handler with IsChecked false, and by then it no longer matches the recorded
      // selection. If TrySetId refuses the value, the old selection stays recorded and clearing
      // its item resets the property.
      SelectCheckBoxByEnum(checkBoxItemVm.CheckBoxEnum);
      foreach (CheckBoxItemViewModel checkBoxVm in CheckBoxesCollection.Where(x => x != checkBoxItemVm)) checkBoxVm.IsChecked = false;

      foreach (CheckBoxesGroupViewModel propertyVm in _propertyViewModels.Where(item => item != this))
      {
        // Because && binds tighter than ||, the first test is two paired checks. For example, once
        // a Dsal group holds a salted value, choosing in it clears a not-salted-by-T group.
        // Choosing a not-salted-by-T value clears a Dsal group only if that group is salted.
        if (IsLargeSoilByRcwOrKfr && propertyVm.IsLargeSoilByRcwOrKfr || IsFrozenSaltedSoilByDsal && propertyVm.IsFrozenSaltedSoilByDsal) UncheckProperty(propertyVm);
        else if (IsFrozenNotSaltedByT && propertyVm.IsFrozenSaltedSoilByDsal) UncheckSaltedSoilProperties(propertyVm._soilProperty, propertyVm);
        else if (IsFrozenSaltedSoilByDsal && propertyVm.IsFrozenNotSaltedByT) UncheckSaltedSoilProperties(_soilProperty, propertyVm);
      }
    }

    /// <summary>
    /// Clears the first checked item of another group. That item's own handler then resets that
    /// group's property to its first enum value.
    /// </summary>
    private static void UncheckProperty(CheckBoxesGroupViewModel propertyVM)
    {
      CheckBoxItemViewModel checkedItem = propertyVM.CheckBoxesCollection.FirstOrDefault(item => item.IsChecked);
      if (checkedItem != null) checkedItem.IsChecked = false;
    }

    /// <summary>
    /// property is whichever side holds the Dsal value, and propertyVM is the group to clear.
    /// </summary>
    private static void UncheckSaltedSoilProperties(ISoilIdentifier property, CheckBoxesGroupViewModel propertyVM)
    {
      FrozenProperties.FrozenContinentalSaltedSoilByDsal continentalDsal = property as FrozenProperties.FrozenContinentalSaltedSoilByDsal;
      if (continentalDsal != null)
      {
        // A salted soil conflicts: continental salting has one salted value, marine salting three
        // degrees.
        if (continentalDsal.Type == FrozenProperties.FrozenContinentalSaltedSoilByDsal.Properties.Salted) UncheckProperty(propertyVM);
        return;
      }

      // Any of the three marine salting degrees counts as a conflict.
      FrozenProperties.FrozenMarineSaltedSoilByDsal marinDsal = property as FrozenProperties.FrozenMarineSaltedSoilByDsal;
      if (marinDsal != null)
      {
        if (marinDsal.Type == FrozenProperties.FrozenMarineSaltedSoilByDsal.Properties.SlightlySalted ||
            marinDsal.Type == FrozenProperties.FrozenMarineSaltedSoilByDsal.Properties.MiddleSalted ||
            marinDsal.Type == FrozenProperties.FrozenMarineSaltedSoilByDsal.Properties.HeavilySalted) UncheckProperty(propertyVM);
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// When TrySetId refuses the value, nothing is recorded and the classification string is not
    /// refreshed.
    /// </summary>
    private void SelectCheckBoxByEnum(Enum checkBoxEnum)
    {
      if (!_soilProperty.TrySetId(checkBoxEnum)) return;
      _selectedCheckBoxEnum = checkBoxEnum;
      _classificatorDialogVm.RaiseClassifyStringChanged();
    }

    #endregion
  }

  /// <summary>
  /// ModelView отдельного свойства - чекбокса
  /// </summary>
  internal sealed class CheckBoxItemViewModel : GalaSoft.MvvmLight.ViewModelBase
  {
    private bool _isChecked;
    /// <summary>
    /// Equals nameof(IsChecked), which the group handler compares against.
    /// </summary>
    public const string IsCheckedPropertyName = "IsChecked";

    public CheckBoxItemViewModel(Enum checkBoxEnum, string description)
    {
      CheckBoxEnum = checkBoxEnum;
      Description = description;
    }

    #region Properties
    public Enum CheckBoxEnum { get; private set; }

    public string Description { get; private set;}

    public bool IsChecked
    {
      get { return _isChecked; }
      set
      {
        // Setting true on an unchecked item checks it, setting true on a checked item unchecks it,
        // and setting false unchecks. For _isChecked true and value true, (true && true) == false
        // is false, so the result is false. The change is raised on every set, so group handlers
        // run each time.
        _isChecked = (_isChecked && value) == false && value;
        RaisePropertyChanged(IsCheckedPropertyName);
      }
    }
    #endregion
  }
}
