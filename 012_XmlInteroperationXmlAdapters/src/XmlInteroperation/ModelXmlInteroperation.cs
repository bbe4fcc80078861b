/*
 * Imports and exports laboratory data as XML checked against XSD schemas embedded in the assembly,
 * and writes those schemas to disk on request. Each reader loads the file into an XDocument and
 * validates it against its schema. Most readers repair numeric text during validation and let an
 * IXmlImportErrorsResolver accept or reject values that still fail. Each reader then strips blank
 * elements and deserializes the tree with DataContractSerializer into an adapter type. Summary and
 * hole imports turn adapters into probes and holes linked by Guid, check names with
 * CollectionNamesValidator and merge the result into the GeoLabModel through import helpers;
 * experiment imports hand their adapter to a parser and return its items.
 */
using Common.Utils;
using Sybedor;
using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.CompressionFrozen;
using Sybedor.Experiments.Mechanical.Consolidation;
using Sybedor.Experiments.Mechanical.Freezing;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using Sybedor.Holes;
using Sybedor.Import;
using Sybedor.Probes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

using XmlInteroperation.Exceptions;
using XmlInteroperation.ImportErrors;
using XmlInteroperation.Properties;
using XmlInteroperation.XmlAdapters.Experiments.CompressionFrozen;
using XmlInteroperation.XmlAdapters.Experiments.Consolidation;
using XmlInteroperation.XmlAdapters.Experiments.Freezing;
using XmlInteroperation.XmlAdapters.Experiments.TriaxCompression;
using XmlInteroperation.XmlAdapters.Holes;
using XmlInteroperation.XmlAdapters.Probes;
using XmlInteroperation.XmlAdapters.WaterProbes;
namespace XmlInteroperation
{
    /// <summary>
    /// Every member is static and reads only its arguments and embedded resources, so calls carry
    /// no shared state and may be made in any order.
    /// </summary>
    public static class ModelXmlInteroperation
    {
        /// <summary>
        /// Manifest resource names of the embedded schemas, looked up by exact name through
        /// GetManifestResourceStream and ResourceManager.Extract; if the resource name changes,
        /// GetXmlSchemaSet throws XmlValidationException with XmlSchemeFileNotFound.
        /// </summary>
        private const string SummaryReportXsdPath = "XmlInteroperation.Resources.SummaryReport.xsd";
        private const string SummaryWaterReportXsdPath = "XmlInteroperation.Resources.SummaryWaterReport.xsd";
        private const string HolesReportXsdPath = "XmlInteroperation.Resources.HolesReport.xsd";
        private const string ConsolidationReportXsdPath = "XmlInteroperation.Resources.ConsolidationReport.xsd";
        private const string FreezingReportXsdPath = "XmlInteroperation.Resources.FreezingReport.xsd";
        private const string CompressionFrozenReportXsdPath = "XmlInteroperation.Resources.CompressionFrozenReport.xsd";
        private const string TriaxCompressionReportXsdPath = "XmlInteroperation.Resources.TriaxCompressionReport.xsd";

        /// <summary>
        /// Substring searched for in schema validation messages; any error whose message contains
        /// it is treated as a number that failed to parse and takes the repair path instead of
        /// aborting the import.
        /// </summary>
        private const string ParseDoubleExceptionMessageChunk = "Double";

        /// <summary>
        /// Reads a water summary report and builds the probes plus one new Hole per distinct
        /// non-empty hole name. Returns false with both outputs null when the file breaks its
        /// schema, which lets ReadSummaryReportXml try the soil format next. Example: probes with
        /// hole names "A", "A", "B" and empty give two holes; the first two probes share A's Guid
        /// and the last gets Guid.Empty.
        /// </summary>
        private static bool LoadWaterSummaryDataFromXml(string filePath, out List<WaterProbe> importedProbes, out List<Hole> importedHoles, IXmlImportErrorsResolver errorsResolver)
        {
            importedProbes = null;
            importedHoles = null;
            var report = GetValidatedWaterSummaryReportXmlAdapter(filePath, errorsResolver);
            if (report == null)
            {
                return false;
            }

            // Capacity only; every adapter entry is added, so the final count equals report.Count.
            importedProbes = new List<WaterProbe>(report.Count);

            // Keyed by hole name with the default ordinal, case-sensitive string comparison, so
            // "A" and "a" become two separate holes.
            var holesTable = new Dictionary<string, Hole>();
            foreach (SummaryReportWaterProbeXmlAdapter reportProbe in report)
            {
                var probe = reportProbe.DataObject;
                string holeName = reportProbe.HoleName;

                // Guid.Empty marks a probe that belongs to no hole; AddDataToModel selects such
                // probes by this value.
                Guid parentGuid = Guid.Empty;

                if (!string.IsNullOrEmpty(holeName))
                {
                    if (!holesTable.TryGetValue(holeName, out var hole))
                    {
                        hole = new Hole
                        {
                            Guid = Guid.NewGuid(),
                            Name = holeName
                        };
                        holesTable.Add(holeName, hole);
                    }

                    parentGuid = hole.Guid;
                }

                // These Guids are temporary keys that tie probes to the holes built here;
                // AddDataToModel later relinks each probe to the hole actually stored in the
                // model.
                probe.Guid = Guid.NewGuid();
                probe.ParentGuid = parentGuid;

                importedProbes.Add(probe);
            }

            // Holes are created only when a probe names them, so each returned hole has at least
            // one probe pointing at it.
            importedHoles = holesTable.Select(item => item.Value).ToList();
            return true;
        }

        /// <summary>
        /// Soil summary counterpart of the water loader, with the same grouping by hole name and
        /// the same Guid rules. It returns false when the validated adapter comes back null, for
        /// example when the errors resolver rejects the collected value errors.
        /// </summary>
        private static bool LoadSummaryDataFromXml(string filePath, out List<SoilProbe> importedProbes, out List<Hole> importedHoles, IXmlImportErrorsResolver errorsResolver)
        {
            importedProbes = null;
            importedHoles = null;
            var report = GetValidatedSummaryReportXmlAdapter(filePath, errorsResolver);
            if (report == null)
            {
                return false;
            }

            importedProbes = new List<SoilProbe>(report.Count);

            var holesTable = new Dictionary<string, Hole>();
            foreach (var reportProbe in report)
            {
                var probe = reportProbe.DataObject;
                string holeName = reportProbe.HoleName;

                Guid parentGuid = Guid.Empty;

                if (!string.IsNullOrEmpty(holeName))
                {
                    if (!holesTable.TryGetValue(holeName, out Hole hole))
                    {
                        hole = new Hole
                        {
                            Guid = Guid.NewGuid(),
                            Name = holeName
                        };
                        holesTable.Add(holeName, hole);
                    }

                    parentGuid = hole.Guid;
                }

                // Temporary key, replaced during the merge in AddDataToModel, exactly as in the
                // water loader.
                probe.Guid = Guid.NewGuid();
                probe.ParentGuid = parentGuid;

                importedProbes.Add(probe);
            }

            importedHoles = holesTable.Select(item => item.Value).ToList();
            return true;
        }

        /// <summary>
        /// Merges water probes into the model. Each imported hole goes through ImportLabDataHelper,
        /// whose returned hole may carry a different Guid; the probes still keyed by the hole's
        /// temporary Guid are relinked to it before being added. Probes with Guid.Empty are added
        /// afterwards with no parent.
        /// </summary>
        private static void AddDataToModel(GeoLabModel model, ImportInputData inputData, List<WaterProbe> importedWaterProbes, IEnumerable<Hole> importedHoles)
        {
            var helper = new ImportLabDataHelper()
            {
                Inputs = inputData
            };

            foreach (var importedHole in importedHoles)
            {
                // Captured before the add so that the probes, which still point at the temporary
                // Guid, can be found whatever hole the helper returns.
                var oldHoleKey = importedHole.Guid;
                var newHole = helper.AddObjectToCollection(model.ProjectData.HoleCol, importedHole);
                // The query is lazy and runs when the inner loop starts; each probe is matched by
                // its hole's old key and then rewritten to the new one.
                var importWaterProbes = importedWaterProbes.Where(item => item.ParentGuid == oldHoleKey);
                foreach (var importedProbe in importWaterProbes)
                {
                    importedProbe.ParentGuid = newHole.Guid;

                    helper.AddWaterProbeToCollection(model.ProjectData, importedProbe, importedProbe.ParentGuid);
                }
            }

            // Evaluated after the hole loop, when the relinked probes already carry model hole
            // Guids, so it picks the probes that never had a hole name.
            var notInHoleProbes = importedWaterProbes.Where(item => item.ParentGuid == Guid.Empty);
            foreach (var probe in notInHoleProbes)
            {
                helper.AddWaterProbeToCollection(model.ProjectData, probe, probe.ParentGuid);
            }
        }

        /// <summary>
        /// Soil-probe variant with the same relinking of temporary hole Guids, followed by a
        /// cleanup pass through DeleteHolesWithoutProbes over the project data.
        /// </summary>
        private static void AddDataToModel(GeoLabModel model, ImportInputData inputData, List<SoilProbe> importedProbes, IEnumerable<Hole> importedHoles)
        {
            var helper = new ImportLabDataHelper()
            {
                Inputs = inputData
            };

            foreach (var importedHole in importedHoles)
            {
                var oldHoleKey = importedHole.Guid;
                var newHole = helper.AddObjectToCollection(model.ProjectData.HoleCol, importedHole);
                var importedSoilProbes = importedProbes.Where(item => item.ParentGuid == oldHoleKey);
                foreach (var importedProbe in importedSoilProbes)
                {
                    importedProbe.ParentGuid = newHole.Guid;

                    helper.AddSoilProbeToCollection(model.ProjectData, importedProbe, importedProbe.ParentGuid);
                }
            }

            var notInHoleProbes = importedProbes.Where(item => item.ParentGuid == Guid.Empty);
            foreach (var probe in notInHoleProbes)
            {
                helper.AddSoilProbeToCollection(model.ProjectData, probe, probe.ParentGuid);
            }

            // Runs only after every probe, in a hole or not, has been added, so each hole is
            // judged with all of its imported probes already in place.
            helper.DeleteHolesWithoutProbes(model.ProjectData);
        }

        /// <summary>
        /// The hole-catalogue merge is left entirely to ImportHolesHelper, built per call from the
        /// model and options, which gets the Iges, water horizons, holes and both probe lists in
        /// one call.
        /// </summary>
        private static void AddHoleReportDataToModel(GeoLabModel model, Common.Data.Import.IHoleImportData options, List<SoilProbe> importedProbes, List<WaterProbe> importedWaterProbes,
            IEnumerable<Sybedor.Iges.Ige> importedIges, IEnumerable<Sybedor.WaterHorizons.WaterHorizon> importedHorizons, IEnumerable<Hole> importedHoles)
        {
            var importHolesHelper = new ImportHolesHelper(model, options);

            importHolesHelper.ImportToModel(importedIges, importedHorizons, importedHoles, importedProbes, importedWaterProbes);
        }

        /// <summary>
        /// Loads and validates a water summary report with no value repair. Any schema error sets
        /// isValid to false and null is returned, which callers treat as meaning the file is not in
        /// this format. Otherwise blank elements are removed and the rest is deserialized. Load,
        /// I/O and deserialization failures are rethrown as XmlValidationException.
        /// </summary>
        private static SummaryWaterReportXmlAdapter GetValidatedWaterSummaryReportXmlAdapter(string filePath, IXmlImportErrorsResolver errorsResolver)
        {
            try
            {
                bool isValid = true;
                var doc = XDocument.Load(filePath);
                doc.Validate(GetXmlSchemaSet(SummaryWaterReportXsdPath), (o, e) =>
                {
                    isValid = false;

                    return;
                });

                if (!isValid)
                {
                    return null;
                }

                // XElement.Value joins all descendant text, so an element whose children are all
                // blank is removed along with them. Members missing from the tree stay at their
                // defaults instead of being read from empty text.
                doc.Descendants().Where(xElement => xElement.IsEmpty || string.IsNullOrWhiteSpace(xElement.Value)).Remove();

                var serializer = new DataContractSerializer(typeof(SummaryWaterReportXmlAdapter));
                return serializer.ReadObject(doc.CreateReader()) as SummaryWaterReportXmlAdapter;
            }
            catch (Exception e)
            {
                throw new XmlValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// Loads a soil summary report and validates it, repairing numeric values in place inside
        /// the validation callback. Values that still cannot be read as numbers are cleared and
        /// reported; the resolver decides whether to go on, and a false answer returns null. Any
        /// other schema error aborts by throwing.
        /// </summary>
        private static SummaryReportXmlAdapter GetValidatedSummaryReportXmlAdapter(string filePath, IXmlImportErrorsResolver errorsResolver)
        {
            try
            {
                List<string> validationErrors = new List<string>();

                var doc = XDocument.Load(filePath);
                doc.Validate(GetXmlSchemaSet(SummaryReportXsdPath), (o, e) =>
                {
                    // Schema errors on elements with blank text are ignored whatever their cause;
                    // those elements are removed before deserialization anyway.
                    var invalidElement = (XElement)o;
                    if (string.IsNullOrWhiteSpace(invalidElement.Value))
                    {
                        return;
                    }

                    // Repair path. Example: "1 234,5" becomes "1 234.5", then "1234.5", parses
                    // under the invariant culture and is written back as "1234.5". A lone "-"
                    // counts as no value and is cleared. "12a" fails to parse, gets a message and
                    // is cleared.
                    if (e.Message.Contains(ParseDoubleExceptionMessageChunk))
                    {
                        var changedValue = invalidElement.Value;
                        // Commas become decimal points and spaces used as digit-group separators
                        // are dropped before parsing.
                        changedValue = changedValue.Replace(',', '.');
                        changedValue = changedValue.Replace(" ", string.Empty);
                        if (string.Equals(changedValue, "-"))
                        {
                            invalidElement.Value = string.Empty;
                            return;
                        }
                        // NumberStyles.Any also accepts forms such as "(5)", read as -5, and
                        // "1e3", read as 1000.
                        if (double.TryParse(changedValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var res))
                        {
                            // The invariant form is written into the same XDocument that is
                            // deserialized later, so the adapter receives the repaired number.
                            invalidElement.Value = res.ToString(CultureInfo.InvariantCulture);
                            return;
                        }
                        else
                        {
                            // The message names the probe by hole name, lab number and depth,
                            // found by walking up to the enclosing SoilProbe element; a missing
                            // piece comes back null and string.Format prints it as empty text. The
                            // To lookup starts at the Depth element, climbs back to its SoilProbe
                            // and takes the first To descendant there.
                            validationErrors.Add(string.Format(Resources.ProbeParameterValueMustBeNumber, GetProbeXmlElementValue(invalidElement, "HoleName"), GetProbeXmlElementValue(invalidElement, "LabNumber"), GetProbeXmlElementValue(GetProbeXmlElementByName(invalidElement, "Depth"), "To"), invalidElement.Value, invalidElement.Name));
                            // Clearing makes the element blank, so the removal step below drops it
                            // and the member is left unset.
                            invalidElement.Value = string.Empty;
                            return;
                        }
                    }

                    // Any other kind of schema error stops validation here; the outer catch wraps
                    // this exception in another XmlValidationException with the same message.
                    throw new XmlValidationException(e.Message, e.Exception);
                });

                // With no resolver, the collected messages are discarded and the import goes on
                // with the bad values cleared. With a resolver, a false answer from Solve abandons
                // the import by returning null.
                if (validationErrors.Any() && errorsResolver != null)
                {
                    if (!errorsResolver.Solve(validationErrors))
                    {
                        return null;
                    }
                }

                doc.Descendants().Where(xElement => xElement.IsEmpty || string.IsNullOrWhiteSpace(xElement.Value)).Remove();

                var serializer = new DataContractSerializer(typeof(SummaryReportXmlAdapter));
                // ReadObject reads the edited in-memory tree, not the file on disk, so the adapter
                // receives the repaired and cleared values.
                return serializer.ReadObject(doc.CreateReader()) as SummaryReportXmlAdapter;
            }
            catch (Exception e)
            {
                // Every failure leaves as XmlValidationException: file access, XML syntax, a
                // missing schema resource and the throw from the callback.
                throw new XmlValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// Hole catalogue version of the same load, repair and deserialize sequence, run against
        /// HolesReport.xsd; its error messages identify the element only by the HoleName found
        /// under the nearest enclosing Hole.
        /// </summary>
        private static HoleCatalogXmlAdapter GetValidatedHoleReportXmlAdapter(string filePath, IXmlImportErrorsResolver errorsResolver)
        {
            try
            {
                List<string> validationErrors = new List<string>();

                var doc = XDocument.Load(filePath);
                doc.Validate(GetXmlSchemaSet(HolesReportXsdPath), (o, e) =>
                {
                    var invalidElement = (XElement)o;
                    if (string.IsNullOrWhiteSpace(invalidElement.Value))
                    {
                        return;
                    }

                    if (e.Message.Contains(ParseDoubleExceptionMessageChunk))
                    {
                        var changedValue = invalidElement.Value;
                        changedValue = changedValue.Replace(',', '.');
                        changedValue = changedValue.Replace(" ", string.Empty);
                        if (string.Equals(changedValue, "-"))
                        {
                            invalidElement.Value = string.Empty;
                            return;
                        }
                        if (double.TryParse(changedValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var res))
                        {
                            invalidElement.Value = res.ToString(CultureInfo.InvariantCulture);
                            return;
                        }
                        else
                        {
                            // If the bad element has no Hole ancestor, the hole name is null and
                            // prints as empty text.
                            validationErrors.Add(string.Format(Resources.HoleParameterValueMustBeNumber, GetHoleXmlElementValue(invalidElement, "HoleName"), invalidElement.Value, invalidElement.Name));
                            invalidElement.Value = string.Empty;
                            return;
                        }
                    }

                    throw new XmlValidationException(e.Message, e.Exception);
                });

                if (validationErrors.Any() && errorsResolver != null)
                {
                    if (!errorsResolver.Solve(validationErrors))
                    {
                        return null;
                    }
                }

                doc.Descendants().Where(xElement => xElement.IsEmpty || string.IsNullOrWhiteSpace(xElement.Value)).Remove();

                var serializer = new DataContractSerializer(typeof(HoleCatalogXmlAdapter));
                return serializer.ReadObject(doc.CreateReader()) as HoleCatalogXmlAdapter;
            }
            catch (Exception e)
            {
                throw new XmlValidationException(e.Message, e);
            }
        }



        /// <summary>
        /// Consolidation experiment version of the sequence against ConsolidationReport.xsd. Its
        /// messages carry only the offending text and the element name, because no hole or probe
        /// context is looked up.
        /// </summary>
        private static ConsolidationExperimentTableXmlAdapter GetValidatedConsolidationReportXmlAdapter(string filePath, IXmlImportErrorsResolver errorsResolver)
        {
            try
            {
                List<string> validationErrors = new List<string>();

                var doc = XDocument.Load(filePath);
                doc.Validate(GetXmlSchemaSet(ConsolidationReportXsdPath), (o, e) =>
                {
                    var invalidElement = (XElement)o;
                    if (string.IsNullOrWhiteSpace(invalidElement.Value))
                    {
                        return;
                    }

                    if (e.Message.Contains(ParseDoubleExceptionMessageChunk))
                    {
                        var changedValue = invalidElement.Value;
                        changedValue = changedValue.Replace(',', '.');
                        changedValue = changedValue.Replace(" ", string.Empty);
                        if (string.Equals(changedValue, "-"))
                        {
                            invalidElement.Value = string.Empty;
                            return;
                        }
                        if (double.TryParse(changedValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var res))
                        {
                            invalidElement.Value = res.ToString(CultureInfo.InvariantCulture);
                            return;
                        }
                        else
                        {
                            validationErrors.Add(string.Format(Resources.ConsolidationParameterValueMustBeNumber, invalidElement.Value, invalidElement.Name));
                            invalidElement.Value = string.Empty;
                            return;
                        }
                    }

                    throw new XmlValidationException(e.Message, e.Exception);
                });

                if (validationErrors.Any() && errorsResolver != null)
                {
                    if (!errorsResolver.Solve(validationErrors))
                    {
                        return null;
                    }
                }

                doc.Descendants().Where(xElement => xElement.IsEmpty || string.IsNullOrWhiteSpace(xElement.Value)).Remove();

                var serializer = new DataContractSerializer(typeof(ConsolidationExperimentTableXmlAdapter));
                return serializer.ReadObject(doc.CreateReader()) as ConsolidationExperimentTableXmlAdapter;
            }
            catch (Exception e)
            {
                throw new XmlValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// Freezing experiment version, with the same rules and message shape as the consolidation
        /// one, against FreezingReport.xsd.
        /// </summary>
        private static FreezingExperimentTableXmlAdapter GetValidatedFreezingReportXmlAdapter(string filePath, IXmlImportErrorsResolver errorsResolver)
        {
            try
            {
                List<string> validationErrors = new List<string>();

                var doc = XDocument.Load(filePath);
                doc.Validate(GetXmlSchemaSet(FreezingReportXsdPath), (o, e) =>
                {
                    var invalidElement = (XElement)o;
                    if (string.IsNullOrWhiteSpace(invalidElement.Value))
                    {
                        return;
                    }

                    if (e.Message.Contains(ParseDoubleExceptionMessageChunk))
                    {
                        var changedValue = invalidElement.Value;
                        changedValue = changedValue.Replace(',', '.');
                        changedValue = changedValue.Replace(" ", string.Empty);
                        if (string.Equals(changedValue, "-"))
                        {
                            invalidElement.Value = string.Empty;
                            return;
                        }
                        if (double.TryParse(changedValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var res))
                        {
                            invalidElement.Value = res.ToString(CultureInfo.InvariantCulture);
                            return;
                        }
                        else
                        {
                            validationErrors.Add(string.Format(Resources.FreezingParameterValueMustBeNumber, invalidElement.Value, invalidElement.Name));
                            invalidElement.Value = string.Empty;
                            return;
                        }
                    }

                    throw new XmlValidationException(e.Message, e.Exception);
                });

                if (validationErrors.Any() && errorsResolver != null)
                {
                    if (!errorsResolver.Solve(validationErrors))
                    {
                        return null;
                    }
                }

                doc.Descendants().Where(xElement => xElement.IsEmpty || string.IsNullOrWhiteSpace(xElement.Value)).Remove();

                var serializer = new DataContractSerializer(typeof(FreezingExperimentTableXmlAdapter));
                return serializer.ReadObject(doc.CreateReader()) as FreezingExperimentTableXmlAdapter;
            }
            catch (Exception e)
            {
                throw new XmlValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// CompressionFrozen experiment version, with the same rules and message shape, against
        /// CompressionFrozenReport.xsd.
        /// </summary>
        private static CompressionFrozenExperimentTableXmlAdapter GetValidatedCompressionFrozenReportXmlAdapter(string filePath, IXmlImportErrorsResolver errorsResolver)
        {
            try
            {
                List<string> validationErrors = new List<string>();

                var doc = XDocument.Load(filePath);
                doc.Validate(GetXmlSchemaSet(CompressionFrozenReportXsdPath), (o, e) =>
                {
                    var invalidElement = (XElement)o;
                    if (string.IsNullOrWhiteSpace(invalidElement.Value))
                    {
                        return;
                    }

                    if (e.Message.Contains(ParseDoubleExceptionMessageChunk))
                    {
                        var changedValue = invalidElement.Value;
                        changedValue = changedValue.Replace(',', '.');
                        changedValue = changedValue.Replace(" ", string.Empty);
                        if (string.Equals(changedValue, "-"))
                        {
                            invalidElement.Value = string.Empty;
                            return;
                        }
                        if (double.TryParse(changedValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var res))
                        {
                            invalidElement.Value = res.ToString(CultureInfo.InvariantCulture);
                            return;
                        }
                        else
                        {
                            validationErrors.Add(string.Format(Resources.CompressionFrozenParameterValueMustBeNumber, invalidElement.Value, invalidElement.Name));
                            invalidElement.Value = string.Empty;
                            return;
                        }
                    }

                    throw new XmlValidationException(e.Message, e.Exception);
                });

                if (validationErrors.Any() && errorsResolver != null)
                {
                    if (!errorsResolver.Solve(validationErrors))
                    {
                        return null;
                    }
                }

                doc.Descendants().Where(xElement => xElement.IsEmpty || string.IsNullOrWhiteSpace(xElement.Value)).Remove();

                var serializer = new DataContractSerializer(typeof(CompressionFrozenExperimentTableXmlAdapter));
                return serializer.ReadObject(doc.CreateReader()) as CompressionFrozenExperimentTableXmlAdapter;
            }
            catch (Exception e)
            {
                throw new XmlValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// TriaxCompression experiment version, with the same rules and message shape, against
        /// TriaxCompressionReport.xsd.
        /// </summary>
        private static TriaxCompressionExperimentTableXmlAdapter GetValidatedTriaxCompressionReportXmlAdapter(string filePath, IXmlImportErrorsResolver errorsResolver)
        {
            try
            {
                List<string> validationErrors = new List<string>();

                var doc = XDocument.Load(filePath);
                doc.Validate(GetXmlSchemaSet(TriaxCompressionReportXsdPath), (o, e) =>
                {
                    var invalidElement = (XElement)o;
                    if (string.IsNullOrWhiteSpace(invalidElement.Value))
                    {
                        return;
                    }

                    if (e.Message.Contains(ParseDoubleExceptionMessageChunk))
                    {
                        var changedValue = invalidElement.Value;
                        changedValue = changedValue.Replace(',', '.');
                        changedValue = changedValue.Replace(" ", string.Empty);
                        if (string.Equals(changedValue, "-"))
                        {
                            invalidElement.Value = string.Empty;
                            return;
                        }
                        if (double.TryParse(changedValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var res))
                        {
                            invalidElement.Value = res.ToString(CultureInfo.InvariantCulture);
                            return;
                        }
                        else
                        {
                            validationErrors.Add(string.Format(Resources.TriaxCompressionParameterValueMustBeNumber, invalidElement.Value, invalidElement.Name));
                            invalidElement.Value = string.Empty;
                            return;
                        }
                    }

                    throw new XmlValidationException(e.Message, e.Exception);
                });

                if (validationErrors.Any() && errorsResolver != null)
                {
                    if (!errorsResolver.Solve(validationErrors))
                    {
                        return null;
                    }
                }

                doc.Descendants().Where(xElement => xElement.IsEmpty || string.IsNullOrWhiteSpace(xElement.Value)).Remove();

                var serializer = new DataContractSerializer(typeof(TriaxCompressionExperimentTableXmlAdapter));
                return serializer.ReadObject(doc.CreateReader()) as TriaxCompressionExperimentTableXmlAdapter;
            }
            catch (Exception e)
            {
                throw new XmlValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// Validates a file already on disk by streaming it through a validating reader; the export
        /// path uses it. XmlValidationException passes through unchanged so it is not wrapped
        /// twice, and anything else, such as a missing file or malformed XML, is wrapped.
        /// </summary>
        private static void ValidateXmlFileBySchema(string xsdPath, string xmlPath)
        {
            try
            {
                var schemaSet = GetXmlSchemaSet(xsdPath);
                ReadXmlFile(xmlPath, schemaSet);
            }
            catch (XmlValidationException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new XmlValidationException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds a schema set from an embedded resource. The schema is read while the resource
        /// stream is still open inside the using block, and the returned set keeps the parsed
        /// schema rather than the stream. A missing resource makes GetManifestResourceStream return
        /// null, which becomes an XmlValidationException.
        /// </summary>
        private static XmlSchemaSet GetXmlSchemaSet(string xsdPath)
        {
            using (var schemaStream = Assembly.GetExecutingAssembly()
                .GetManifestResourceStream(xsdPath))
            {
                if (schemaStream == null)
                {
                    throw new XmlValidationException(XmlInteroperation.Properties.Resources.XmlSchemeFileNotFound, null);
                }

                var schemaSet = new XmlSchemaSet();
                // A null target namespace makes the set use the targetNamespace declared inside
                // the schema itself.
                schemaSet.Add(null, new XmlTextReader(schemaStream));

                return schemaSet;
            }
        }

        /// <summary>
        /// Reads the whole file only to drive schema validation. The handler throws on the first
        /// reported error, so the loop completes only for a document that matches the schema.
        /// </summary>
        private static void ReadXmlFile(string xmlPath, XmlSchemaSet schemaSet)
        {
            var readerSettings = new XmlReaderSettings();
            readerSettings.ValidationType = ValidationType.Schema;
            readerSettings.Schemas = schemaSet;
            readerSettings.ValidationEventHandler += (sender, args) =>
            {
                throw new XmlValidationException(args.Message, null);
            };

            using (var xmlReader = XmlReader.Create(xmlPath, readerSettings))
            {
                // The body stays empty: each Read call advances one node, and the reader validates
                // that node as it goes.
                while (xmlReader.Read())
                {

                }
            }
        }

        [SuppressMessage("Reliability", "CA2000:Удалите объекты перед потерей области.", Justification = "<Ожидание>")]
        private static string GetHoleXmlElementValue(XNode xNode, string name)
        {
            // Returns the text of the first element with the given name under the nearest
            // enclosing Hole of xNode, or null when either lookup finds nothing.
            var element = GetHoleXmlElementByName(xNode, name);
            if (element == null)
            {
                return null;
            }

            return element.Value;
        }

        /// <summary>
        /// Returns null for a null node or an empty name. The string names convert to XName without
        /// a namespace, so they match only elements that have none.
        /// </summary>
        private static XElement GetHoleXmlElementByName(XNode xNode, string name)
        {
            if (xNode == null || string.IsNullOrEmpty(name))
            {
                return null;
            }

            // Ancestors yields the closest ancestor first, so this picks the innermost Hole;
            // Descendants then returns the first match in document order.
            var holeElement = xNode.Ancestors("Hole").FirstOrDefault();
            if (holeElement == null)
            {
                return null;
            }

            return holeElement.Descendants(name).FirstOrDefault();
        }

        [SuppressMessage("Reliability", "CA2000:Удалите объекты перед потерей области.", Justification = "<Ожидание>")]
        private static string GetProbeXmlElementValue(XNode xNode, string name)
        {
            var element = GetProbeXmlElementByName(xNode, name);
            if (element == null)
            {
                return null;
            }

            return element.Value;
        }

        /// <summary>
        /// Same lookup as GetHoleXmlElementByName, with SoilProbe as the enclosing element; it also
        /// returns null for a null node or an empty name.
        /// </summary>
        private static XElement GetProbeXmlElementByName(XNode xNode, string name)
        {
            if (xNode == null || string.IsNullOrEmpty(name))
            {
                return null;
            }

            var holeElement = xNode.Ancestors("SoilProbe").FirstOrDefault();
            if (holeElement == null)
            {
                return null;
            }

            return holeElement.Descendants(name).FirstOrDefault();
        }

        /// <summary>
        /// Serializes the model's summary report to filePath, then validates the written file
        /// against the summary schema. Serialization failures are wrapped in
        /// XmlInteroperationException. A file that does not match the schema stays on disk, and
        /// XmlValidationException is thrown.
        /// </summary>
        public static void WriteSummaryReportXml(GeoLabModel model, string filePath)
        {
            var xmlSettingsSerializer = new DataContractSerializer(typeof(SummaryReportXmlAdapter));
            try
            {
                // File.Create overwrites any existing file at this path.
                using (var stream = File.Create(filePath))
                {
                    xmlSettingsSerializer.WriteObject(stream, new SummaryReportXmlAdapter(model));
                }
            }
            catch (Exception e)
            {
                throw new XmlInteroperationException(XmlInteroperation.Properties.Resources.WriteDataToXmlFileError, e);
            }

            ValidateXmlFileBySchema(SummaryReportXsdPath, filePath);
        }

        /// <summary>
        /// Метод, осуществляющий импорт из XML-файла (спецификационного) в модель данных проекта.
        /// </summary>
        /// <param name="model">Модель данных GeoModel, в которую будут помещены импортируемые данные.</param>
        /// <param name="filePath">Пусть к XML-файлу.</param>
        /// <param name="inputData">Параметры импорта.</param>
        /// <param name="validator">Валидатор ограничений на импортируемые объекты.</param>
        /// <param name="errorsResolver">Обработчик нарушения ограничений на названия объектов при импорте.</param>
        public static void ReadHolesReportXml(GeoLabModel model, string filePath, Common.Data.Import.IHoleImportData inputData,
            CollectionNamesValidator validator, IXmlImportErrorsResolver errorsResolver)
        {
            // A false result means the resolver declined the value errors, and the model is left
            // untouched; loading and schema exceptions pass straight to the caller.
            if (!LoadHolesDataFromXml(model, filePath, out var importedProbes, out var importedWaterProbes,
                out var importedIges, out var importedHorizons, out var importedHoles, errorsResolver))
            {
                return;
            }

            // Imported hole names are checked against the holes already in the project, and the
            // whole import is dropped when CheckCollectionsNames returns false. Otherwise rejected
            // holes are removed along with their soil and water probes; Iges and horizons are
            // passed on unfiltered.
            validator.ValidateCollection(importedHoles, model.ProjectData.HoleCol);
            if (!validator.CheckCollectionsNames())
            {
                return;
            }
            validator.RemoveInvalidItemsWithChildren(importedHoles, importedProbes);
            validator.RemoveInvalidItemsWithChildren(importedHoles, importedWaterProbes);

            AddHoleReportDataToModel(model, inputData, importedProbes, importedWaterProbes, importedIges, importedHorizons, importedHoles);
        }

        /// <summary>
        /// Turns the validated catalogue into model objects by running HoleReportXmlParser, which
        /// also receives the model, then copies its five result lists to the outputs. All outputs
        /// stay null when the adapter is null.
        /// </summary>
        private static bool LoadHolesDataFromXml(GeoLabModel model, string filePath, out List<SoilProbe> importedProbes, out List<WaterProbe> importedWaterProbes,
            out List<Sybedor.Iges.Ige> importedIges, out List<Sybedor.WaterHorizons.WaterHorizon> importedHorizons, out List<Hole> importedHoles, IXmlImportErrorsResolver errorsResolver)
        {
            importedProbes = null;
            importedWaterProbes = null;
            importedHoles = null;
            importedIges = null;
            importedHorizons = null;

            HoleCatalogXmlAdapter reportCatalog = GetValidatedHoleReportXmlAdapter(filePath, errorsResolver);
            if (reportCatalog == null)
            {
                return false;
            }
            var parser = new HoleReportXmlParser(model, reportCatalog);

            parser.Parse();

            importedHoles = parser.Holes;
            importedProbes = parser.SoilProbes;
            importedWaterProbes = parser.WaterProbes;
            importedIges = parser.Iges;
            importedHorizons = parser.WaterHorizons;
            return true;
        }

        /// <summary>
        /// Метод, осуществляющий импорт из XML-файла (спецификационного) в модель данных проекта.
        /// </summary>
        /// <param name="model">Модель данных GeoModel, в которую будут помещены импортируемые данные.</param>
        /// <param name="filePath">Пусть к XML-файлу.</param>
        /// <param name="validator">Валидатор ограничений на импортируемые объекты.</param>
        /// <param name="errorsResolver">Обработчик нарушения ограничений на названия объектов при импорте.</param>
        public static void ReadSummaryReportXml(GeoLabModel model, string filePath, ImportInputData inputData, CollectionNamesValidator validator, IXmlImportErrorsResolver errorsResolver)
        {
            // Tries the water format first: that loader returns false on any schema error, so a
            // soil summary file falls through to the second branch. Failures that are not schema
            // errors, such as an unreadable file, are thrown by the water loader before the soil
            // attempt.
            if (LoadWaterSummaryDataFromXml(filePath, out var importedWaterProbes, out var importedHoles, errorsResolver))
            {
                // Water probes go straight to the merge, with no name validation, whatever the
                // value of InsertAllAsNew.
                AddDataToModel(model, inputData, importedWaterProbes, importedHoles);
            }
            else if (LoadSummaryDataFromXml(filePath, out var importedProbes, out importedHoles, errorsResolver))
            {
                // When InsertAllAsNew is set, every check below is skipped and everything is
                // merged as loaded.
                if (!inputData.InsertAllAsNew)
                {
                    //Нарушение уникальности не проверяем, потому что при вставке, если имеется скважина, у которой Guid совпадает,
                    //все равно будет создана новая скважина, так как поиск при вставке идёт по всем скважинам, и свойство "Добавлен"
                    //у такой скважины будет установлено в false.
                    validator.ValidateSoilProbeColl(importedProbes, importedHoles);
                    validator.ValidateCollection(importedHoles, model.ProjectData.HoleCol);
                    if (!validator.CheckCollectionsNames())
                    {
                        return;
                    }
                    // Holes rejected by the name check are removed together with their probes
                    // first; then probes rejected on their own are removed, before the merge.
                    validator.RemoveInvalidItemsWithChildren(importedHoles, importedProbes);
                    validator.RemoveInvalidItems(importedProbes);
                }

                AddDataToModel(model, inputData, importedProbes, importedHoles);
            }
        }

        /// <summary>
        /// Метод, который сохраняет схему XML - спецификации в файл.
        /// </summary>
        /// <param name="path">Путь, где требуется сохранить схему.</param>
        public static void SaveSummaryReportXmlSchema(string path)
        {
            // Writes the embedded summary schema to path. A null or empty path raises
            // ArgumentNullException, which is caught, like any extraction failure, and wrapped in
            // XmlInteroperationException.
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException(nameof(path));
                }
                ResourceManager.Extract(Assembly.GetExecutingAssembly(), SummaryReportXsdPath, path);
            }
            catch (Exception e)
            {
                throw new XmlInteroperationException(XmlInteroperation.Properties.Resources.SaveSummaryReportXmlSchemeError, e);
            }
        }

        /// <summary>
        /// Метод, который сохраняет схему XML - спецификации в файл.
        /// </summary>
        /// <param name="path">Путь, где требуется сохранить схему.</param>
        public static void SaveSummaryWaterReportXmlSchema(string path)
        {
            // Same pattern as SaveSummaryReportXmlSchema, applied to the water summary schema and
            // using the same error message resource.
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException(nameof(path));
                }
                ResourceManager.Extract(Assembly.GetExecutingAssembly(), SummaryWaterReportXsdPath, path);
            }
            catch (Exception e)
            {
                throw new XmlInteroperationException(XmlInteroperation.Properties.Resources.SaveSummaryReportXmlSchemeError, e);
            }
        }

        /// <summary>
        /// Метод, который сохраняет схему XML - спецификации в файл.
        /// </summary>
        /// <param name="path">Путь, где требуется сохранить схему.</param>
        public static void SaveHoleCatalogReportXmlSchema(string path)
        {
            // Same pattern for the hole catalogue schema, with its own error message resource.
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException(nameof(path));
                }
                ResourceManager.Extract(Assembly.GetExecutingAssembly(), HolesReportXsdPath, path);
            }
            catch (Exception e)
            {
                throw new XmlInteroperationException(XmlInteroperation.Properties.Resources.SaveHoleCatalogReportXmlSchemeError, e);
            }
        }

        /// <summary>
        /// Same pattern for the consolidation schema.
        /// </summary>
        public static void SaveConsolidationXmlSchema(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException(nameof(path));
                }
                ResourceManager.Extract(Assembly.GetExecutingAssembly(), ConsolidationReportXsdPath, path);
            }
            catch (Exception e)
            {
                throw new XmlInteroperationException(XmlInteroperation.Properties.Resources.SaveConsolidationXmlSchemeError, e);
            }
        }

        /// <summary>
        /// Same pattern for the freezing schema.
        /// </summary>
        public static void SaveFreezingXmlSchema(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException(nameof(path));
                }
                ResourceManager.Extract(Assembly.GetExecutingAssembly(), FreezingReportXsdPath, path);
            }
            catch (Exception e)
            {
                throw new XmlInteroperationException(XmlInteroperation.Properties.Resources.SaveFreezingXmlSchemeError, e);
            }
        }

        /// <summary>
        /// Same pattern for the CompressionFrozen schema.
        /// </summary>
        public static void SaveCompressionFrozenXmlSchema(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException(nameof(path));
                }
                ResourceManager.Extract(Assembly.GetExecutingAssembly(), CompressionFrozenReportXsdPath, path);
            }
            catch (Exception e)
            {
                throw new XmlInteroperationException(XmlInteroperation.Properties.Resources.SaveCompressionFrozenXmlSchemeError, e);
            }
        }

        /// <summary>
        /// Same pattern for the TriaxCompression schema.
        /// </summary>
        public static void SaveTriaxCompressionXmlSchema(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException(nameof(path));
                }
                ResourceManager.Extract(Assembly.GetExecutingAssembly(), TriaxCompressionReportXsdPath, path);
            }
            catch (Exception e)
            {
                throw new XmlInteroperationException(XmlInteroperation.Properties.Resources.SaveTriaxCompressionXmlSchemeError, e);
            }
        }

        /// <summary>
        /// Validates and repairs the consolidation file, then runs the parser. It returns false,
        /// with null items and a zero count, when the validated adapter is null. Parse must run
        /// before Items and ErrorCounter are read, because both come from that call.
        /// </summary>
        public static bool LoadConsolidationExpDataFromXml(string filePath, out List<ConsolidationExperimentTableItem> importedItem, out int errorCounter, IXmlImportErrorsResolver errorsResolver)
        {
            importedItem = null;
            errorCounter = 0;
            ConsolidationExperimentTableXmlAdapter reportCatalog = GetValidatedConsolidationReportXmlAdapter(filePath, errorsResolver);
            if (reportCatalog == null)
            {
                return false;
            }

            var parser = new ConsolidationExperimentTableItemXmlParser(reportCatalog);

            parser.Parse();
            errorCounter = parser.ErrorCounter;
            importedItem = parser.Items;
            return true;
        }

        /// <summary>
        /// Freezing counterpart: same validation, the same false result on a null adapter, and
        /// ErrorCounter and Items read after Parse.
        /// </summary>
        public static bool LoadFreezingExpDataFromXml(string filePath, out List<FreezingExperimentTableItem> importedItem, out int errorCounter, IXmlImportErrorsResolver errorsResolver)
        {
            importedItem = null;
            errorCounter = 0;
            FreezingExperimentTableXmlAdapter reportCatalog = GetValidatedFreezingReportXmlAdapter(filePath, errorsResolver);
            if (reportCatalog == null)
            {
                return false;
            }

            var parser = new FreezingExperimentTableItemXmlParser(reportCatalog);

            parser.Parse();
            errorCounter = parser.ErrorCounter;
            importedItem = parser.Items;
            return true;
        }

        /// <summary>
        /// CompressionFrozen counterpart, following the same sequence and the same false-on-null
        /// rule.
        /// </summary>
        public static bool LoadCompressionFrozenExpDataFromXml(string filePath, out List<CompressionFrozenExperimentTableItem> importedItem, out int errorCounter, IXmlImportErrorsResolver errorsResolver)
        {
            importedItem = null;
            errorCounter = 0;
            CompressionFrozenExperimentTableXmlAdapter reportCatalog = GetValidatedCompressionFrozenReportXmlAdapter(filePath, errorsResolver);
            if (reportCatalog == null)
            {
                return false;
            }

            var parser = new CompressionFrozenExperimentTableItemXmlParser(reportCatalog);

            parser.Parse();
            errorCounter = parser.ErrorCounter;
            importedItem = parser.Items;
            return true;
        }

        /// <summary>
        /// TriaxCompression counterpart; it returns the parsed records but reports no error count.
        /// </summary>
        public static bool LoadTriaxCompressionExpDataFromXml(string filePath, out List<TriaxCompressionMeasureTableDataRecord> importedItem, IXmlImportErrorsResolver errorsResolver)
        {
            importedItem = null;
            TriaxCompressionExperimentTableXmlAdapter reportCatalog = GetValidatedTriaxCompressionReportXmlAdapter(filePath, errorsResolver);
            if (reportCatalog == null)
            {
                return false;
            }

            var parser = new TriaxCompressionExperimentTableItemXmlParser(reportCatalog);

            parser.Parse();
            importedItem = parser.Items;
            return true;
        }
    }
}
