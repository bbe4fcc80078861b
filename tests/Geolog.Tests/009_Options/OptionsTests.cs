/*
 * Covers options persistence and parameter groups. OptionsFileTests saves and reloads options
 * through OptionsSerializer in a unique temporary folder, and checks that an unreadable or
 * unversioned file yields defaults. ParamsGroupTests checks the errors that groups raise for
 * duplicate, missing and unknown entries, and that a copy is independent of its source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Data;
using Options;
using Options.App;
using Options.Other;
using Options.UI.ParamsGroups;
using Sybedor.Calculates.SoilClassification;
using Xunit;

namespace Geolog.Tests.Settings
{
    public class OptionsFileTests : IDisposable
    {
        /// <summary>
        /// The folder is unique per test instance, and Dispose removes it only if something created
        /// it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "geolog-opt-" + Guid.NewGuid());

        /// <summary>
        /// The save test does not create the sub folder before Save.
        /// </summary>
        private string FilePath => Path.Combine(_dir, "sub", "Options.xml");

        public void Dispose()
        {
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
        }

        /// <summary>
        /// SetFilePath must come before Load, and a missing file loads defaults.
        /// </summary>
        private OptionsSerializer<T> Load<T>() where T : BaseOptions, new()
        {
            var serializer = new OptionsSerializer<T>();
            serializer.SetFilePath(FilePath);
            serializer.Load();
            return serializer;
        }

        [Fact]
        public void AppOptionsSavedToFileAreReadBack()
        {
            // No file exists yet, so defaults are loaded: ShiftKpLoads starts as .1, .2, .3, and
            // CompressionLoads has at least two entries.
            var saved = Load<AppOptions>();
            AppOptions data = saved.Data;
            data.ShiftKpLoads.Add(.4);
            data.CompressionLoads[1].IsLoad = true;
            data.ChemistryWaterExperimentDefaults.Cl.AgNo3Concentration = .05;
            data.SafetyRatio.UseSafetyRatioOptions = true;
            data.SafetyRatio.ParamsOptions[SoilProbeParams.NaCl] = true;
            data.ReportFormat = ReportFormat.ToPdf;
            data.CopyDependenciesToBuffer = false;
            ClassificationParamGroup clay = data.ClassificationParamGroups.Single(g => g.GroundType == ClassificationSortTypes.Clay);
            // Reverses the first two params of the clay group; after the reload the group is
            // matched by its Guid.
            clay.Reverse(0, 2);
            saved.Save();

            AppOptions loaded = Load<AppOptions>().Data;
            Assert.Equal(new[] { .1, .2, .3, .4 }, loaded.ShiftKpLoads);
            Assert.True(loaded.CompressionLoads[1].IsLoad);
            Assert.Equal(.05, loaded.ChemistryWaterExperimentDefaults.Cl.AgNo3Concentration);
            // NaCl was switched on; MgSO4 was not, so it stays off.
            Assert.True(loaded.SafetyRatio.UsePlusInCalc(SoilProbeParams.NaCl));
            Assert.False(loaded.SafetyRatio.UsePlusInCalc(SoilProbeParams.MgSO4));
            Assert.Equal(ReportFormat.ToPdf, loaded.ReportFormat);
            Assert.False(loaded.CopyDependenciesToBuffer);
            Assert.Equal(clay.Params, loaded.ClassificationParamGroups.Single(g => g.Guid == clay.Guid).Params);
        }

        [Theory]
        [InlineData("not xml at all")]
        [InlineData("<OtherOptions><LastExportedGdDbFilePath>x.mdb</LastExportedGdDbFilePath></OtherOptions>")]
        public void BrokenOrUnversionedFileGivesDefaults(string content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, content);

            // The second file sets a path, yet defaults are loaded and IsVersionChanged stays
            // false.
            OtherOptions data = Load<OtherOptions>().Data;

            Assert.Null(data.LastExportedGdDbFilePath);
            Assert.False(data.IsVersionChanged);
        }
    }

    public class ParamsGroupTests
    {
        [Fact]
        public void GroupRefusesDuplicatesAndUnknownParams()
        {
            // The same parameter given twice throws for both kinds of group.
            Assert.Throws<InvalidOperationException>(() => SoilParamGroup.Create("g", SoilProbeParams.W, SoilProbeParams.W));
            Assert.Throws<InvalidOperationException>(() => IgeParamsGroup.Create("g", new IgeParamHolder(IgeParams.K), new IgeParamHolder(IgeParams.K)));

            SoilParamGroup group = SoilParamGroup.Create("g", SoilProbeParams.W, SoilProbeParams.Wl);
            // Wp is not in the group, so removing it throws.
            Assert.Throws<InvalidOperationException>(() => group.Remove(SoilProbeParams.Wp));
            SoilParamGroup copy = group.Copy();
            copy.Add(SoilProbeParams.Wp);
            // The copy gets a new Guid and its own list: adding Wp to it leaves the original with
            // W and Wl.
            Assert.NotEqual(group.Guid, copy.Guid);
            Assert.Equal(new[] { SoilProbeParams.W, SoilProbeParams.Wl }, group.Params);
            // Removing a group by an unknown Guid throws KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => IgeParamsGroups.Create().RemoveGroup(Guid.NewGuid()));
        }
    }
}
