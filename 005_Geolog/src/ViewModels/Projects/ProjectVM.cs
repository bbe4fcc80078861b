/*
 * Wraps a Project for the WPF UI. Each property reads and writes straight through to the project's
 * Description, its Settings or its ClimateSettings, and calls Modify with the property expression
 * only after a real change. Some setters also raise events so other view models can recompute
 * dependent data; the two recalculation switches raise theirs inside a BusyStateHelper scope. The
 * constructor builds the child table view models and loads the two climate tables, seeding default
 * rows when the stored lists are null. Choosing a city sends a modal dialog message through the
 * MvvmLight messenger, and a confirmed dialog copies its climate record into the climate
 * properties and rewrites both tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.Rules;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Projects.Climate;
using Common.EnumExtensions;
using Common.Utils;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Projects;
using Sybedor.Projects.Climate;

namespace Geolog.ViewModels.Projects
{
	public sealed class ProjectVM : BaseItemVM<Project>
	{
		/// <summary>
		/// Both shortcuts re-read DataObject on every access, so after the wrapped project is
		/// replaced every property reads the new object's settings without any rewiring.
		/// </summary>
		private ProjectSettings Settings => DataObject.Settings;
		private ClimateSettings ClimateSettings => DataObject.ClimateSettings;
			
		/// <summary>
		/// Acts only when this view model is the project currently open, matched by Guid; with no
		/// open project (null) or a different one it returns at once. The navigator and the main
		/// window caption are then told to refresh because both display the project name.
		/// </summary>
		private void UpdateNameDependecies() {
			GeoModelVM geoModel = VMLocator.ModelStatic;
			if (geoModel.CurrentProjectVM == null || geoModel.CurrentProjectVM.Guid != this.Guid)
				return;
			MainVM mainVm = VMLocator.GlobalStatic.MainVM;
			mainVm.NavigatorVM.RaiseProjectNameChanged();
			mainVm.RaiseAppCaptionChanged();
		}

		#region Properties

		#region data from project

		/// <summary>
		/// Setters here share one pattern: return early on an equal value so Modify runs only for
		/// real changes, then write to the data object, then call Modify with the property
		/// expression.
		/// </summary>
		public string ProjectDescription
		{
			get => DataObject.Description;
			set
			{
				if (DataObject.Description == value)
					return;
				DataObject.Description = value;
				Modify( () => ProjectDescription );
			}
		}

		/// <summary>
		/// StartWorksDate and EndWorksDate are checked against each other by the ordering rule
		/// built in CreateRules.
		/// </summary>
		public DateTime? StartWorksDate
		{
			get => Settings.StartWorksDate;
			set
			{
				if (Settings.StartWorksDate == value)
					return;
				Settings.StartWorksDate = value;
				Modify( () => StartWorksDate );
			}
		}
		public DateTime? EndWorksDate
		{
			get => Settings.EndWorksDate;
			set
			{
				if (Settings.EndWorksDate == value)
					return;
				Settings.EndWorksDate = value;
				Modify( () => EndWorksDate );
			}
		}

		public string GeomorphologicalPosition
		{
			get => Settings.GeomorphologicalPosition;
			set
			{
				if (Settings.GeomorphologicalPosition == value)
					return;
				Settings.GeomorphologicalPosition = value;
				Modify(() => GeomorphologicalPosition);
			}
		}
		public string Relief
		{
			get => Settings.Relief;
			set
			{
				if (Settings.Relief == value)
					return;
				Settings.Relief = value;
				Modify( () => Relief );
			}
		}
		public string Hydrography
		{
			get => Settings.Hydrography;
			set
			{
				if (Settings.Hydrography == value)
					return;
				Settings.Hydrography = value;
				Modify(() => Hydrography);
			}
		}
		public string Region
		{
			get => Settings.Region;
			set
			{
				if (Settings.Region == value)
					return;
				Settings.Region = value;
				Modify(() => Region);
			}
		}

		#region Климат

		/// <summary>
		/// Built lazily on first read and kept as an array, so repeated reads by bindings reuse it
		/// rather than calling GetEnumValuesAndDescriptions again.
		/// </summary>
		private KeyValuePair<AreaHumidity,string>[] _areaHumidityList;
		public IEnumerable<KeyValuePair<AreaHumidity, string>> AreaHumidityList
		{
			get
			{
				return _areaHumidityList ?? (_areaHumidityList =
							  EnumUtils.GetEnumValuesAndDescriptions<AreaHumidity>().ToArray());
			}
		}

		public AreaHumidity AreaHumidity
		{
			get => ClimateSettings.AreaHumidity;
			set
			{
				if (ClimateSettings.AreaHumidity == value) return;
				ClimateSettings.AreaHumidity = value;
				Modify(() => AreaHumidity);
			}
		}

		/// <summary>
		/// Nullable doubles are compared with MathUtils.Equals rather than ==, here and in the
		/// other numeric climate setters. The rule in CreateRules limits this value to -100..100 °C
		/// and accepts null.
		/// </summary>
		public double? YearlyAverageTemperature
		{
			get => ClimateSettings.YearlyAverageTemperature;
			set
			{
				if (MathUtils.Equals(ClimateSettings.YearlyAverageTemperature, value))
					return;
				ClimateSettings.YearlyAverageTemperature = value;
				Modify(() => YearlyAverageTemperature);
				_yearlyAverageTemperatureChanged.Invoke(); //т.е. вызываем вручную, по-другому нельзя - т.к. данный класс является компонентом, то система не знает как его обновить

			}
		}

		/// <summary>
		/// Backs the custom event accessors below: subscribers are stored in the helper instead of
		/// a delegate field, and Invoke calls them.
		/// </summary>
		private readonly WeakEventImplAction _yearlyAverageTemperatureChanged =
			new WeakEventImplAction();

		public event Action YearlyAverageTemperatureChanged
		{
			add{_yearlyAverageTemperatureChanged.AddSubscriber(value);}
			remove{_yearlyAverageTemperatureChanged.RemoveSubscriber(value);}
		}

		/// <summary>
		/// Has no setter; its change notification is raised from OnClimateTemperatureTableChanged
		/// when the monthly table is edited.
		/// </summary>
		public double? AverageWinterTemperature => ClimateSettings.AverageWinterTemperature;

		 public SolidParticlesDensityTableVm PsTableVm { get; private set; }
		public WaterFormulaSettingsVM WaterFormulaVm { get; private set; }
		public LocalProjectWithServerLinkVm LinkVm { get; private set; }

		/// <summary>
		/// Raised only from the CalcFrozenSoilBySnipOrSp setter.
		/// </summary>
		private readonly WeakEventImplAction _recalcFrozenProbesBySpOrSnip =
			new WeakEventImplAction();

		public event Action RecalcFrozenProbesBySpOrSnip{
			add{_recalcFrozenProbesBySpOrSnip.AddSubscriber(value);}
			remove{_recalcFrozenProbesBySpOrSnip.RemoveSubscriber(value);}
		}

		/// <summary>
		/// After Modify, the recalculation event is raised inside a BusyStateHelper(true) scope, so
		/// subscribers run while the busy state is set; the using block disposes it even if a
		/// subscriber throws.
		/// </summary>
		public bool CalcDniisByFormula
		{
			get { return Settings.CalcDalNiisByFormula; }
			set
			{
				if (Settings.CalcDalNiisByFormula == value) return;
				Settings.CalcDalNiisByFormula = value;
				Modify( () => CalcDniisByFormula );
				using(new BusyStateHelper(true))
				{
					_recalcDalniisByFormulaOrChart.Invoke();}
				}
		}

		private readonly WeakEventImplAction _recalcDalniisByFormulaOrChart =
			new WeakEventImplAction();

		public event Action RecalcDalniisByFormulaOrChart{
			add{_recalcDalniisByFormulaOrChart.AddSubscriber(value);}
			remove{_recalcDalniisByFormulaOrChart.RemoveSubscriber(value);}
		}

		/// <summary>
		/// Maps to Settings.CalcFrozenSoilBySnip; a change raises RecalcFrozenProbesBySpOrSnip
		/// inside the same busy scope as CalcDniisByFormula.
		/// </summary>
		public bool CalcFrozenSoilBySnipOrSp
		{
			get => Settings.CalcFrozenSoilBySnip;
			set
			{
				if (Settings.CalcFrozenSoilBySnip == value) return;
				Settings.CalcFrozenSoilBySnip = value;
				Modify( () => CalcFrozenSoilBySnipOrSp );
				using(new BusyStateHelper(true))
				{
					_recalcFrozenProbesBySpOrSnip.Invoke();
				}
			}
		}		


		/// <summary>
		/// Lazily cached in the same way as AreaHumidityList; it supplies the choices for ColdWind
		/// and HotWind.
		/// </summary>
		private KeyValuePair<WindDirection,string>[] _windDirectionList;
		public IEnumerable<KeyValuePair<WindDirection, string>> WindDirectionList
		{
			get
			{
				return _windDirectionList ?? (_windDirectionList =
				                       EnumUtils.GetEnumValuesAndDescriptions<WindDirection>().ToArray());
			}
		}

		public string City
		{
			get => ClimateSettings.City;
			set {
				if (ClimateSettings.City == value) return;
				ClimateSettings.City = value;
				Modify(() => City);
			}
		}

		public double? MinT
		{
			get => ClimateSettings.MinT;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MinT, value))
					return;
				ClimateSettings.MinT = value;
				Modify(()=>MinT);
			}
		}

		public double? MidColdTAmp
		{
			get => ClimateSettings.MidColdTAmp;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MidColdTAmp, value))
					return;
				ClimateSettings.MidColdTAmp = value;
				Modify(()=>MidColdTAmp);
			}
		}

		public double? ColdHumidity
		{
			get => ClimateSettings.ColdHumidity;
			set
			{
				if (MathUtils.Equals(ClimateSettings.ColdHumidity, value))
					return;
				ClimateSettings.ColdHumidity = value;
				Modify(()=>ColdHumidity);
			}
		}

		public double? At15ColdHumidity
		{
			get => ClimateSettings.At15ColdHumidity;
			set
			{
				if (MathUtils.Equals(ClimateSettings.At15ColdHumidity, value))
					return;
				ClimateSettings.At15ColdHumidity = value;
				Modify(()=>At15ColdHumidity);
			}
		}

		public double? ColdRain
		{
			get => ClimateSettings.ColdRain;
			set
			{
				if (MathUtils.Equals(ClimateSettings.ColdRain, value))
					return;
				ClimateSettings.ColdRain = value;
				Modify(()=>ColdRain);
			}
		}

		/// <summary>
		/// Enum values are compared with == here, unlike the numeric setters.
		/// </summary>
		public WindDirection ColdWind
		{
			get => ClimateSettings.ColdWind;
			set { if (ClimateSettings.ColdWind==value) return; ClimateSettings.ColdWind = value; Modify(()=>ColdWind);}
		}

		public double? MaxColdWindSpeed
		{
			get => ClimateSettings.MaxColdWindSpeed;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxColdWindSpeed, value))
					return;
				ClimateSettings.MaxColdWindSpeed = value;
				Modify(()=>MaxColdWindSpeed);
			}
		}

		public double? MidColdWindSpeed
		{
			get => ClimateSettings.MidColdWindSpeed;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MidColdWindSpeed, value))
					return;
				ClimateSettings.MidColdWindSpeed = value;
				Modify(()=>MidColdWindSpeed);
			}
		}

		public double? Bp
		{
			get => ClimateSettings.Bp;
			set
			{
				if (MathUtils.Equals(ClimateSettings.Bp, value))
					return;
				ClimateSettings.Bp = value;
				Modify(()=>Bp);
			}
		}

		public double? MidHotT
		{
			get => ClimateSettings.MidHotT;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MidHotT, value))
					return;
				ClimateSettings.MidHotT = value;
				Modify(()=>MidHotT);
			}
		}

		public double? MaxT
		{
			get => ClimateSettings.MaxT;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxT, value))
					return;
				ClimateSettings.MaxT = value;
				Modify(()=>MaxT);
			}
		}

		public double? MidHotTAmp
		{
			get => ClimateSettings.MidHotTAmp;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MidHotTAmp, value))
					return;
				ClimateSettings.MidHotTAmp = value;
				Modify(()=>MidHotTAmp);
			}
		}

		public double? HotHumidity
		{
			get => ClimateSettings.HotHumidity;
			set
			{
				if (MathUtils.Equals(ClimateSettings.HotHumidity, value))
					return;
				ClimateSettings.HotHumidity = value;
				Modify(()=>HotHumidity);
			}
		}

		public double? At15HotHumidity
		{
			get => ClimateSettings.At15HotHumidity;
			set
			{
				if (MathUtils.Equals(ClimateSettings.At15HotHumidity, value))
					return;
				ClimateSettings.At15HotHumidity = value;
				Modify(()=>At15HotHumidity);
			}
		}

		public double? HotRain
		{
			get => ClimateSettings.HotRain;
			set
			{
				if (MathUtils.Equals(ClimateSettings.HotRain, value))
					return;
				ClimateSettings.HotRain = value;
				Modify(()=>HotRain);
			}
		}

		public double? MaxRain
		{
			get => ClimateSettings.MaxRain;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxRain, value))
					return;
				ClimateSettings.MaxRain = value;
				Modify(()=>MaxRain);
			}
		}

		public WindDirection HotWind
		{
			get => ClimateSettings.HotWind;
			set
			{
				if (ClimateSettings.HotWind == value)
					return;
				ClimateSettings.HotWind = value;
				Modify(()=>HotWind);
			}
		}

		public double? MaxHotWindSpeed
		{
			get => ClimateSettings.MaxHotWindSpeed;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxHotWindSpeed, value))
					return;
				ClimateSettings.MaxHotWindSpeed = value;
				Modify(()=>MaxHotWindSpeed);
			}
		}

		public double? MidP
		{
			get => ClimateSettings.MidP;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MidP, value))
					return;
				ClimateSettings.MidP = value;
				Modify(()=>MidP);
			}
		}

		/// <summary>
		/// This property and the other T098/T092/T095/T094 properties are filled by
		/// ClimateDialogCallback, which matches each entry's Prov value against 0.98, 0.92 or 0.95.
		/// </summary>
		public double? MaxColdDayT098
		{
			get => ClimateSettings.MaxColdDayT098;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxColdDayT098, value))
					return;
				ClimateSettings.MaxColdDayT098 = value;
				Modify( () => MaxColdDayT098 );
			}
		}

		public double? MaxColdDayT092
		{
			get => ClimateSettings.MaxColdDayT092;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxColdDayT092, value))
					return;
				ClimateSettings.MaxColdDayT092 = value;
				Modify( () => MaxColdDayT092 );
			}
		}

		public double? MaxCold5DayT098
		{
			get => ClimateSettings.MaxCold5DayT098;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxCold5DayT098, value))
					return;
				ClimateSettings.MaxCold5DayT098 = value;
				Modify( () => MaxCold5DayT098 );
			}
		}

		public double? MaxCold5DayT092
		{
			get => ClimateSettings.MaxCold5DayT092;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxCold5DayT092, value))
					return;
				ClimateSettings.MaxCold5DayT092 = value;
				Modify( () => MaxCold5DayT092 );
			}
		}                                  
		
		public double? ColdDayT094
		{
			get => ClimateSettings.ColdDayT094;
			set
			{
				if (MathUtils.Equals(ClimateSettings.ColdDayT094, value))
					return;
				ClimateSettings.ColdDayT094 = value;
				Modify( () => ColdDayT094 );
			}
		}

		public double? MaxHotDayT098
		{
			get => ClimateSettings.MaxHotDayT098;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxHotDayT098, value))
					return;
				ClimateSettings.MaxHotDayT098 = value;
				Modify( () => MaxHotDayT098 );
			}
		}

		public double? MaxHotDayT095
		{
			get => ClimateSettings.MaxHotDayT095;
			set
			{
				if (MathUtils.Equals(ClimateSettings.MaxHotDayT095, value))
					return;
				ClimateSettings.MaxHotDayT095 = value;
				Modify( () => MaxHotDayT095 );
			}
		}

		/// <summary>
		/// These five read-only values come straight from ClimateSettings; they are re-announced
		/// together in OnClimateTemperatureTableChanged.
		/// </summary>
		public double? MidNegativeT => ClimateSettings.MidNegativeT;
				
		public double? SumNegativeT => ClimateSettings.SumNegativeT;

		public double? MidPositiveT => ClimateSettings.MidPositiveT;

		public double? PeriodNegativeT => ClimateSettings.PeriodNegativeT;

		public double? PeriodPositiveT => ClimateSettings.PeriodPositiveT;

		/// <summary>
		/// This setter and the next two also raise TableTemperatureChanged, the same event the
		/// monthly table edits raise, so listeners recompute from one signal.
		/// </summary>
		public double? WinterHeightSnowCover
		{
			get => ClimateSettings.WinterHeightSnowCover;
			set
			{
				if (MathUtils.Equals(ClimateSettings.WinterHeightSnowCover, value))
					return;
				ClimateSettings.WinterHeightSnowCover = value;
				Modify(() => WinterHeightSnowCover);
				_tableTemperatureChanged.Invoke();
			}
		}

		public double? WinterDensitySnowCover
		{
			get => ClimateSettings.WinterDensitySnowCover;
			set
			{
				if (MathUtils.Equals(ClimateSettings.WinterDensitySnowCover, value))
					return;
				ClimateSettings.WinterDensitySnowCover = value;
				Modify(() => WinterDensitySnowCover);
				_tableTemperatureChanged.Invoke();
			}
		}

		public double? NormDepthSeasonThawing
		{
			get => ClimateSettings.NormDepthSeasonThawing;
			set
			{
				if (MathUtils.Equals(ClimateSettings.NormDepthSeasonThawing, value))
					return;
				ClimateSettings.NormDepthSeasonThawing = value;
				Modify(() => NormDepthSeasonThawing);
				_tableTemperatureChanged.Invoke();
			}
		}
		public ClimateTemperatureTableVM ClimateTemperatureTable { get; private set; }

		private readonly WeakEventImplAction _tableTemperatureChanged =
			new WeakEventImplAction();

		public event Action TableTemperatureChanged
		{
			add
			{ _tableTemperatureChanged.AddSubscriber(value); }
			remove{_tableTemperatureChanged.RemoveSubscriber(value);}
		}

		/// <summary>
		/// Creates a fresh table view model on each call. If the stored list is null, twelve rows
		/// carrying only a month label are built and stored back into ClimateSettings before
		/// RefreshTable, so the table is filled from the settings' own list. The change handler is
		/// attached after the refresh, so it is not attached during this initial fill.
		/// </summary>
		private void LoadClimateTemperatureData()
		{
			ClimateTemperatureTable = new ClimateTemperatureTableVM();
			if (ClimateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems == null)
			{
				string[] monthNames = new[] {"янв", "фев", "март", "апр", "май", "июнь", "июль", "авг", "сен", "окт", "ноя", "дек"};
				List<ClimateTemperatureTableItem> l = new List<ClimateTemperatureTableItem>();
				foreach (string monthName in monthNames)
					l.Add(new ClimateTemperatureTableItem {Month = monthName});
				ClimateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems = l;
			}
			ClimateTemperatureTable.RefreshTable(ClimateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems);
			ClimateTemperatureTable.ClimateTemperatureTableChanged += OnClimateTemperatureTableChanged;
		}

		/// <summary>
		/// Announces the six derived values read from ClimateSettings, then forwards the change to
		/// TableTemperatureChanged subscribers.
		/// </summary>
		private void OnClimateTemperatureTableChanged(object sender, EventArgs eventArgs)
		{
			Modify(() => AverageWinterTemperature);
			Modify(() => MidNegativeT);
			Modify(() => SumNegativeT);
			Modify(() => MidPositiveT);
			Modify(() => PeriodNegativeT);
			Modify(() => PeriodPositiveT);
			_tableTemperatureChanged.Invoke();
		}

		public ColdTemperatureTableVM ColdTemperatureTable { get; private set; }

		/// <summary>
		/// Same pattern as the monthly table: a null stored list is replaced by three rows with
		/// only the TLess label set, for the ≤0, ≤8 and ≤10 °C thresholds.
		/// </summary>
		private void LoadColdTemperatureData()
		{
			ColdTemperatureTable = new ColdTemperatureTableVM();
			if (ClimateSettings.ColdTemperatureTable.ColdTemperatureTableItems == null)
			{
				List<ColdTemperatureTableItem> l = new List<ColdTemperatureTableItem>();
				l.Add(new ColdTemperatureTableItem{TLess = "<=0 °C"});
				l.Add(new ColdTemperatureTableItem { TLess = "<=8 °C" });
				l.Add(new ColdTemperatureTableItem { TLess = "<=10 °C" });
				ClimateSettings.ColdTemperatureTable.ColdTemperatureTableItems = l;
			}
			ColdTemperatureTable.RefreshTable(ClimateSettings.ColdTemperatureTable.ColdTemperatureTableItems);
			ColdTemperatureTable.ColdTemperatureTableChanged += OnColdTemperatureTableChanged;
		}

		private void OnColdTemperatureTableChanged(object sender, EventArgs eventArgs)
		{
			
		}

		#endregion

		#endregion

		#endregion
				
		/// <summary>
		/// The two settings tables get a lambda that reads DataObject.Settings on each call, plus
		/// this item's Modify, so their edits are reported through this view model. The climate
		/// tables load last because they read ClimateSettings from the DataObject that the base
		/// constructor receives.
		/// </summary>
		public ProjectVM(Project project, ICollectionViewModel collectionVm)
			: base(project, collectionVm)
		{
			PsTableVm = new SolidParticlesDensityTableVm(() => DataObject.Settings.PsTable, Modify);
			WaterFormulaVm = new WaterFormulaSettingsVM(() => DataObject.Settings.WaterFormulaTable, Modify);
			LinkVm = new LocalProjectWithServerLinkVm(VMLocator.SourceCmdsHolderStatic.LocalWithServerWork);

			SelectClimateCityCommand = new RelayCommand<object>(ShowClimateDialog);
			LoadClimateTemperatureData();
			LoadColdTemperatureData();
		}

		/// <summary>
		/// The project is valid only when the base rules and both child tables are valid.
		/// </summary>
		public override bool IsValid { get { return base.IsValid && PsTableVm.IsValid && WaterFormulaVm.IsValid; } }
		public override string Error
		{
			get
			{
				// A newline separator is added only when base.Error is not null. Null pieces
				// concatenate as empty, so base "A", PsTable "B" and Water null give "A" + newline
				// + "B".
				string error = base.Error + (base.Error == null ? string.Empty : Environment.NewLine);
				return error + PsTableVm.Error + WaterFormulaVm.Error;
				
			}
		}

		protected override string NameFieldTitle { get { return "Номер проекта"; } }
		/// <summary>
		/// One checkEndDateValid delegate is registered under both date property names, so a start
		/// of the 10th with an end of the 5th flags both fields; if either date is null, the check
		/// passes. The bounds -100 and 100 appear in both the message and the range check, so they
		/// stay in agreement.
		/// </summary>
		protected override List<BaseRule> CreateRules()
		{
			List<BaseRule> rules = base.CreateRules();
		    Func<bool> checkEndDateValid = () => StartWorksDate == null || EndWorksDate == null || StartWorksDate <= EndWorksDate;
            rules.Add(new DelegateRule(CommonHelpers.GetInstancePropertyName(() => StartWorksDate), "Дата окончания работ не может быть меньшей от даты начала работ", checkEndDateValid));
			rules.Add(new DelegateRule(CommonHelpers.GetInstancePropertyName(() => EndWorksDate), "Дата окончания работ не может быть меньшей от даты начала работ", checkEndDateValid));
			rules.Add(new DelegateRule (CommonHelpers.GetInstancePropertyName(() => YearlyAverageTemperature), String.Format("Значение среднегодовой температуры должно быть в пределах от {0} до {1} °C", -100.0, 100.0), ()=> !YearlyAverageTemperature.HasValue || MathUtils.RangeLeftClosedRightClosed(YearlyAverageTemperature.Value, -100.0, 100.0)));


			return rules;
		}
		/// <summary>
		/// Refreshes the navigator and caption after the base handling of a name change.
		/// </summary>
		protected override void OnNameChanged()
		{
			base.OnNameChanged();
			UpdateNameDependecies();
		}

		/// <summary>
		/// When the wrapped project is replaced, the displayed name may change as well, so the same
		/// refresh runs.
		/// </summary>
		protected override void OnDataObjectChanged()
		{
			UpdateNameDependecies();
		}		

		public RelayCommand<object> SelectClimateCityCommand { get; private set; }

		/// <summary>
		/// The message carries a new dialog view model preset to the current City, the callback and
		/// the invoking element; a messenger subscriber elsewhere shows the dialog and calls
		/// ClimateDialogCallback with the confirmed flag.
		/// </summary>
		private void ShowClimateDialog(object invocator)
		{
			ModalDialogMessage<ClimateDialogViewModel> msg = new ModalDialogMessage<ClimateDialogViewModel>(new ClimateDialogViewModel{City = City}, ClimateDialogCallback, invocator);
			Messenger.Default.Send(msg);
		}

		private void ClimateDialogCallback(bool confirmed, ClimateDialogViewModel dialogVm)
		{
			if (confirmed)
			{
				City = dialogVm.City;
				MinT = DecimalConvertation.ToDouble(dialogVm.Climat.Mint);
				MidColdTAmp = DecimalConvertation.ToDouble(dialogVm.Climat.Midcoldtamp);
				ColdHumidity = DecimalConvertation.ToDouble(dialogVm.Climat.Coldhumidity);
				At15ColdHumidity = DecimalConvertation.ToDouble(dialogVm.Climat.At15ColdHumidity);
				ColdRain = DecimalConvertation.ToDouble(dialogVm.Climat.Coldrain);
				ColdWind = GetWindDirectionFromDescription(dialogVm.Climat.Coldwind);
				MaxColdWindSpeed = DecimalConvertation.ToDouble(dialogVm.Climat.Maxcoldwindspeed);
				MidColdWindSpeed = DecimalConvertation.ToDouble(dialogVm.Climat.Midcoldwindspeed);
				Bp = DecimalConvertation.ToDouble(dialogVm.Climat.Bp);
				MidHotT = DecimalConvertation.ToDouble(dialogVm.Climat.Midhott);
				MaxT = DecimalConvertation.ToDouble(dialogVm.Climat.Maxt);
				MidHotTAmp = DecimalConvertation.ToDouble(dialogVm.Climat.Midhottamp);
				HotHumidity = DecimalConvertation.ToDouble(dialogVm.Climat.Hothumidity);
				At15HotHumidity = DecimalConvertation.ToDouble(dialogVm.Climat.At15HotHumidity);
				HotRain = DecimalConvertation.ToDouble(dialogVm.Climat.Hotrain);
				MaxRain = DecimalConvertation.ToDouble(dialogVm.Climat.Maxrain);
				HotWind = GetWindDirectionFromDescription(dialogVm.Climat.Hotwind);
				MaxHotWindSpeed = DecimalConvertation.ToDouble(dialogVm.Climat.Maxhotwindspeed);
				YearlyAverageTemperature = DecimalConvertation.ToDouble(dialogVm.Climat.Midt);
				MidP = DecimalConvertation.ToDouble(dialogVm.Climat.Midp);
				// Each entry is matched by its Prov value. Entries with any other Prov are
				// ignored, a repeated Prov lets the last one win, and a property with no matching
				// entry keeps its old value.
				foreach (var mcditem in dialogVm.Climat.Maxcolddayt.Mcditem)
				{
					if (MathUtils.Equals(DecimalConvertation.ToDouble(mcditem.Prov), 0.98))
						MaxColdDayT098 = DecimalConvertation.ToDouble(mcditem.Text);
					if (MathUtils.Equals(DecimalConvertation.ToDouble(mcditem.Prov), 0.92))
						MaxColdDayT092 = DecimalConvertation.ToDouble(mcditem.Text);

				}
				foreach (var mcditem in dialogVm.Climat.MaxCold5DayT.Mcditem)
				{
					if (MathUtils.Equals(DecimalConvertation.ToDouble(mcditem.Prov), 0.98))
						MaxCold5DayT098 = DecimalConvertation.ToDouble(mcditem.Text);
					if (MathUtils.Equals(DecimalConvertation.ToDouble(mcditem.Prov), 0.92))
						MaxCold5DayT092 = DecimalConvertation.ToDouble(mcditem.Text);

				}
				// Colddayt holds a single item rather than a list, so its text is read directly.
				ColdDayT094 = DecimalConvertation.ToDouble(dialogVm.Climat.Colddayt.Mcditem.Text);
				foreach (var mcditem in dialogVm.Climat.Maxhotdayt.Mcditem)
				{
					if (MathUtils.Equals(DecimalConvertation.ToDouble(mcditem.Prov), 0.98))
						MaxHotDayT098 = DecimalConvertation.ToDouble(mcditem.Text);
					if (MathUtils.Equals(DecimalConvertation.ToDouble(mcditem.Prov), 0.95))
						MaxHotDayT095 = DecimalConvertation.ToDouble(mcditem.Text);

				}
				// Month names here come from the dialog data rather than from the labels seeded in
				// LoadClimateTemperatureData.
				List<ClimateTemperatureTableItem> temperatures = new List<ClimateTemperatureTableItem>();
				foreach (Month month in dialogVm.Climat.Mouthclimat.Month)
				{
					temperatures.Add((new ClimateTemperatureTableItem
					{
						Month = month.Name,
						T = DecimalConvertation.ToDouble(month.T),
						P = DecimalConvertation.ToDouble(month.P)
					}));
				}
				ClimateTemperatureTable.RewriteClimateTemperatureTable(temperatures);
				List<ColdTemperatureTableItem> frosts = new List<ColdTemperatureTableItem>();
				// Each TLess label is built with the same "<={0} °C" format as the seeded rows, so
				// a Tless of 8 gives "<=8 °C"; Duration is converted with Convert.ToInt32.
				foreach (var period in dialogVm.Climat.Coldtemp.Period)
				{
					frosts.Add((new ColdTemperatureTableItem
					{
						TLess = String.Format("<={0} °C", period.Tless),
						Duration = Convert.ToInt32(period.Midt.Duration),
						T = DecimalConvertation.ToDouble(period.Midt.Text)
					}));
				}

				ColdTemperatureTable.RewriteColdTemperatureTable(frosts);
				// Called last, after both tables have been rewritten from this dialog's data.
				dialogVm.UpdateCityBindings();
			}
		}

		/// <summary>
		/// Maps the compass abbreviation in the dialog's data to a WindDirection by looking up the
		/// enum value whose description is the full direction name. For example, "СВ" returns the
		/// value described as "Северо-восток".
		/// </summary>
		private WindDirection GetWindDirectionFromDescription(string xmlDescription)
		{
			switch (xmlDescription)
			{
				case "С":
					return EnumUtils.EnumFromDescription<WindDirection>("Север");
				case "СВ":
					return EnumUtils.EnumFromDescription<WindDirection>("Северо-восток");
				case "В":
					return EnumUtils.EnumFromDescription<WindDirection>("Восток");
				case "ЮВ":
					return EnumUtils.EnumFromDescription<WindDirection>("Юго-восток");
				case "Ю":
					return EnumUtils.EnumFromDescription<WindDirection>("Юг");
				case "ЮЗ":
					return EnumUtils.EnumFromDescription<WindDirection>("Юго-запад");
				case "З":
					return EnumUtils.EnumFromDescription<WindDirection>("Запад");
				case "СЗ":
					return EnumUtils.EnumFromDescription<WindDirection>("Северо-запад");
				default:
					return EnumUtils.EnumFromDescription<WindDirection>("");
			}

		}
		
	}
}
