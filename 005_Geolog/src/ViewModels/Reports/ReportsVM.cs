/*
 * Builds the project's report files from a list of chosen report templates. CreateGroupReport
 * walks the templates inside a Progress run. For each template it creates collectors over the
 * project data, or over one IGE, hole, probe, point or calculation variant. It hands each
 * collector either to Build, which writes one file into ReportsBuildFolder, or to BuildAndOutPath,
 * which writes into the temp folder so that the parts can be merged into one workbook by
 * ExcelReportProvider.MergeWorkbooks. Both paths render through CreateReport and ReportCreator, in
 * the format that ReportFormatProps derives from the app options. Static sounding passports skip
 * this pipeline and are written by StatZndProvider, and a run that ends uninterrupted opens the
 * output folder in Explorer.
 */
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;

using Geolog.Helpers;
using Geolog.Properties;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.StatZnd.Points;
using Geolog.ViewModels.StatZnd.Measurements;

using Sybedor.Experiments.Mechanical.Freezing;
using Sybedor.Experiments.Mechanical.TriaxCompression;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.Impeller;
using Sybedor.Probes;
using Sybedor.Stamp;
using Sybedor.StatZnd;
using Sybedor.SubsidenceType;
using Sybedor.StatZnd.Calculations.CarryingCapacity;

using Common.Data;
using Common.EnumExtensions;

using Options.App;

using Reports;
using Reports.Models;
using Reports.Models.DynZnd;
using Reports.Models.ImpellerReport;
using Reports.Models.Stamp;
using Reports.Models.StatZnd;
using Reports.Models.Subsidence;
using Reports.Models.WaterCorrosion;
using Reports.Models.HoleCatalog;
using Reports.Models.IgeReport;
using Reports.Models.EfhReport;
using Reports.Models.CalcedReports;
using Reports.Models.SoilProbeReports;
using Reports.Models.Climate;
using Reports.Models.ProbePassport;
using Reports.Models.Chemisrty;
using Reports.Models.SoilCorrosion;
using Reports.Models.FrozenSoilReports;
using Reports.Models.SoilProbeReports.ConsolidationReports;
using Reports.Models.SoilProbeReports.TriaxCompressionReports;
using Reports.Models.SoilProbeReports.ShiftCompressReports;
using XlsReports.Common;
using XlsReports.StatZnd;
using XlsReports.StatZnd.Models;
using Reports.Models.SoilProbeReports.DefinitionLogReports;

namespace Geolog.ViewModels.Reports {
	/// <summary>
	/// Holds no fields of its own. Project data, names, folders, the item lists (HoleList, IgeList,
	/// SoilProbeList, StampList and the others) and the precision lookups all come from the members
	/// it inherits, so every report run reads whatever those members hold when the run reaches
	/// them.
	/// </summary>
	public sealed class ReportsVM : BaseReportsVM {
		#region Methods: Create, Find, Private, Static, Sync: Reports

		/// <summary>
		/// Renders one report and stores it at filePath. Both callers pass ReportTemplateFolder as
		/// reportsDir, and that folder is ensured to exist before creator.Init receives it. Render
		/// returns the whole document as a byte array for the given format name. File.WriteAllBytes
		/// replaces any file already at filePath, so callers must choose a free name first. The
		/// using block disposes the creator whether rendering succeeds or throws.
		/// </summary>
		private void CreateReport(string fileFormat, BaseInfoCollector infoCollector, string reportsDir, string filePath) {
			using (var creator = new ReportCreator(infoCollector)) {
				try {
					CheckDirExists(reportsDir);
					creator.Init(reportsDir);
					File.WriteAllBytes(filePath, creator.Render(fileFormat));
				} catch (System.Exception ex) {
					System.Windows.MessageBox.Show(ex.ToString());
					throw;
				}
			}
		}

		/// <summary>
		/// Produces one standalone report file in ReportsBuildFolder. The format is read from the
		/// app options on each call, so changing the option between two reports affects the next
		/// one. If the option holds no known format, Create returns null and the method returns
		/// without writing anything or raising an error.
		/// </summary>
		private void Build(BaseInfoCollector infoCollector) {
			ReportFormatProps reportProps = ReportFormatProps.Create();
			if (reportProps == null) {
				return;
			}

			// Загружать отчет только в ..Reports
			var filePath = Path.Combine(ReportsBuildFolder, infoCollector.GenerateFileName() + "." + reportProps.Extension);
			// Counter for the duplicate suffix. If "Report.xlsx" already exists, the loop tries
			// "Report_(1).xlsx", then "Report_(2).xlsx", and stops at the first name not on disk,
			// so this call does not overwrite an earlier report.
			int i = 0;
			// The output folder is created here, before the File.Exists probing and before
			// rendering. CreateReport only ensures the template folder, not this one.
			CheckDirExists(ReportsBuildFolder);
			while (File.Exists(filePath)) {
				filePath = Path.Combine(ReportsBuildFolder,
					infoCollector.GenerateFileName()
					+ string.Format("_({0})", ++i)
					+ "." + reportProps.Extension);
			}
			// Template folder and output path differ. The renderer is initialised from
			// ReportTemplateFolder, while the rendered bytes go to the unique file chosen above in
			// ReportsBuildFolder.
			CreateReport(reportProps.Format, infoCollector, ReportTemplateFolder, filePath);
		}

		/// <summary>
		/// Variant of Build for the one-workbook mode. The report is rendered into a uniquely named
		/// file under the system temp folder, returned in filePath. destPath returns a free name in
		/// ReportsBuildFolder for the merged book, built from GenerateDestFileName rather than
		/// GenerateFileName. Nothing is written to destPath here; the caller later passes it to
		/// MergeWorkbooks. When the format option is unknown, both out values are null and no
		/// report is rendered.
		/// </summary>
		private void BuildAndOutPath(BaseInfoCollector infoCollector, out string filePath, out string destPath) {
			ReportFormatProps reportProps = ReportFormatProps.Create();
			if (reportProps == null) {
				filePath = null;
				destPath = null;
				return;
			}

			// Промежуточный файл создается во временной папке
			var tempFolder = Path.GetTempPath();
			// If the temp folder returned by GetTempPath is missing, it is created and marked
			// hidden before any file is placed there.
			if (!Directory.Exists(tempFolder)) {
				Directory.CreateDirectory(tempFolder).Attributes = FileAttributes.Hidden | FileAttributes.Directory;
			}
			filePath = Path.Combine(tempFolder, infoCollector.GenerateFileName() + "." + reportProps.Extension);
			// Uses the same _(n) suffix scheme as Build, but inside the temp folder, so parts left
			// there by earlier runs are neither reused nor overwritten.
			int i = 0;
			while (File.Exists(filePath)) {
				filePath = Path.Combine(tempFolder,
					infoCollector.GenerateFileName()
					+ string.Format("_({0})", ++i)
					+ "." + reportProps.Extension);
			}

			// Итоговая книга попадает в ..Reports
			destPath = Path.Combine(ReportsBuildFolder, infoCollector.GenerateDestFileName() + "." + reportProps.Extension);
			// A separate counter is used because the destination name is probed against
			// ReportsBuildFolder, independent of how many temp names were skipped. For example,
			// temp part "A_(2).xlsx" can pair with destination "B.xlsx" when no "B.xlsx" exists
			// yet.
			int j = 0;
			while (File.Exists(destPath)) {
				destPath = Path.Combine(ReportsBuildFolder,
					infoCollector.GenerateDestFileName()
					+ string.Format("_({0})", ++j)
					+ "." + reportProps.Extension);
			}
			// Rendering starts only after both names are fixed, and only the temp file is written.
			// destPath stays a bare name until the caller merges into it.
			CreateReport(reportProps.Format, infoCollector, ReportTemplateFolder, filePath);
		}

		/// <summary>
		/// Precision lookup handed as a method group to the water-chemistry collectors. It reads
		/// the UI options on every call, and a parameter with no configured display precision gets
		/// 3 digits.
		/// </summary>
		private static int GetWaterProbeParamPrecision(WaterProbeParams key) {
			return GlobalStatic.Options.UI.WaterParamDisplayOptions.GetPrecisionOrDefault(key, 3);
		}

       /// <summary>
       /// Builds the templates in templatesList in list order. oneWorkbook matters only for
       /// templates that make one file per item (hole, IGE, impeller, stamp, probe, point or
       /// calculation variant): with it set, those items are rendered to temp files and merged into
       /// a single workbook per template. Whole-project templates ignore the flag. A template that
       /// matches no branch below produces no file but still advances the progress bar.
       /// </summary>
       public void CreateGroupReport(List<TemplatesReports> templatesList, bool oneWorkbook) {
			// Prepares the statistic view models of every IGE before the progress delegate is
			// registered or run, so they are in place before the first collector is created.
			foreach (var ige in VMLocator.ModelStatic.ProjectData.IgeCollectionVM.ViewModelCollection) {
				ige.InitStatViewModelsForReport();
			}

			// Progress counts one step per template, not per file. A template that yields twenty
			// probe passports still moves the bar by one.
			Progress.Instance.Maximum = templatesList.Count;
            // The loop is only registered here. It runs when Run is called at the end of the
            // method.
            Progress.Instance.SetExecuteFunction(() => {
                int progressIterator = 0;
                //Основнйо цикл по типам отчетов
                foreach (var curTemplate in templatesList) {
                    // Steps are numbered from 1 for the first template. The label shows the first
                    // element of the template's description pair.
                    Progress.Instance.StepIt(++progressIterator, "Ведомость: " + curTemplate.GetDescriptionPair().Item1);
	                
					//Отчеты с расчетными характеристиками грунтов
					#region Водно-теплофизические и динамические параметры
					if (curTemplate == TemplatesReports.HoleCatalogThermometryAllHoleReport) {
						Build(new ThermometryInfoAllCollector(ProjectData, TemplatesReports.HoleCatalogThermometryAllHoleReport, ProjectName, ProjectDescription));
					}
					// Per-hole thermometry shows the pattern used by every per-item template
					// below. In one-workbook mode, each hole in HoleList is rendered to its own
					// temp file and the paths are collected in order. Otherwise each hole goes
					// straight to its own file in ReportsBuildFolder.
					if (curTemplate == TemplatesReports.HoleCatalogThermometryOneHoleReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							// Overwritten by every BuildAndOutPath call, so MergeWorkbooks
							// receives the destination name chosen in the last iteration, here the
							// one for the last hole.
							string destFilePath = null;
							foreach (var hole in HoleList) {
								string filePath;
								BuildAndOutPath(new ThermometryInfoHoleCollector(ProjectData, TemplatesReports.HoleCatalogThermometryOneHoleReport, ProjectName, ProjectDescription, hole), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var hole in HoleList) {
								Build(new ThermometryInfoHoleCollector(ProjectData, TemplatesReports.HoleCatalogThermometryOneHoleReport, ProjectName, ProjectDescription, hole));
							}
						}
					}
					#endregion Водно-теплофизические и динамические параметры
					#region Каталог скважин
					// Hole catalog, hole coordinates, IGE spread and hydrogeology each cover the
					// whole project in one file per run, whatever oneWorkbook says.
					if (curTemplate == TemplatesReports.HoleCatalogHoleCatalogReport) {
						Build(new HoleCatalogInfoCollector(ProjectData, TemplatesReports.HoleCatalogHoleCatalogReport, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					//Координаты скважин
					if (curTemplate == TemplatesReports.HoleCoordinatesReport) {
						Build(new HoleCoordinatesInfoCollector(ProjectData, TemplatesReports.HoleCoordinatesReport, ProjectName, ProjectDescription));
					}
					if (curTemplate == TemplatesReports.IgeSpreadReport) {
						Build(new IgeSpreadInfoCollector(ProjectData, TemplatesReports.IgeSpreadReport, ProjectName, ProjectDescription));
					}
					if (curTemplate == TemplatesReports.HydroGeologyReport) {
						Build(new HydroGeologyInfoCollector(ProjectData, TemplatesReports.HydroGeologyReport, ProjectName, ProjectDescription));
					}
					#endregion Каталог скважин
					#region Классификационные показатели
					// The summary IGE templates share IgeInfoCollector. The template value passed
					// in is the only thing that tells the layouts apart.
					if (curTemplate == TemplatesReports.SummaryIgeReport) {
						Build(new IgeInfoCollector(ProjectData, TemplatesReports.SummaryIgeReport, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.SummaryIge2Report) {
						Build(new IgeInfoCollector(ProjectData, TemplatesReports.SummaryIge2Report, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.SummarySoilFmsByIgeReport) {
						Build(new IgeInfoCollector(ProjectData, TemplatesReports.SummarySoilFmsByIgeReport, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.SummaryIge3Report) {
						Build(new IgeInfoCollector(ProjectData, TemplatesReports.SummaryIge3Report, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					#endregion Классификационные показатели
					#region Ведомости грунтов
					// Both optional arguments are null for the plain soil summaries. The rocky,
					// organic and frozen summaries below pass a ReportHelper filter as the second
					// of them, and GetProbeSortingType is evaluated anew for each collector.
					if (curTemplate == TemplatesReports.SummarySoilReport) {
						Build(new SoilInfoCollector(ProjectData, TemplatesReports.SummarySoilReport, ProjectName, ProjectDescription, GetProbeSortingType(), null, null, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.SummarySoilReportV2) {
						Build(new SoilInfoCollector(ProjectData, TemplatesReports.SummarySoilReportV2, ProjectName, ProjectDescription, GetProbeSortingType(), null, null, GetSoilProbePrecision));
					}
					// Скальные грунты
					if (curTemplate == TemplatesReports.RockySoilReport) {
						// One project-wide file, not one per IGE. Here CalculatedSoilInfoCollector
						// gets no IGE and ReportHelper.RockyFilter, while the organic and frozen
						// branches pass OrganicFilter and FrozenFilter in the same slot.
						Build(new CalculatedSoilInfoCollector(ProjectData, TemplatesReports.RockySoilReport, ProjectName, ProjectDescription, GetProbeSortingType(), null, ReportHelper.RockyFilter, GetSoilProbePrecision));
					}
					// Органические грунты
					if (curTemplate == TemplatesReports.OrganicSoilReport) {
						Build(new CalculatedSoilInfoCollector(ProjectData, TemplatesReports.OrganicSoilReport, ProjectName, ProjectDescription, GetProbeSortingType(), null, ReportHelper.OrganicFilter, GetSoilProbePrecision));
					}
					// Мерзлые грунты
					if (curTemplate == TemplatesReports.SummaryFrozenSoilReport) {
						Build(new CalculatedSoilInfoCollector(ProjectData, TemplatesReports.SummaryFrozenSoilReport, ProjectName, ProjectDescription, GetProbeSortingType(), null, ReportHelper.FrozenFilter, GetSoilProbePrecision));
					}
					#endregion Ведомости грунтов
					#region Аналитические расчеты: Определение нормативных и расчетных значений характеристик грунтов
					//Итоговые значения характеристик для каждого ИГЭ
					if (curTemplate == TemplatesReports.CalculatedSummarySoilByIgeReport) {
						// By-IGE summaries give the whole IgeList to a single collector and
						// therefore produce one file each. The V2, V3 and rocky variants go
						// through CreateFewIgeInfoCollector, which builds the same
						// CalculatedProbeInfoCollector that the other branches construct directly.
						Build(new CalculatedProbeInfoCollector(ProjectData, TemplatesReports.CalculatedSummarySoilByIgeReport, ProjectName, ProjectDescription, IgeList, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.CalculatedSummarySoilByIgeReportV2) {
						// Passes IgeList as is, so the same list instance is handed to the
						// collector for this template.
						Build(CreateFewIgeInfoCollector(TemplatesReports.CalculatedSummarySoilByIgeReportV2, IgeList));
					}
					if (curTemplate == TemplatesReports.CalculatedSummarySoilByIgeReportV3) {
						Build(CreateFewIgeInfoCollector(TemplatesReports.CalculatedSummarySoilByIgeReportV3, IgeList));
					}
					//Физико-механические и производные характеристики
					if (curTemplate == TemplatesReports.DalniisReport) {
						Build(new CalculatedProbeInfoCollector(ProjectData, TemplatesReports.DalniisReport, ProjectName, ProjectDescription, IgeList, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.CalculatedSummaryFrozenSoilByIgeReport) {
						Build(new CalculatedProbeInfoCollector(ProjectData, TemplatesReports.CalculatedSummaryFrozenSoilByIgeReport, ProjectName, ProjectDescription, IgeList, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.CalculatedSummaryFrozenSoilByIgeReportV2) {
						Build(new CalculatedProbeInfoCollector(ProjectData, TemplatesReports.CalculatedSummaryFrozenSoilByIgeReportV2, ProjectName, ProjectDescription, IgeList, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.CalculatedSummaryFrozenSoilByIgeReportV3) {
						Build(new CalculatedProbeInfoCollector(ProjectData, TemplatesReports.CalculatedSummaryFrozenSoilByIgeReportV3, ProjectName, ProjectDescription, IgeList, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.CalculatedSummaryRockySoilByIgeReport) {
						Build(CreateFewIgeInfoCollector(TemplatesReports.CalculatedSummaryRockySoilByIgeReport, IgeList));
					}
					#endregion Аналитические расчеты: Определение нормативных и расчетных значений характеристик грунтов
					//Отчеты Statanaliz
					#region Статобработка
					if (curTemplate == TemplatesReports.CalculatedSummarySoilReportV4) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								// A fresh collector is created for each IGE. The same template
								// value is passed both to the factory and, through it, to the
								// collector.
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReportV4, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReportV4, ige));
							}
						}
					}
					if (curTemplate == TemplatesReports.CalculatedSummarySoilReportV5) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReportV5, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReportV5, ige));
							}
						}
					}
					if (curTemplate == TemplatesReports.CalculatedSummarySoilReportV2) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReportV2, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReportV2, ige));
							}
						}
					}
					if (curTemplate == TemplatesReports.CalculatedSummarySoilReportV3) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReportV3, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReportV3, ige));
							}
						}
					}
					// The only per-IGE soil template that CreateIgeInfoCollector maps to
					// CalcedIgeInfoCollector instead of CalculatedSoilInfoCollector.
					if (curTemplate == TemplatesReports.CalculatedSummarySoilReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReport, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.CalculatedSummarySoilReport, ige));
							}
						}
					}
					if (curTemplate == TemplatesReports.CalculatedRockySoilReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.CalculatedRockySoilReport, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.CalculatedRockySoilReport, ige));
							}
						}
					}
					if (curTemplate == TemplatesReports.CalculatedOrganicSoilReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.CalculatedOrganicSoilReport, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.CalculatedOrganicSoilReport, ige));
							}
						}
					}
					if (curTemplate == TemplatesReports.CalculatedFrozenSoilReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.CalculatedFrozenSoilReport, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.CalculatedFrozenSoilReport, ige));
							}
						}
					}
					// Static sounding module statistics per IGE use StatZndModuleCollector. The
					// dynamic sounding and impeller statistics branches that follow use their own
					// dedicated collectors from the same factory.
					if ( curTemplate == TemplatesReports.StatZndStatZndModuleReport ) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.StatZndStatZndModuleReport, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.StatZndStatZndModuleReport, ige));
							}
						}
					}
					if (curTemplate == TemplatesReports.DynZndDynZndSandReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.DynZndDynZndSandReport, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.DynZndDynZndSandReport, ige));
							}
						}
					}
					if (curTemplate == TemplatesReports.ImpellerStatReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in IgeList) {
								string filePath;
								BuildAndOutPath(CreateIgeInfoCollector(TemplatesReports.ImpellerStatReport, ige), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in IgeList) {
								Build(CreateIgeInfoCollector(TemplatesReports.ImpellerStatReport, ige));
							}
						}
					}
					// These sit inside the statistics region but are whole-project templates that
					// ignore oneWorkbook, each producing a single file.
					if (curTemplate == TemplatesReports.SummaryIge4Report) {
						Build(new IgeInfoCollector(ProjectData, TemplatesReports.SummaryIge4Report, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.SummaryIgeGsoReport) {
						Build(new IgeInfoCollector(ProjectData, TemplatesReports.SummaryIgeGsoReport, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.SummaryIgeGspReport) {
						Build(new IgeInfoCollector(ProjectData, TemplatesReports.SummaryIgeGspReport, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.EfhAllIgeReport) {
						Build(new EfhInfoCollector(ProjectData, TemplatesReports.EfhAllIgeReport, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.ChemistrySoilAggressionReport) {
						// AreaHumidity is an input that only the soil aggression collector
						// receives among all templates here.
						Build(new SoilAggressionInfoCollector(ProjectData, TemplatesReports.ChemistrySoilAggressionReport, ProjectName, ProjectDescription, AreaHumidity, GetSoilProbePrecision));
					}
					#endregion Статобработка
					#region Динамическое зондирование и крыльчатки
					// Крыльчатки
					if (curTemplate == TemplatesReports.ImpellerReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							// Iterates ImpellerList, one report per entry, and passes SharedData
							// to every collector alongside the precision lookup.
							foreach (var ige in ImpellerList) {
								string filePath;
								BuildAndOutPath(new ImpellerInfoCollector(ProjectData, TemplatesReports.ImpellerReport, ProjectName, ProjectDescription, ige, SharedData, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in ImpellerList) {
								Build(new ImpellerInfoCollector(ProjectData, TemplatesReports.ImpellerReport, ProjectName, ProjectDescription, ige, SharedData, GetSoilProbePrecision));
							}
						}
					}
					// Штамповые испытания
					if (curTemplate == TemplatesReports.StampReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var ige in StampList) {
								string filePath;
								BuildAndOutPath(new StampInfoCollector(ProjectData, TemplatesReports.StampReport, ProjectName, ProjectDescription, ige, true , GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
                                // A second report for the same stamp test is added only when
                                // CanCreateStampWetReport accepts that test. It differs from the
                                // first only by passing false where the first passes true. In
                                // one-workbook mode the two parts enter the merged book in that
                                // order, immediately after each other.
                                if (CanCreateStampWetReport(ige)) {
                                	BuildAndOutPath(new StampInfoCollector(ProjectData, TemplatesReports.StampReport, ProjectName, ProjectDescription, ige, false , GetSoilProbePrecision), out filePath, out destFilePath);
                                	filePathList.Add(filePath);
                                }
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var ige in StampList) {
								Build(new StampInfoCollector(ProjectData, TemplatesReports.StampReport, ProjectName, ProjectDescription, ige, true, GetSoilProbePrecision));
                                if (CanCreateStampWetReport(ige)) {
                                	Build(new StampInfoCollector(ProjectData, TemplatesReports.StampReport, ProjectName, ProjectDescription, ige, false, GetSoilProbePrecision));
                                }
							}
						}
					}
					// Статическое зондирование
					if (curTemplate == TemplatesReports.StatZndPassportReport) {
						// Passports are written directly by
						// CreateSingleStatZndPointPassportReport. They are never merged and do not
						// depend on the ReportFormat option. The name is the build folder, a
						// backslash, a fixed prefix, the point name and ".xlsx", with no _(n)
						// suffix, so each run produces a given point's passport at the same path.
						foreach ( var point in StatZndPointList ) {
							string fileExt = ".xlsx";
							string fileName = ReportsBuildFolder + @"\Паспорт статического зондирования - " + point.Name + fileExt;
                            CreateSingleStatZndPointPassportReport(point, fileName, false);
                        }
					}
					// Вычисление несущей способности свай
					if (curTemplate == TemplatesReports.StatZndCarryingCapacityReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							// Накапливаем в одну книгу
							foreach (var point in StatZndPointList) {
								string filePath;
								// Carrying capacity per sounding point receives point.DataObject
								// rather than the point view model, giving one file or merged part
								// per entry in StatZndPointList.
								BuildAndOutPath(new CarryingCapacityStatZndInfoCollector(ProjectData, TemplatesReports.StatZndCarryingCapacityReport, ProjectName, ProjectDescription, point.DataObject), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var point in StatZndPointList) {
								Build(new CarryingCapacityStatZndInfoCollector(ProjectData, TemplatesReports.StatZndCarryingCapacityReport, ProjectName, ProjectDescription, point.DataObject));
							}
						}
					}
					if (curTemplate == TemplatesReports.StatZndCarryingCapacityCalc) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							// Накапливаем в одну книгу
							foreach (var calcVariant in CarryingCapacityCalcVarList) {
								string filePath;
								// One report per calculation variant in
								// CarryingCapacityCalcVarList. StatZndCarryingCapacityAll below
								// instead covers all variants in a single file.
								BuildAndOutPath(new CarryingCapacityInfoCollector(ProjectData, TemplatesReports.StatZndCarryingCapacityCalc, ProjectName, ProjectDescription, calcVariant), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var calcVariant in CarryingCapacityCalcVarList) {
								Build(new CarryingCapacityInfoCollector(ProjectData, TemplatesReports.StatZndCarryingCapacityCalc, ProjectName, ProjectDescription, calcVariant));
							}
						}
					}
					if (curTemplate == TemplatesReports.StatZndCarryingCapacityAll) {
						Build(new CarryingCapacityInfoAllCollector(ProjectData, TemplatesReports.StatZndCarryingCapacityAll, ProjectName, ProjectDescription));
					}
					// Климат
					if (curTemplate == TemplatesReports.ClimateParametersReport) {
						// The climate collector is the only one given Project.ClimateSettings, and
						// its argument order places the settings before the template.
						Build(new ClimateInfoCollector(ProjectData, Project.ClimateSettings, TemplatesReports.ClimateParametersReport, ProjectName, ProjectDescription));
					}
					// Таблицы
                    if (curTemplate == TemplatesReports.SubsidenceReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							// Накапливаем в одну книгу
							foreach (var calcVariant in SubsidenceTypeList) {
								string filePath;
								BuildAndOutPath(new SubsidenceTypeInfoCollector(ProjectData, TemplatesReports.SubsidenceReport, ProjectName, ProjectDescription, calcVariant), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var calcVariant in SubsidenceTypeList) {
								Build(new SubsidenceTypeInfoCollector(ProjectData, TemplatesReports.SubsidenceReport, ProjectName, ProjectDescription, calcVariant));
							}
						}
                    }
					#endregion Динамическое зондирование и крыльчатки
					#region Химия
					// The water-chemistry collectors take GetWaterProbeParamPrecision. The water
					// corrosion collector gets both the water and the soil precision lookups,
					// while the soil-water chemistry and soil corrosion collectors get only the
					// soil one.
					if (curTemplate == TemplatesReports.ChemistryChemistryWaterWaterReport) {
						Build(new ChemistryWaterWaterInfoCollector(ProjectData, TemplatesReports.ChemistryChemistryWaterWaterReport, ProjectName, ProjectDescription, GetWaterProbeParamPrecision));
					}
					if (curTemplate == TemplatesReports.ChemistryChemistryWaterWaterReportV2) {
						Build(new ChemistryWaterWaterInfoCollector(ProjectData, TemplatesReports.ChemistryChemistryWaterWaterReportV2, ProjectName, ProjectDescription, GetWaterProbeParamPrecision));
					}
					if (curTemplate == TemplatesReports.WaterCorrosionWaterCorrosionTemplate) {
						Build(new WaterCorrosionInfoCollector(ProjectData, TemplatesReports.WaterCorrosionWaterCorrosionTemplate, ProjectName, ProjectDescription, GetWaterProbeParamPrecision, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.ChemistryWaterAggressionReport) {
						Build(new WaterAggressionInfoCollector(ProjectData, TemplatesReports.ChemistryWaterAggressionReport, ProjectName, ProjectDescription, GetWaterProbeParamPrecision));
					}
					if (curTemplate == TemplatesReports.ChemistryChemistryWaterReport) {
						Build(new ChemistrySoilWaterInfoCollector(ProjectData, TemplatesReports.ChemistryChemistryWaterReport, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.ChemistryChemistryWaterReportV2) {
						Build(new ChemistrySoilWaterInfoCollector(ProjectData, TemplatesReports.ChemistryChemistryWaterReportV2, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.SoilCorrosionSoilCorrosionReport) {
						Build(new SoilCorrosionInfoCollector(ProjectData, TemplatesReports.SoilCorrosionSoilCorrosionReport, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					#endregion Химия
					#region Паспорта лабораторных исследований
					if (curTemplate == TemplatesReports.LabPassportOneCurveCompres) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								// Chart data is looked up again for each probe from the whole
								// SoilProbeList, not from the current probe. The template value is
								// passed twice: once as the report template and once as a separate
								// argument.
								BuildAndOutPath(new ProbePassportReportCollector(ProjectData, TemplatesReports.LabPassportOneCurveCompres, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportOneCurveCompres, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ProbePassportReportCollector(ProjectData, TemplatesReports.LabPassportOneCurveCompres, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportOneCurveCompres, GetSoilProbePrecision));
							}
						}
					}
					if (curTemplate == TemplatesReports.LabPassportTwoCurveCompres) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								BuildAndOutPath(new ProbePassportReportCollector(ProjectData, TemplatesReports.LabPassportTwoCurveCompres, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportTwoCurveCompres, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ProbePassportReportCollector(ProjectData, TemplatesReports.LabPassportTwoCurveCompres, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportTwoCurveCompres, GetSoilProbePrecision));
							}
						}
					}
					if (curTemplate == TemplatesReports.LabPassportOneCurveCompresReloading) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								BuildAndOutPath(new ProbePassportReportCollector(ProjectData, TemplatesReports.LabPassportOneCurveCompresReloading, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportOneCurveCompresReloading, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ProbePassportReportCollector(ProjectData, TemplatesReports.LabPassportOneCurveCompresReloading, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportOneCurveCompresReloading, GetSoilProbePrecision));
							}
						}
					}
					if (curTemplate == TemplatesReports.LabPassportTwoCurveCompresReloading) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								BuildAndOutPath(new ProbePassportReportCollector(ProjectData, TemplatesReports.LabPassportTwoCurveCompresReloading, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportTwoCurveCompresReloading, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ProbePassportReportCollector(ProjectData, TemplatesReports.LabPassportTwoCurveCompresReloading, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportTwoCurveCompresReloading, GetSoilProbePrecision));
							}
						}
					}
					if (curTemplate == TemplatesReports.LabPassportSwellingAndShrinkage) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								// Swelling and shrinkage passports take their chart data from
								// FindDataSwellShrinkChart instead of the compression chart lookup
								// used by the other passports.
								BuildAndOutPath(new ProbePassportSwellingShrinkageInfoCollector(ProjectData, TemplatesReports.LabPassportSwellingAndShrinkage, ProjectName, ProjectDescription, probe, ReportHelper.FindDataSwellShrinkChart(SoilProbeList), GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ProbePassportSwellingShrinkageInfoCollector(ProjectData, TemplatesReports.LabPassportSwellingAndShrinkage, ProjectName, ProjectDescription, probe, ReportHelper.FindDataSwellShrinkChart(SoilProbeList), GetSoilProbePrecision));
							}
						}
					}
					if (curTemplate == TemplatesReports.LabPassportTwoCurveSubsidence) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								// The subsidence passport reuses the compression chart data and
								// the double template argument of the compression passports, but
								// with its own collector type.
								BuildAndOutPath(new ProbePassportSubsidenceReportCollector(ProjectData, TemplatesReports.LabPassportTwoCurveSubsidence, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportTwoCurveSubsidence, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ProbePassportSubsidenceReportCollector(ProjectData, TemplatesReports.LabPassportTwoCurveSubsidence, ProjectName, ProjectDescription, probe, ReportHelper.FindDataLabPassportCompressChart(SoilProbeList), TemplatesReports.LabPassportTwoCurveSubsidence, GetSoilProbePrecision));
							}
						}
					}
					if (curTemplate == TemplatesReports.ProbeSealingReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								BuildAndOutPath(new ProbeSealingReportInfoCollector(ProjectData, TemplatesReports.ProbeSealingReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ProbeSealingReportInfoCollector(ProjectData, TemplatesReports.ProbeSealingReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision));
							}
						}
					}
					if (curTemplate == TemplatesReports.SubsidenceReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var calcVariant in SubsidenceTypeList) {
								string filePath;
								BuildAndOutPath(new SubsidenceTypeInfoCollector(ProjectData, TemplatesReports.SubsidenceReport, ProjectName, ProjectDescription, calcVariant), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var calcVariant in SubsidenceTypeList) {
								Build(new SubsidenceTypeInfoCollector(ProjectData, TemplatesReports.SubsidenceReport, ProjectName, ProjectDescription, calcVariant));
							}
						}
					}
					if (curTemplate == TemplatesReports.ThawSoilReport) {
						// Unlike the other passports, the thaw compression chart data is computed
						// once before both loops and shared by every probe's collector.
						var thawCompressChartData = ReportHelper.FindDataThawExpCompressChart(SoilProbeList);
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
                                BuildAndOutPath(new ThawSoilInfoCollector(ProjectData, TemplatesReports.ThawSoilReport, ProjectName, ProjectDescription, probe, thawCompressChartData, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ThawSoilInfoCollector(ProjectData, TemplatesReports.ThawSoilReport, ProjectName, ProjectDescription, probe, thawCompressChartData, GetSoilProbePrecision));
							}
						}
					}
					if (curTemplate == TemplatesReports.BallStampReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								// Ball stamp passports are made for every probe in SoilProbeList.
								// No check on the probe is made here, so which probes carry such
								// data is left to the collector.
								BuildAndOutPath(new BallStampInfoCollector(ProjectData, TemplatesReports.BallStampReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new BallStampInfoCollector(ProjectData, TemplatesReports.BallStampReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision));
							}
						}
					}
					#endregion Паспорта лабораторных исследований
					#region Лабораторные исследования
					// The log and square-root consolidation templates use the same collector; only
					// the template value differs.
					if (curTemplate == TemplatesReports.ConsolidationLogReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								BuildAndOutPath(new ConsolidationSummaryInfoCollector(ProjectData, TemplatesReports.ConsolidationLogReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ConsolidationSummaryInfoCollector(ProjectData, TemplatesReports.ConsolidationLogReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision));
							}
						}
					}
					if (curTemplate == TemplatesReports.ConsolidationSqrtReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								BuildAndOutPath(new ConsolidationSummaryInfoCollector(ProjectData, TemplatesReports.ConsolidationSqrtReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new ConsolidationSummaryInfoCollector(ProjectData, TemplatesReports.ConsolidationSqrtReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision));
							}
						}
					}

					// One deformation report per measure, for each of the Kd, Kn and Nn
					// experiments a probe has. A null experiment is skipped, so a probe with none
					// yields nothing. For example, a probe whose Kd holds 3 measures and whose Nn
					// holds 2 gives 5 files or 5 merged parts, the Kd ones first. Each experiment
					// is cast to TriaxCompressionExperiment to reach Measures.
					if ( curTemplate == TemplatesReports.TriaxCompressionDeformationReport ) {
						if ( oneWorkbook ) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach ( var probe in SoilProbeList ) {
								if ( probe.TriaxCompressExperimentKd != null ) {
									foreach ( var measure in ( (TriaxCompressionExperiment)probe.TriaxCompressExperimentKd ).Measures ) {
										string filePath;
										BuildAndOutPath(new TriaxCompressionDeformationInfoCollector(ProjectData, TemplatesReports.TriaxCompressionDeformationReport, ProjectName, ProjectDescription, probe, measure, GetSoilProbePrecision), out filePath, out destFilePath);
										filePathList.Add(filePath);
									}
								}
								if (probe.TriaxCompressExperimentKn != null ) {
									foreach ( var measure in ( (TriaxCompressionExperiment)probe.TriaxCompressExperimentKn ).Measures ) {
										string filePath;
										BuildAndOutPath(new TriaxCompressionDeformationInfoCollector(ProjectData, TemplatesReports.TriaxCompressionDeformationReport, ProjectName, ProjectDescription, probe, measure, GetSoilProbePrecision), out filePath, out destFilePath);
										filePathList.Add(filePath);
									}
								}
								if (probe.TriaxCompressExperimentNn != null ) {
									foreach ( var measure in ( (TriaxCompressionExperiment)probe.TriaxCompressExperimentNn ).Measures ) {
										string filePath;
										BuildAndOutPath(new TriaxCompressionDeformationInfoCollector(ProjectData, TemplatesReports.TriaxCompressionDeformationReport, ProjectName, ProjectDescription, probe, measure, GetSoilProbePrecision), out filePath, out destFilePath);
										filePathList.Add(filePath);
									}
								}
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach ( var probe in SoilProbeList ) {
								if ( probe.TriaxCompressExperimentKd != null ) {
									foreach ( var measure in ( (TriaxCompressionExperiment)probe.TriaxCompressExperimentKd ).Measures ) {
										Build(new TriaxCompressionDeformationInfoCollector(ProjectData, TemplatesReports.TriaxCompressionDeformationReport, ProjectName, ProjectDescription, probe, measure, GetSoilProbePrecision));
									}
								}
								if (probe.TriaxCompressExperimentKn != null ) {
									foreach ( var measure in ( (TriaxCompressionExperiment)probe.TriaxCompressExperimentKn ).Measures ) {
										Build(new TriaxCompressionDeformationInfoCollector(ProjectData, TemplatesReports.TriaxCompressionDeformationReport, ProjectName, ProjectDescription, probe, measure, GetSoilProbePrecision));
									}
								}
								if (probe.TriaxCompressExperimentNn != null ) {
									foreach ( var measure in ( (TriaxCompressionExperiment)probe.TriaxCompressExperimentNn ).Measures ) {
										Build(new TriaxCompressionDeformationInfoCollector(ProjectData, TemplatesReports.TriaxCompressionDeformationReport, ProjectName, ProjectDescription, probe, measure, GetSoilProbePrecision));
									}
								}
							}
						}
					}
					// Strength reports are made per experiment, not per measure. The probe from
					// the deformation example gives 2 reports here, Kd then Nn, and the cast
					// experiment itself is passed to the collector.
					if ( curTemplate == TemplatesReports.TriaxCompressionStrengthReport ) {
						if ( oneWorkbook ) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach ( var probe in SoilProbeList ) {
								if ( probe.TriaxCompressExperimentKd != null ) {
									string filePath;
									BuildAndOutPath(new TriaxCompressionStrengthInfoCollector(ProjectData, TemplatesReports.TriaxCompressionStrengthReport, ProjectName, ProjectDescription, probe, (TriaxCompressionExperiment)probe.TriaxCompressExperimentKd, GetSoilProbePrecision), out filePath, out destFilePath);
									filePathList.Add(filePath);
								}
								if ( probe.TriaxCompressExperimentKn != null ) {
									string filePath;
									BuildAndOutPath(new TriaxCompressionStrengthInfoCollector(ProjectData, TemplatesReports.TriaxCompressionStrengthReport, ProjectName, ProjectDescription, probe, (TriaxCompressionExperiment)probe.TriaxCompressExperimentKn, GetSoilProbePrecision), out filePath, out destFilePath);
									filePathList.Add(filePath);
								}
								if ( probe.TriaxCompressExperimentNn != null ) {
									string filePath;
									BuildAndOutPath(new TriaxCompressionStrengthInfoCollector(ProjectData, TemplatesReports.TriaxCompressionStrengthReport, ProjectName, ProjectDescription, probe, (TriaxCompressionExperiment)probe.TriaxCompressExperimentNn, GetSoilProbePrecision), out filePath, out destFilePath);
									filePathList.Add(filePath);
								}
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach ( var probe in SoilProbeList ) {
								if ( probe.TriaxCompressExperimentKd != null ) {
									Build(new TriaxCompressionStrengthInfoCollector(ProjectData, TemplatesReports.TriaxCompressionStrengthReport, ProjectName, ProjectDescription, probe, (TriaxCompressionExperiment)probe.TriaxCompressExperimentKd, GetSoilProbePrecision));
								}
								if ( probe.TriaxCompressExperimentKn != null ) {
									Build(new TriaxCompressionStrengthInfoCollector(ProjectData, TemplatesReports.TriaxCompressionStrengthReport, ProjectName, ProjectDescription, probe, (TriaxCompressionExperiment)probe.TriaxCompressExperimentKn, GetSoilProbePrecision));
								}
								if ( probe.TriaxCompressExperimentNn != null ) {
									Build(new TriaxCompressionStrengthInfoCollector(ProjectData, TemplatesReports.TriaxCompressionStrengthReport, ProjectName, ProjectDescription, probe, (TriaxCompressionExperiment)probe.TriaxCompressExperimentNn, GetSoilProbePrecision));
								}
							}
						}
					}
					if (curTemplate == TemplatesReports.CompressionFrozenReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								string filePath;
								// Frozen compression reports are made for every probe in
								// SoilProbeList, with no check on the probe before the collector
								// is created.
								BuildAndOutPath(new CompressionFrozenInfoCollector(ProjectData, TemplatesReports.CompressionFrozenReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision), out filePath, out destFilePath);
								filePathList.Add(filePath);
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								Build(new CompressionFrozenInfoCollector(ProjectData, TemplatesReports.CompressionFrozenReport, ProjectName, ProjectDescription, probe, GetSoilProbePrecision));
							}
						}
					}
					// Up to three reports per probe, in the order Sm, Sc, Ss. Each is built only
					// for a non-null experiment, which is cast to FreezingExperiment and passed
					// with the probe.
					if (curTemplate == TemplatesReports.FreezingReport) {
						if (oneWorkbook) {
							var filePathList = new List<string>();
							string destFilePath = null;
							foreach (var probe in SoilProbeList) {
								if (probe.FreezingSm != null) {
									string filePath;
									BuildAndOutPath(new FreezingInfoCollector(ProjectData, TemplatesReports.FreezingReport, ProjectName, ProjectDescription, probe, (FreezingExperiment)probe.FreezingSm, GetSoilProbePrecision), out filePath, out destFilePath);
									filePathList.Add(filePath);
								}
								if (probe.FreezingSc != null) {
									string filePath;
									BuildAndOutPath(new FreezingInfoCollector(ProjectData, TemplatesReports.FreezingReport, ProjectName, ProjectDescription, probe, (FreezingExperiment)probe.FreezingSc, GetSoilProbePrecision), out filePath, out destFilePath);
									filePathList.Add(filePath);
								}
								if (probe.FreezingSs != null) {
									string filePath;
									BuildAndOutPath(new FreezingInfoCollector(ProjectData, TemplatesReports.FreezingReport, ProjectName, ProjectDescription, probe, (FreezingExperiment)probe.FreezingSs, GetSoilProbePrecision), out filePath, out destFilePath);
									filePathList.Add(filePath);
								}
							}
							// Накапливаем в одну книгу
							ExcelReportProvider.MergeWorkbooks(destFilePath, filePathList.ToArray());
						} else {
							foreach (var probe in SoilProbeList) {
								if (probe.FreezingSm != null) {
									Build(new FreezingInfoCollector(ProjectData, TemplatesReports.FreezingReport, ProjectName, ProjectDescription, probe, (FreezingExperiment)probe.FreezingSm, GetSoilProbePrecision));
								}
								if (probe.FreezingSc != null) {
									Build(new FreezingInfoCollector(ProjectData, TemplatesReports.FreezingReport, ProjectName, ProjectDescription, probe, (FreezingExperiment)probe.FreezingSc, GetSoilProbePrecision));
								}
								if (probe.FreezingSs != null) {
									Build(new FreezingInfoCollector(ProjectData, TemplatesReports.FreezingReport, ProjectName, ProjectDescription, probe, (FreezingExperiment)probe.FreezingSs, GetSoilProbePrecision));
								}
							}
						}
					}
                    // The shift-compression summary covers all probes in one file and ignores
                    // oneWorkbook.
                    if (curTemplate == TemplatesReports.SummaryShiftCompressReport) {
                        Build(new ShiftCompressSummaryInfoCollector(ProjectData, TemplatesReports.SummaryShiftCompressReport, ProjectName, ProjectDescription, GetSoilProbePrecision));
                    }
                    #endregion Лабораторные исследования	

					#region Влажность на границах
					// Each definition log covers the whole project in one file, with its own
					// collector type per log.
					if(curTemplate == TemplatesReports.DefinitionLogW) {
						Build(new DefinitionLogWInfoCollector(ProjectData, TemplatesReports.DefinitionLogW, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.DefinitionLogP) {
						Build(new DefinitionLogPInfoCollector(ProjectData, TemplatesReports.DefinitionLogP, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.DefinitionLogPs) {
						Build(new DefinitionLogPsInfoCollector(ProjectData, TemplatesReports.DefinitionLogPs, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					if (curTemplate == TemplatesReports.DefinitionLogWlWp) {
						Build(new DefinitionLogWpWlInfoCollector(ProjectData, TemplatesReports.DefinitionLogWlWp, ProjectName, ProjectDescription, GetSoilProbePrecision));
					}
					#endregion

					// Interruption is checked only after a template's reports are all built, so a
					// cancelled run still finishes the template in progress. Returning here also
					// skips opening Explorer.
					if (Progress.Instance.InterruptOperation) {
						return;
					}
                }

                // Explorer is started on the output folder only after the whole list has run, and
                // only if the folder exists. It may not exist when no Build call has created it.
                if (Directory.Exists(ReportsBuildFolder)) {
                    System.Diagnostics.Process.Start("explorer", ReportsBuildFolder);
                }
            });
            // Starts the delegate registered above. Everything from the template loop to opening
            // Explorer runs inside it.
            Progress.Instance.Run();
		}
		#endregion Methods: Create, Find, Private, Static, Sync: Reports

		#region API

        /// <summary>
        /// Maps a per-IGE template to its collector for a single IGE. Seven soil templates share
        /// CalculatedSoilInfoCollector with the IGE set and no filter, and
        /// CalculatedSummarySoilReport alone uses CalcedIgeInfoCollector. Static sounding, dynamic
        /// sounding and impeller statistics get dedicated collectors. Any other template returns
        /// null, and Build would then fail on its first call to the collector. A new per-IGE
        /// template therefore needs a case here before it is added to the loop.
        /// </summary>
        private BaseIgeCollector CreateIgeInfoCollector(TemplatesReports template, Ige ige) {
			switch (template) {
                case TemplatesReports.CalculatedSummarySoilReportV4: 
                    return new CalculatedSoilInfoCollector(ProjectData, template, ProjectName, ProjectDescription, GetProbeSortingType(), ige, null, GetSoilProbePrecision);
                case TemplatesReports.CalculatedSummarySoilReportV5: 
                    return new CalculatedSoilInfoCollector(ProjectData, template, ProjectName, ProjectDescription, GetProbeSortingType(), ige, null, GetSoilProbePrecision);
                case TemplatesReports.CalculatedSummarySoilReportV2: 
                    return new CalculatedSoilInfoCollector(ProjectData, template, ProjectName, ProjectDescription, GetProbeSortingType(), ige, null, GetSoilProbePrecision);
                case TemplatesReports.CalculatedSummarySoilReportV3: 
                    return new CalculatedSoilInfoCollector(ProjectData, template, ProjectName, ProjectDescription, GetProbeSortingType(), ige, null, GetSoilProbePrecision);
                case TemplatesReports.CalculatedSummarySoilReport: 
                    return new CalcedIgeInfoCollector(ProjectData, template, ProjectName, ProjectDescription, GetProbeSortingType(), ige, null, GetSoilProbePrecision);
                case TemplatesReports.CalculatedFrozenSoilReport: 
                    return new CalculatedSoilInfoCollector(ProjectData, template, ProjectName, ProjectDescription, GetProbeSortingType(), ige, null, GetSoilProbePrecision);
                case TemplatesReports.CalculatedRockySoilReport: 
                    return new CalculatedSoilInfoCollector(ProjectData, template, ProjectName, ProjectDescription, GetProbeSortingType(), ige, null, GetSoilProbePrecision);
                case TemplatesReports.CalculatedOrganicSoilReport: 
                    return new CalculatedSoilInfoCollector(ProjectData, template, ProjectName, ProjectDescription, GetProbeSortingType(), ige, null, GetSoilProbePrecision);
                case TemplatesReports.StatZndStatZndModuleReport: 
                    return new StatZndModuleCollector(ProjectData, template, ProjectName, ProjectDescription, ige, GetSoilProbePrecision);
                case TemplatesReports.DynZndDynZndSandReport: 
                    return new DynZndSandInfoCollector(ProjectData, template, ProjectName, ProjectDescription, ige, GetSoilProbePrecision);
                case TemplatesReports.ImpellerStatReport:
                    return new ImpellerStatInfoCollector(ProjectData, template, ProjectName, ProjectDescription, ige, GetSoilProbePrecision);
            }
			return null;
		}

		/// <summary>
		/// Every case builds the same CalculatedProbeInfoCollector over the given IGE list, so the
		/// template value alone selects the layout. A template not listed returns null, which the
		/// callers here never hit because they pass only listed values.
		/// </summary>
		private BaseFewIgeCollector CreateFewIgeInfoCollector(TemplatesReports template, List<Ige> igeList) {
			switch (template) {
				case TemplatesReports.CalculatedSummarySoilByIgeReportV2:
                    return new CalculatedProbeInfoCollector(ProjectData, template, ProjectName, ProjectDescription, igeList, GetSoilProbePrecision);
				case TemplatesReports.CalculatedSummarySoilByIgeReportV3:
                    return new CalculatedProbeInfoCollector(ProjectData, template, ProjectName, ProjectDescription, igeList, GetSoilProbePrecision);
                case TemplatesReports.CalculatedSummarySoilByIgeReport:
                    return new CalculatedProbeInfoCollector(ProjectData, template, ProjectName, ProjectDescription, igeList, GetSoilProbePrecision);
				case TemplatesReports.CalculatedSummaryFrozenSoilByIgeReport:
                    return new CalculatedProbeInfoCollector(ProjectData, template, ProjectName, ProjectDescription, igeList, GetSoilProbePrecision);
				case TemplatesReports.CalculatedSummaryFrozenSoilByIgeReportV2:
                    return new CalculatedProbeInfoCollector(ProjectData, template, ProjectName, ProjectDescription, igeList, GetSoilProbePrecision);
				case TemplatesReports.CalculatedSummaryFrozenSoilByIgeReportV3:
                    return new CalculatedProbeInfoCollector(ProjectData, template, ProjectName, ProjectDescription, igeList, GetSoilProbePrecision);
                case TemplatesReports.CalculatedSummaryRockySoilByIgeReport:
                    return new CalculatedProbeInfoCollector(ProjectData, template, ProjectName, ProjectDescription, igeList, GetSoilProbePrecision);
			}
			return null;
		}
		#endregion API

    #region StatZnd

        /// <summary>
        /// Writes the static sounding passport for one point through StatZndProvider, bypassing
        /// ReportCreator and the format option. A null or empty path returns at once without
        /// output, and openInNewWindow is passed straight to the provider.
        /// </summary>
        private void CreateSingleStatZndPointPassportReport(StatZndPointVM selectedPoint, string filePath, bool openInNewWindow) {
            if (string.IsNullOrEmpty(filePath)) {
                return;
            }
            // Date becomes unpadded month/day/year numbers joined by slashes, or null when the
            // point has no date. HoleName is null when no hole is linked. PointDepth is taken from
            // the measurements' MaxDepth, and Order carries the current project's description.
            var data = new StatZndReportData() {
                PointName = selectedPoint.Name,
                CoordinateZ = selectedPoint.CoordinateZ,
                PointDepth = selectedPoint.Measurements.MaxDepth,
                Date = selectedPoint.Date.HasValue ? string.Format("{0}/{1}/{2}", selectedPoint.Date.Value.Month, selectedPoint.Date.Value.Day, selectedPoint.Date.Value.Year) : null,
                HoleName = selectedPoint.GeoHoleVM != null ? selectedPoint.GeoHoleVM.Name : null,
                Order = CurrentProject.ProjectDescription 
            };
            // Measurements are grouped into layers by runs of the same IGE, in collection order. A
            // new layer starts at the first measurement and whenever the IGE reference differs
            // from the previous one. For example, IGEs A, A, B, A give three layers: A with 2
            // measures, B with 1, then A again with 1. Measurements without an IGE form layers
            // whose name and classification are null.
            StatZndLayerModel layerModel = null;
            IgeVM curIge = null;
            foreach ( StatZndMeasurementVM measurement in selectedPoint.Measurements.ViewModelCollection ) {
                IgeVM measurementIge = measurement.Ige;
                if ( layerModel == null || curIge != measurementIge ) {
                    layerModel = new StatZndLayerModel {
                        IgeName = measurementIge == null ? null : measurementIge.Name,
                        IgeClassification = measurementIge == null ? null : measurementIge.ClassificationString
                    };
                    data.Layers.Add(layerModel);
                    curIge = measurementIge;
                }
                layerModel.Measures.Add(new StatZndMeasure {
                    Depth = measurement.Depth,
                    Front = measurement.Front,
                    Side = measurement.Side
                });
            }
            // Ensures the template folder before the provider receives it. The folder in filePath
            // is not created by this method.
            CheckDirExists(ReportTemplateFolder);
            var provider = new StatZndProvider();
            provider.CreateReport(data, filePath, ReportTemplateFolder, openInNewWindow);
        }
        #endregion StatZnd

        /// <summary>
        /// Bundles the render format name, the file extension and a file-dialog filter for the
        /// report format chosen in the app options.
        /// </summary>
        private sealed class ReportFormatProps {
            /// <summary>
            /// Reads the option on every call. Excel, Word and PDF map to the format names
            /// EXCELOPENXML, WORDOPENXML and PDF. Any other value gives null, which Build and
            /// BuildAndOutPath treat as "write nothing".
            /// </summary>
            public static ReportFormatProps Create() {
                switch (GlobalStatic.Options.App.ReportFormat) {
                    case ReportFormat.ToExcel:
                        return new ReportFormatProps {
                            Format = "EXCELOPENXML",
                            Extension = "xlsx",
                            Filter = Resources.XlsxFileFilter
                        };
                    case ReportFormat.ToWord:
                        return new ReportFormatProps {
                            Format = "WORDOPENXML",
                            Extension = "docx",
                            Filter = "Word documents (.docx)|*.docx"
                        };
                    case ReportFormat.ToPdf:
                        return new ReportFormatProps {
                            Format = "PDF",
                            Extension = "pdf",
                            Filter = "Pdf documents (.pdf)|*.pdf"
                        };
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Format name passed unchanged to ReportCreator.Render.
            /// </summary>
            public string Format { get; private set; }
            /// <summary>
            /// Extension without the leading dot; Build and BuildAndOutPath add the dot themselves.
            /// </summary>
            public string Extension { get; private set; }
            /// <summary>
            /// Filter in the "description|pattern" form used by file dialogs. The Excel text comes
            /// from the resources, while the Word and PDF texts are fixed here.
            /// </summary>
            public string Filter { get; private set; }
        }
	}
}
