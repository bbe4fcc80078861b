using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Common.Data;
using Options;
using Options.App;
using Options.Other;
using Options.Other.Connections;
using Options.UI.ParamsGroups;
using Sybedor.Calculates.SoilClassification;
using Xunit;

namespace Geolog.Tests.Settings
{
    public class OptionsFileTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "geolog-opt-" + Guid.NewGuid());

        private string FilePath => Path.Combine(_dir, "sub", "Options.xml");

        public void Dispose()
        {
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
        }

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
            clay.Reverse(0, 2);
            saved.Save();

            AppOptions loaded = Load<AppOptions>().Data;
            Assert.Equal(new[] { .1, .2, .3, .4 }, loaded.ShiftKpLoads);
            Assert.True(loaded.CompressionLoads[1].IsLoad);
            Assert.Equal(.05, loaded.ChemistryWaterExperimentDefaults.Cl.AgNo3Concentration);
            Assert.True(loaded.SafetyRatio.UsePlusInCalc(SoilProbeParams.NaCl));
            Assert.False(loaded.SafetyRatio.UsePlusInCalc(SoilProbeParams.MgSO4));
            Assert.Equal(ReportFormat.ToPdf, loaded.ReportFormat);
            Assert.False(loaded.CopyDependenciesToBuffer);
            Assert.Equal(clay.Params, loaded.ClassificationParamGroups.Single(g => g.Guid == clay.Guid).Params);
        }

        [Fact]
        public void OtherOptionsSavedToFileAreReadBack()
        {
            var saved = Load<OtherOptions>();
            OtherOptions data = saved.Data;
            data.RecentFiles.AddFile("a.gdb");
            data.RecentFiles.AddFile("b.gdb");
            var project = data.RecentProjects.Add(new RecentProject { Name = "Мост", ProjectId = Guid.NewGuid() });
            var second = new Connection("резерв") { Server = "srv", UseWindowsAuthentication = false, UserName = "lab", Password = "secret" };
            data.ConnectProfiles.AddRange(new[] { new Connection("основной"), second });
            data.ConnectProfiles.LastConnection = second;
            data.HoleDrillDiameters.Add(127);
            data.ImportDialogState.InsertAllAsNew = false;
            data.ImportAsis.ShiftExpirement.XmlFilesDir = @"C:\asis";
            data.RecalcLaboratoryDataDialogState.PsData = new RecalcExperimentData { Recalc = true, MeasureCount = 3 };
            saved.Save();

            Assert.DoesNotContain("secret", File.ReadAllText(FilePath));
            OtherOptions loaded = Load<OtherOptions>().Data;
            Assert.Equal(new[] { "b.gdb", "a.gdb" }, loaded.RecentFiles);
            Assert.Equal((project.ProjectId, "Мост"), loaded.RecentProjects.Select(p => (p.ProjectId, p.Name)).Single());
            Assert.Equal(new[] { "основной", "резерв" }, loaded.ConnectProfiles.Select(c => c.Name));
            Connection last = loaded.ConnectProfiles.LastConnection;
            Assert.Equal((second.Guid, false, "lab", null), (last.Guid, last.UseWindowsAuthentication, last.UserName, last.Password));
            Assert.Contains(127d, loaded.HoleDrillDiameters);
            Assert.Equal((false, true), (loaded.ImportDialogState.InsertAllAsNew, loaded.ImportDialogState.ClearBufferAfterInsert));
            Assert.Equal(@"C:\asis", loaded.ImportAsis.ShiftExpirement.XmlFilesDir);
            Assert.Equal(3, loaded.RecalcLaboratoryDataDialogState.PsData.MeasureCount);
        }

        [Theory]
        [InlineData("not xml at all")]
        [InlineData("<OtherOptions><LastExportedGdDbFilePath>x.mdb</LastExportedGdDbFilePath></OtherOptions>")]
        public void BrokenOrUnversionedFileGivesDefaults(string content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, content);

            OtherOptions data = Load<OtherOptions>().Data;

            Assert.Null(data.LastExportedGdDbFilePath);
            Assert.False(data.IsVersionChanged);
        }
    }

    public class RecentListsTests
    {
        [Fact]
        public void RecentFilesKeepNewestFirstWithoutRepeatsUpToLimit()
        {
            var files = new RecentFileList();
            for (int i = 0; i < 12; i++)
                files.AddFile("f" + i);
            files.AddFile("f5");
            files.MoveFileToTop("f9");

            Assert.Equal(new[] { "f9", "f5", "f11", "f10", "f8", "f7", "f6", "f4", "f3", "f2" }, files);
        }

        [Fact]
        public void ReopenedProjectMovesUpInItsOldEntry()
        {
            var projects = new RecentProjectList();
            var id = Guid.NewGuid();
            RecentProject old = projects.Add(new RecentProject { ProjectId = id, Name = "old" });
            projects.Add(new RecentProject { ProjectId = Guid.NewGuid() });

            Assert.Same(old, projects.Add(new RecentProject { ProjectId = id, Name = "new" }));
            Assert.Equal(new[] { "new", null }, projects.Select(p => p.Name));
        }
    }

    public class ParamsGroupTests
    {
        [Fact]
        public void IgeGroupOfMixedParamsIsReadBackWithTheirInfo()
        {
            var groups = IgeParamsGroups.Create();
            groups.Add(IgeParamsGroup.Create("g", new IgeParamHolder(IgeParams.QOtt), new SoilProbeParamHolder(SoilProbeParams.Nomber)));
            var serializer = new DataContractSerializer(typeof(IgeParamsGroups));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, groups);
            stream.Position = 0;

            var loaded = (IgeParamsGroups)serializer.ReadObject(stream);

            Assert.Equal(groups.Select(g => g.Guid), loaded.Select(g => g.Guid));
            Assert.Equal(new[] { "Q", "Номер" }, loaded.Last().Params.Select(p => p.GetParamInfo().Name));
            Assert.Throws<InvalidOperationException>(() => loaded.Last().Add(new IgeParamHolder(IgeParams.QOtt)));
            Assert.Throws<KeyNotFoundException>(() => loaded.RemoveGroup(Guid.NewGuid()));
        }

        [Fact]
        public void GroupRefusesDuplicatesAndUnknownParams()
        {
            Assert.Throws<InvalidOperationException>(() => SoilParamGroup.Create("g", SoilProbeParams.W, SoilProbeParams.W));
            Assert.Throws<InvalidOperationException>(() => IgeParamsGroup.Create("g", new IgeParamHolder(IgeParams.K), new IgeParamHolder(IgeParams.K)));

            SoilParamGroup group = SoilParamGroup.Create("g", SoilProbeParams.W, SoilProbeParams.Wl);
            Assert.Throws<InvalidOperationException>(() => group.Remove(SoilProbeParams.Wp));
            SoilParamGroup copy = group.Copy();
            copy.Add(SoilProbeParams.Wp);
            Assert.NotEqual(group.Guid, copy.Guid);
            Assert.Equal(new[] { SoilProbeParams.W, SoilProbeParams.Wl }, group.Params);
        }
    }
}
