/*
 * Collects the user-interface settings kept between runs: selected group keys, parameter groups,
 * probe column layouts, grid column widths, view splitters, statistic rows and window placement.
 * Each collection field is written only when it is set. Its property creates it on first access,
 * so a loaded file that lacks an entry still yields a usable default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Data;
using Options.UI.ParamDisplayOpt;
using Options.UI.ParamsGroups;

namespace Options.UI
{
	[DataContract(Name = "UiOptions", Namespace = "")]
	public sealed class UiOptions: BaseOptions
	{
		/// <summary>
		/// Guid.Empty is the default and is not written, so an unset selection reads back as
		/// Guid.Empty.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "SelectedSoilProbesGroupKey")]
		public Guid SelectedSoilProbesGroupKey { get; set; }

		[DataMember(EmitDefaultValue = false, Name = "SelectedIgesGroupKey")]
		public Guid SelectedIgesGroupKey { get; set; }

		[DataMember(EmitDefaultValue = false, Name = "SelectedWaterGroupKey")]
		public Guid SelectedWaterGroupKey { get; set; }

		[DataMember(EmitDefaultValue = false, Name = "SoilParamsGroups")]
		private SoilParamGroups _soilParamsGroups;

		[DataMember(EmitDefaultValue = false, Name = "IgeParamsGroups")]
		private IgeParamsGroups _igeParamsGroups;

		[DataMember(EmitDefaultValue = false, Name = "SoilProbeColumnUICollection")]
		private SoilProbeColumnUICollection _soilProbeColumnUICollection;

		[DataMember(EmitDefaultValue = false, Name = "WaterProbeColumnUICollection")]
		private WaterProbeColumnUICollection _waterProbeColumnUICollection;

		/// <summary>
		/// DataContractSerializer writes dictionaries as lists of key/value pairs.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "GridSettings")]
		private Dictionary<string, List<ColumnSettings>> _gridSettings;

		[DataMember(EmitDefaultValue = false, Name = "Views")]
		private Dictionary<string, ViewSettings> _views;

		[DataMember(EmitDefaultValue = false, Name = "StatsOptions")]
		private StatsOptions _statsOptions;

		[DataMember(EmitDefaultValue = false, Name = "WindowStates")]
		private Dictionary<string, WindowStateSettings> _windowStates;

		/// <summary>
		/// The field is null after construction or after a load without this element; the first
		/// read creates and stores the default, which the next save then writes.
		/// </summary>
		public SoilParamGroups SoilParamsGroups =>
			_soilParamsGroups ?? (_soilParamsGroups = ParamsGroups<SoilParamGroup, SoilParamGroups, SoilProbeParams>.Create());

		public IgeParamsGroups IgeParamsGroups =>
			_igeParamsGroups ?? (_igeParamsGroups = ParamsGroups<IgeParamsGroup, IgeParamsGroups, IParamHolder>.Create());

		public SoilProbeColumnUICollection SoilProbeColumnUICollection =>
			_soilProbeColumnUICollection ?? (_soilProbeColumnUICollection = SoilProbeColumnUICollection.Create());

		public WaterProbeColumnUICollection WaterProbeColumnUICollection =>
			_waterProbeColumnUICollection ?? (_waterProbeColumnUICollection = WaterProbeColumnUICollection.Create());

		public IDictionary<string, List<ColumnSettings>> GridSettings =>
			_gridSettings ?? (_gridSettings = new Dictionary<string, List<ColumnSettings>>());

		public IDictionary<string, ViewSettings> Views =>
			_views ?? (_views = new Dictionary<string, ViewSettings>());

		public StatsOptions StatsOptions =>
			_statsOptions ?? (_statsOptions = new StatsOptions());

		public IDictionary<string, WindowStateSettings> WindowStates =>
			_windowStates ?? (_windowStates = new Dictionary<string, WindowStateSettings>());

		/// <summary>
		/// Changing this number makes Load discard any file saved under another number and start
		/// from defaults.
		/// </summary>
		protected override uint LocalVersion => 14;
	}
}
