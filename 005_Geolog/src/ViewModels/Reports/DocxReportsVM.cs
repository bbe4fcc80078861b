/*
 * Builds Word reports from a list of report templates. For each template, a ReportsXml method fed
 * with the base class lists produces the data, and DocumentGenerator fills the .docx template of
 * the same name from the template folder and writes the result to the build folder. The public
 * CreateReport runs the loop inside the shared Progress runner and checks for each template
 * whether the current selection allows it. It stops when the user interrupts and opens the build
 * folder when it is done.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DocxGenerator;
using DocxGenerator.Exceptions;
using Geolog.Helpers;
using Geolog.Properties;
using Geolog.ViewModels.OptionsVm.UI;
using Sybedor;
using Sybedor.Iges;
using Sybedor.Probes;
using Sybedor.WaterHorizons;
using Reports;
using Reports.Models;
using XmlInteroperation;
using XmlInteroperation.XmlAdapters.Common;
using Common;
using Common.EnumExtensions;
using Common.Data;

namespace Geolog.ViewModels.Reports
{
    public sealed class DocxReportsVM : BaseReportsVM
    {
        /// <summary>
        /// Replaces the static precision callback used by NumbersRoundingExtension; every new
        /// instance assigns the same static method, so rounding follows the display options.
        /// </summary>
        public DocxReportsVM()
        {
            NumbersRoundingExtension.GetSoilProbeParamPrecision = GetSoilProbePrecision;
        }

        /// <summary>
        /// Templates without a case here fall through to false. The summary report uses the layer
        /// selection itself, whatever GenerateReportFromAllCol says.
        /// </summary>
        private bool CanCreateReport(TemplatesReports template)
        {
            switch (template)
            {
                case TemplatesReports.LabPassportTwoCurveDocX:
                case TemplatesReports.LabPassportOneCurveDocX:
                    return SoilProbesSelected();
                case TemplatesReports.SummarySoilReportDocX:
                    return IsProjectOpened() && ProjectDataVM.IgeCollectionVM.SelectionData.HasSelection;
                case TemplatesReports.LabPassportGroundChemistryDocX:
                    return SoilProbesSelected();
                case TemplatesReports.LabPassportWaterChemistryDocX:
                    return WaterProbesSelected();
            }
            return false;
        }

        public void CreateReport(List<TemplatesReports> templates)
        {
            try
            {
                // Both folders are created before generation, so the template and output paths
                // point to existing directories.
                CheckDirExists(ReportsBuildFolder);
                CheckDirExists(ReportTemplateFolder);

                // The closure captures i, so with three templates StepIt is called with 1, 2 and 3
                // against a Maximum of 3. An empty list sets Maximum to 0, and only the folder
                // opening runs.
                Progress.Instance.Maximum = templates.Count;
                var i = 0;
                Progress.Instance.SetExecuteFunction(() =>
                {
                    foreach (var template in templates)
                    {
                        Progress.Instance.StepIt(++i, @"Ведомость: " + template.GetDescriptionPair().Item1);

                        // When reporting from whole collections the selection check is skipped, so
                        // a template without a case in the private CreateReport reaches its
                        // default and throws InvalidOperationException.
                        if (GenerateReportFromAllCol)
                        {
                            CreateReport(template);
                        }
                        else if (CanCreateReport(template))
                        {
                            CreateReport(template);
                        }

                        // The check runs after each template, so the current template always
                        // finishes; returning here also skips opening the build folder.
                        if (Progress.Instance.InterruptOperation)
                        {
                            return;
                        }
                    }
                    if (Directory.Exists(ReportsBuildFolder))
                    {
                        Process.Start(@"explorer", ReportsBuildFolder);
                    }
                });
                Progress.Instance.Run();
            }
            catch (DocxGenerationException dge)
            {
                // Only DocxGenerationException is handled here; its details are shown through
                // MsgSender inside a BusyStateHelper constructed with false.
                using (new BusyStateHelper(false))
                {
                    MsgSender.ExceptionListMsgBox(dge, null, null);
                }
            }
        }

        /// <summary>
        /// The first item of the description serves as both the template name and the output file
        /// name, so a description "Passport" gives "&lt;build folder&gt;\Passport.docx".
        /// </summary>
        private void CreateReport(TemplatesReports template)
        {
            var templateName = template.GetDescriptionPair().Item1;
            var reportPath = Path.Combine(ReportsBuildFolder, templateName + @".docx");
            if (String.IsNullOrEmpty(reportPath))
            {
                return;
            }

            switch (template)
            {
                // The one-curve passport passes true; the two-curve case below relies on the
                // default value false.
                case TemplatesReports.LabPassportOneCurveDocX:
                    CreateLaboratoryPassport(templateName, reportPath, true);
                    break;
                case TemplatesReports.LabPassportTwoCurveDocX:
                    CreateLaboratoryPassport(templateName, reportPath);
                    break;
                case TemplatesReports.SummarySoilReportDocX:
                    CreateIgesReport(templateName, reportPath);
                    break;
                case TemplatesReports.LabPassportGroundChemistryDocX:
                    CreateSoilPassport(templateName, reportPath, AreaHumidity);
                    break;

                case TemplatesReports.LabPassportWaterChemistryDocX:
                    // The water passport also receives the project's water horizon collection,
                    // along with the selected or all water probes.
                    CreateWaterPassport(templateName, reportPath, ProjectData.WaterHorizonCol);
                    break;
                default:
                    throw new InvalidOperationException(String.Format(Resources.InvalidEnumForDocxReport, template));
            }
        }

        private void CreateLaboratoryPassport(string templateName, string reportPath, bool isOneCurveReport = false)
        {
            DocumentGenerator.Generate(ReportsXml.GetProbePassport(ProjectName, ProjectDescription, SoilProbeList, isOneCurveReport), ReportTemplateFolder, templateName, reportPath);
        }

        private void CreateWaterPassport(string templateName, string reportPath, WaterHorizonCollection waterHorizColl)
        {
            DocumentGenerator.Generate(ReportsXml.GetWaterPassport(ProjectName, ProjectDescription, WaterProbeList, waterHorizColl), ReportTemplateFolder, templateName, reportPath);
        }

        private void CreateSoilPassport(string templateName, string reportPath, string areaHumidity)
        {
            DocumentGenerator.Generate(ReportsXml.GetSoilPassport(ProjectName, ProjectDescription, SoilProbeList, areaHumidity), ReportTemplateFolder, templateName, reportPath);
        }

        private void CreateIgesReport(string templateName, string reportPath)
        {
            // Uses the LegendId-sorted IgeList when GenerateReportFromAllCol is set, otherwise only
            // the selected layers, in selection order.
            var orderedIges = GenerateReportFromAllCol
                ? IgeList.AsEnumerable()
                : ProjectDataVM.IgeCollectionVM.SelectionData.Selected.Select(igeVm => igeVm.DataObject);

            // The probe comparer follows the last sort the user applied in the soil probe grid.
            // Only enabled statistics rows are passed, in their options order, as a deferred LINQ
            // query.
            var probesComparer = BaseProbeByIgeCollector.GetProbesComparer(GetProbeSortingType());
            var tableRows = GlobalStatic.Options.UI.StatsOptions.RowsOptions.Where(row => row.IsEnabled).Select(row => row.Param);
            DocumentGenerator.Generate(ReportsXml.GetIgesReport(ProjectName, ProjectDescription, orderedIges, probesComparer, tableRows), ReportTemplateFolder, templateName, reportPath);
        }
    }
}
