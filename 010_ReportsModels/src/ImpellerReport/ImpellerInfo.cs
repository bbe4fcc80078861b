/*
 * Collects report data for one impeller experiment. InitDataSets turns each measurement into a
 * flat ImpellerInfo row and tags it with the name of the engineering-geological element found for
 * its depth. It stores the rows as the "ImpellerDataSet" data set. InitParams adds single-value
 * header parameters, including the device type name and a number format for the Tau columns. Both
 * methods override base-collector hooks and read only the experiment, project data and shared
 * device lists passed to the constructor.
 */
namespace Reports.Models.ImpellerReport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Data;
    using Sybedor.Iges;
    using Sybedor.Impeller;
    using Sybedor.Models;
    using JetBrains.Annotations;

    /// <summary>
    /// One report row per measurement. Nullable values are copied unchanged, so a value the
    /// measurement lacks stays null in the report rather than becoming zero.
    /// </summary>
    [UsedByReports]
    // ReSharper disable once InconsistentNaming
    internal sealed class ImpellerInfo
    {
        public double Depth { get; set; }
        public double? Nmax { get; set; }
        public double? Nstdy { get; set; }
        public double? N0 { get; set; }
        public double? Mmax { get; set; }
        public double? Mstdy { get; set; }
        public double? M0 { get; set; }
        public double? Taumax { get; set; }
        public double? Taustdy { get; set; }
        public double? Pstr { get; set; }
        public string Strength { get; set; }
        public string PeatType { get; set; }
        public string IgeName { get; set; }
        public string ImpellerName { get; set; }
        public string HoleName { get; set; }
    }

    /// <summary>
    /// Сборщик данных по испытанию крыльчаткой.
    /// </summary>
    public sealed class ImpellerInfoCollector : BaseSoilProbeParamsCollector
    {
        /// <summary>
        /// Source of the measurements and header values. It is assigned only in the constructor.
        /// </summary>
        private readonly ImpellerExperiment _impellerExp;
        private readonly SharedData _sharedData;

        public override string GenerateFileName()
        {
            return $@"Крыльчатка - {BaseInfoCollector.CleanFileName(_impellerExp.Name)}";
        }

        protected override void InitDataSets()
        {
            var impellerDataSet = new List<ImpellerInfo>();

            foreach (var impeller in _impellerExp.MeasurementCollection)
            {
                var impellerInfo = new ImpellerInfo();

                // Layers come from the linked hole when the link flag is set and the GUID is
                // non-empty. If that hole is not found, samples is null and IgeName stays null for
                // this row.
                var samples = _impellerExp.IsLinkedToGeoHole &&
                              _impellerExp.GeoHoleGuid != Guid.Empty
                    ? ProjectData.HoleCol.Find(_impellerExp.GeoHoleGuid)?.GeoLayers
                    : _impellerExp.Layers;

                if (samples != null && samples.Count > 0)
                {
                    // Takes the first layer, in collection order, whose Top..Depth range contains
                    // the measurement depth inclusively and whose element resolves. A depth of 2.0
                    // matches both layers 0–2 and 2–4, so the earlier one wins.
                    foreach (var ige in samples
                        .Where(layer => impeller.Depth >= layer.Top &&
                                        impeller.Depth <= layer.Depth)
                        .Where(layer => layer.Ige != Guid.Empty)
                        .Select(layer => ProjectData.IgeCol.Find(layer.Ige))
                        .Where(ige => ige != null))
                    {
                        impellerInfo.IgeName = ige.Name;
                        break;
                    }
                }

                impellerInfo.Depth = impeller.Depth;
                impellerInfo.Nmax = impeller.Nmax;
                impellerInfo.Nstdy = impeller.Nstdy;
                impellerInfo.N0 = impeller.N0;
                impellerInfo.Mmax = impeller.Mmax;
                impellerInfo.Mstdy = impeller.Mstdy;
                impellerInfo.M0 = impeller.M0;
                impellerInfo.Taumax = impeller.Taumax;
                impellerInfo.Taustdy = impeller.Taustdy;
                impellerInfo.Pstr = impeller.Pstr;
                impellerInfo.Strength = impeller.Strength;
                // Only the tuple's second item is shown. A missing peat type becomes an empty
                // string rather than null.
                impellerInfo.PeatType = impeller.PeatType != null ? impeller.PeatType.Item2 : string.Empty;

                impellerDataSet.Add(impellerInfo);
            }

            // The report template binds to this exact data set name.
            AddDataSet(@"ImpellerDataSet", impellerDataSet);
        }

        protected override void InitParams()
        {
            // Uses the first device whose name matches the experiment's device name and whose type
            // GUID resolves. If none does, the ImpellerType parameter is never added.
            foreach (var impellerType in _sharedData.FieldDevicesManager.ImpellerDeviceTareColl
                .Where(device => device.Name == _impellerExp.DeviceName &&
                                 device.Type != Guid.Empty)
                .Select(device =>
                    _sharedData.FieldDevicesManager.ImpellerDeviceTypeTareColl.Find(device.Type))
                .Where(impellerType => impellerType != null))
            {
                AddParam(@"ImpellerType", impellerType.Name);

                break;
            }

            AddParam(@"ProjectDescription", ProjectDescription);
            AddParam(@"LabNum", _impellerExp.Name);
            AddParam(@"Depth", _impellerExp.Depth);
            AddParam(@"ImpellerConstant", _impellerExp.ImpellerConstant);
            AddParam(@"DeviceConstant", _impellerExp.DeviceConstant);
            // The Tau format is derived by the base helper from the precision configured for
            // FactorMemory8.
            AddParam(@"FormatTau", GetParamFormat(SoilProbeParams.FactorMemory8));
        }

        /// <summary>
        /// The precision callback is passed to the base class, which presumably uses it when
        /// building parameter formats.
        /// </summary>
        public ImpellerInfoCollector(ProjectData projectData, TemplatesReports templateReports,
            string projectName, string projectDescription, ImpellerExperiment impellerExp, SharedData sharedData,
            Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
        {
            _impellerExp = impellerExp;
            _sharedData = sharedData;
        }
    }
}
