/*
 * Builds Russian text descriptions of a soil classification object: a full classification
 * sentence, a consistency phrase and a short soil-type label for StatZnd.
 * CreateClassificationString works on a copy made by MakeCopy, sorts and filters its properties,
 * and may return a single very-strong-icy phrase instead. Otherwise it seeds three static fields
 * with pending extra phrases and flattens every node through GetNodeDescriptions. That method
 * inserts each pending phrase at a set position and clears the field once written, so each phrase
 * appears at most once per call. The fields are shared by all callers and are reset at the start
 * of every CreateClassificationString call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.EnumExtensions;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.SoilClassification
{
    public static class SoilClassificationHelper
    {
        /// <summary>
        /// Pending additional description of the large-soil aggregate. It is written before the
        /// first property that is not a LargeSoilByShell, or after a node's properties if still
        /// pending, then set to null.
        /// </summary>
        private static string _aggregateAdditionalDescription;

        /// <summary>
        /// Pending additional description of large-soil inclusions. It is written before the first
        /// property that is not one of the T17 ice-soil kinds, or after a node's properties, then
        /// set to null.
        /// </summary>
        private static string _inclusionsAdditionalDescription;

        /// <summary>
        /// Holds ", в талом состоянии" when IsSoilWithThawedDescription is true, else null. It is
        /// written only just before the first thawed-related property and is never flushed after
        /// the loop.
        /// </summary>
        private static string _thawedDescription;

        /// <summary>
        /// Lazily yields the text pieces of one node: the base description, then property
        /// descriptions with the pending static phrases and fixed words inserted among them. It
        /// runs while string.Join enumerates, so it reads the fields CreateClassificationString has
        /// just set. A phrase not written in one node carries over to the next node. Null pieces
        /// are yielded freely because the caller filters them out.
        /// </summary>
        private static IEnumerable<string> GetNodeDescriptions(SoilClassificationObj soilClassificationObj)
        {
            if (soilClassificationObj != null)
            {
                if (soilClassificationObj.Data == null)
                {
                    yield break;
                }

                // A large soil mixed per T7 takes its base description from the matching property
                // instead of the node data.
                var dispersiveSoil = soilClassificationObj.GetType<DispersiveSoil>();
                var description = soilClassificationObj.Data.Description;
                if (dispersiveSoil != null && dispersiveSoil.IsLargeSoilForMixDiffT7)
                {
                    var baseSoil = DispersiveExtensions.LargeSoilPropertyForMixDiffT7(soilClassificationObj.Properties);
                    if (baseSoil != null)
                    {
                        description = baseSoil.Description;
                    }
                }

                yield return description;
                // A loamy dispersive soil with no properties ends here with the inclusions phrase,
                // which may be null and is then dropped by the caller's filter.
                if (!string.IsNullOrEmpty(description) && dispersiveSoil != null && dispersiveSoil.IsLoamySoil &&
                    !soilClassificationObj.Properties.Any())
                {
                    yield return _inclusionsAdditionalDescription;
                    _inclusionsAdditionalDescription = null;
                    yield break;
                }

                // Ensures "обломки" is written only once, before the first large-soil property of
                // a large soil or of a soil with large inclusions.
                bool once = true;
                var isLargeSoil = dispersiveSoil != null && dispersiveSoil.IsLargeSoil;
                var isLargeSoilInclusions = soilClassificationObj.GetType<LargeSoilInclusions>() != null;
                foreach (var property in soilClassificationObj.Properties)
                {
                    // The T7 mix property already supplied the base description above, so
                    // repeating it would duplicate the text.
                    if (IsLargeSoilMixDiffT7Property(property))
                    {
                        continue;
                    }

                    if (once && (isLargeSoil || isLargeSoilInclusions) && IsLargeSoilProperty(property))
                    {
                        yield return "обломки";
                        once = false;
                    }

                    //Добавлено в URS-37134. Если нет талого состояния нужно вывести свойство "в талом состоянии" после Local.DispersionSoil.
                    if (!string.IsNullOrEmpty(_thawedDescription) && IsThawedDescription(property))
                    {
                        yield return _thawedDescription;
                        _thawedDescription = null;
                    }

                    // A LargeSoilByShell property keeps its place ahead of the aggregate phrase;
                    // the phrase follows the first property of any other kind.
                    if (!string.IsNullOrEmpty(_aggregateAdditionalDescription) &&
                        !(property is LargeSoilByShell))
                    {
                        yield return _aggregateAdditionalDescription;
                        _aggregateAdditionalDescription = null;
                    }

                    if (!string.IsNullOrEmpty(_inclusionsAdditionalDescription) &&
                        !(
                            property is SandyLoamByT17 || property is LoamByT17 || property is ClayByT17 //для ледогрунтов
                        ))
                    {
                        yield return _inclusionsAdditionalDescription;
                        _inclusionsAdditionalDescription = null;
                    }

                    // The cryogenic texture property is preceded by its label word.
                    if (property is FrozenSoilByCryogenicTexture)
                    {
                        yield return "криотекстура";
                    }
                    yield return property.Description;
                }

                // After the loop, phrases still pending are flushed only when the node has a
                // non-empty base description. Otherwise they stay for a later node.
                if (!string.IsNullOrEmpty(description) && !string.IsNullOrEmpty(_aggregateAdditionalDescription))
                {
                    yield return _aggregateAdditionalDescription;
                    _aggregateAdditionalDescription = null;
                }
                //Вывод инклюзий после Property клюшек, если их нет
                if (!string.IsNullOrEmpty(description) && !string.IsNullOrEmpty(_inclusionsAdditionalDescription))
                {
                    yield return _inclusionsAdditionalDescription;
                    _inclusionsAdditionalDescription = null;
                }
            }
        }

        /// <summary>
        /// True for a non-None property of the kinds the thawed phrase must precede (SoilBySr,
        /// SandByE, SandById, SoilByIl, SandyLoamByIl).
        /// </summary>
        private static bool IsThawedDescription(BaseSoil soilProperty)
        {
            if (!soilProperty.IsNone)
            {
                if (soilProperty is SoilBySr || soilProperty is SandByE || soilProperty is SandById ||
                    soilProperty is SoilByIl || soilProperty is SandyLoamByIl)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// True for a non-None large-soil property by Kwrt, Kfr or Rcw; the first such property
        /// triggers "обломки".
        /// </summary>
        private static bool IsLargeSoilProperty(BaseSoil soilProperty)
        {
            return !soilProperty.IsNone && (soilProperty is LargeSoilByKwrt || soilProperty is LargeSoilByKfr ||
                                            soilProperty is LargeSoilByRcw);
        }

        private static bool IsLargeSoilMixDiffT7Property(BaseSoil soilProperty)
        {
            return !soilProperty.IsNone && soilProperty is LargeSoilMixDiffT7;
        }

        /// <summary>
        /// Only frozen dispersive soils get the thawed phrase, and only when the dispersive soil is
        /// loamy or sand, or when the large-soil aggregate is sandy loam, loam or clay.
        /// </summary>
        private static bool IsSoilWithThawedDescription(SoilClassificationObj soilClassificationObj)
        {
            if (soilClassificationObj.IsType(SoilClass.Types.FrozenDispersiveSoil))
            {
                var dispersiveSoil = soilClassificationObj.GetType<DispersiveSoil>();
                if (dispersiveSoil != null)
                {
                    if (dispersiveSoil.IsLoamySoil || dispersiveSoil.Type == DispersiveSoil.Types.Sand)
                    {
                        return true;
                    }
                }

                var largeSoilAggregate = soilClassificationObj.GetType<LargeSoilAggregate>();
                if (largeSoilAggregate != null)
                {
                    if (largeSoilAggregate.Type == LargeSoilAggregate.Types.SandyLoam ||
                        largeSoilAggregate.Type == LargeSoilAggregate.Types.Loam ||
                        largeSoilAggregate.Type == LargeSoilAggregate.Types.Clay)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the description pair of the enum value. Item1 is the default form; when feminine
        /// is requested, Item2 is used if present, otherwise it falls back to Item1.
        /// </summary>
        public static string GetDescription(Enum soilTypeId, bool feminine = false)
        {
            var names = EnumUtils.GetDescriptionPair(soilTypeId);
            if (!feminine)
            {
                return names.Item1;
            }

            if (!string.IsNullOrEmpty(names.Item2))
            {
                return names.Item2;
            }

            return names.Item1;
        }

        /// <summary>
        /// Maps the dispersive soil type to its fixed ice-soil phrase. Any other type gives an
        /// empty string.
        /// </summary>
        private static string VeryStrongIcyDescription(DispersiveSoil soil)
        {
            if (soil.Type == DispersiveSoil.Types.SandyLoam)
            {
                return "Ледогрунт супесчаного состава";
            }

            if (soil.Type == DispersiveSoil.Types.Loam)
            {
                return "Ледогрунт суглинистого состава";
            }

            if (soil.Type == DispersiveSoil.Types.Clay)
            {
                return "Ледогрунт глинистого состава";
            }

            if (soil.Type == DispersiveSoil.Types.Peat)
            {
                return "Ледогрунт торфяного состава";
            }

            if (soil.Type == DispersiveSoil.Types.Sand)
            {
                return "Ледогрунт песчаного состава";
            }

            if (soil.Type == DispersiveSoil.Types.Sludge)
            {
                return "Ледогрунт илистый";
            }

            if (soil.Type == DispersiveSoil.Types.Sapropel)
            {
                return "Ледогрунт сапропелевый";
            }

            if (soil.Type == DispersiveSoil.Types.Shelly)
            {
                return "Ледогрунт ракушечного состава";
            }

            if (soil.Type == DispersiveSoil.Types.Boulder)
            {
                return "Ледогрунт валунного состава";
            }

            if (soil.Type == DispersiveSoil.Types.Pebble)
            {
                return "Ледогрунт галечникового состава";
            }

            if (soil.Type == DispersiveSoil.Types.Gravel)
            {
                return "Ледогрунт гравийного состава";
            }

            if (soil.Type == DispersiveSoil.Types.Blocky)
            {
                return "Ледогрунт глыбового состава";
            }

            if (soil.Type == DispersiveSoil.Types.Detrital)
            {
                return "Ледогрунт щебенистого состава";
            }

            if (soil.Type == DispersiveSoil.Types.Grussy)
            {
                return "Ледогрунт дресвяного состава";
            }

            return string.Empty;
        }

        /// <summary>
        /// Reports a frozen dispersive soil as very strong icy when its Ii property, or else its
        /// Itot property, has the VeryStrongIcy value. The phrase from VeryStrongIcyDescription is
        /// returned through the out parameter. It may be empty for an unmapped type while the
        /// method still returns true.
        /// </summary>
        public static bool IsVeryStrongIcy(SoilClassificationObj obj, out string veryStrongIcyDescription)
        {
            veryStrongIcyDescription = string.Empty;
            if (obj == null)
            {
                return false;
            }

            if (obj.IsType(SoilClass.Types.FrozenDispersiveSoil))
            {
                var dispersiveSoil = obj.GetType<DispersiveSoil>();
                if (dispersiveSoil == null)
                {
                    return false;
                }

                var frozenDispersiveSoilByIi = obj.GetProperty<FrozenDispersiveSoilByIi>();
                if (frozenDispersiveSoilByIi != null &&
                    frozenDispersiveSoilByIi.Type ==
                    FrozenDispersiveSoilByIi.Properties.VeryStrongIcy)
                {
                    veryStrongIcyDescription = VeryStrongIcyDescription(dispersiveSoil);
                    return true;
                }

                var frozenSandByItot = obj.GetProperty<FrozenSandByItot>();
                if (frozenSandByItot != null &&
                    frozenSandByItot.Type == FrozenSandByItot.Properties.VeryStrongIcy)
                {
                    veryStrongIcyDescription = VeryStrongIcyDescription(dispersiveSoil);
                    return true;
                }
            }

            return false;
        }

        public static string CreateClassificationString(SoilClassificationObj obj)
        {
            // All later steps, including sorting, use the object returned by MakeCopy.
            var soilClassificationObj = SoilClassificationObj.MakeCopy(obj);
            if (soilClassificationObj == null)
            {
                return null;
            }

            soilClassificationObj.SortAndFilterProperties();

            //Для ледогрунтов по urs-27823
            if (IsVeryStrongIcy(obj, out string strongIcyDescription) && strongIcyDescription != string.Empty)
            {
                return strongIcyDescription;
            }

            // The pending phrases are reset here on every call, so values left from an earlier
            // call cannot leak into this one.
            _aggregateAdditionalDescription = soilClassificationObj.GetType<LargeSoilAggregate>()?.AdditionalDescription;
            _inclusionsAdditionalDescription =
                soilClassificationObj.GetType<LargeSoilInclusions>()?.AdditionalDescription;
            _thawedDescription = IsSoilWithThawedDescription(soilClassificationObj) ? ", в талом состоянии" : null;
            // Pieces from all nodes are joined with single spaces after null and empty pieces are
            // dropped; an empty result gives null.
            var stringBuilder =
                new StringBuilder(string.Join(" ",
                    soilClassificationObj.Nodes.SelectMany(GetNodeDescriptions).Where(description => !string.IsNullOrEmpty(description))));
            if (stringBuilder.Length == 0)
            {
                return null;
            }

            // Inserts a period before the filler word wherever it follows a space, making it start
            // a new sentence.
            stringBuilder.Replace(" Заполнитель", ". Заполнитель");
            stringBuilder[0] = char.ToUpper(stringBuilder[0]);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns null when there is no builder; otherwise the text starts with the soil name and
        /// a space, so it is not empty.
        /// </summary>
        public static string GetConsistency(SoilClassificationObj soilClassificationObj)
        {
            var stringBuilder = GetConsistencyBuilder(soilClassificationObj, true);
            return stringBuilder?.ToString();
        }

        /// <summary>
        /// Unlike GetConsistency, this maps an empty builder to null, for example a loam that has
        /// no SoilByIl property.
        /// </summary>
        public static string GetConsistencyWithoutSoilName(SoilClassificationObj soilClassificationObj)
        {
            StringBuilder stringBuilder = GetConsistencyBuilder(soilClassificationObj, false);
            if (stringBuilder == null || stringBuilder.Length == 0)
            {
                return null;
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds the consistency phrase of a dispersive soil, optionally preceded by the soil
        /// name. Types not listed in the switch, such as peat or sludge, give null even when the
        /// name was already added. For example, a loam with a SoilByIl property gives the loam
        /// name, a space, then the Il description, with the first letter upper-cased.
        /// </summary>
        public static StringBuilder GetConsistencyBuilder(SoilClassificationObj soilClassificationObj,
            bool addSoilName = false)
        {
            if (soilClassificationObj == null)
            {
                return null;
            }

            var dispersiveSoil = soilClassificationObj.GetType<DispersiveSoil>();
            if (dispersiveSoil == null)
            {
                return null;
            }

            StringBuilder stringBuilder =
                addSoilName ? new StringBuilder(GetDescription(dispersiveSoil.Type) + " ") : new StringBuilder();
            switch (dispersiveSoil.Type)
            {
                // Sandy loam reads its own Il property, while loam and clay share SoilByIl.
                case DispersiveSoil.Types.SandyLoam:
                {
                    var soilByIl = soilClassificationObj.GetProperty<SandyLoamByIl>();
                    if (soilByIl != null)
                    {
                        stringBuilder.Append(GetDescription(soilByIl.Type));
                    }

                    break;
                }
                case DispersiveSoil.Types.Loam:
                {
                    var soilByIl = soilClassificationObj.GetProperty<SoilByIl>();
                    if (soilByIl != null)
                    {
                        stringBuilder.Append(GetDescription(soilByIl.Type));
                    }

                    break;
                }
                case DispersiveSoil.Types.Clay:
                {
                    var soilByIl = soilClassificationObj.GetProperty<SoilByIl>();
                    if (soilByIl != null)
                    {
                        // Clay always uses the feminine form of the Il description.
                        stringBuilder.Append(GetDescription(soilByIl.Type, true));
                    }

                    break;
                }
                case DispersiveSoil.Types.Sand:
                {
                    var soilBySr = soilClassificationObj.GetProperty<SoilBySr>();
                    if (soilBySr != null)
                    {
                        // The WaterSaturated value is written as a fixed phrase. Other values use
                        // the form chosen by the property's Feminine flag.
                        stringBuilder.Append(soilBySr.Type == SoilBySr.Properties.WaterSaturated
                            ? "насыщенный водой"
                            : GetDescription(soilBySr.Type, soilBySr.Feminine));
                    }

                    break;
                }
                // Coarse soil types follow the same Sr rule as sand.
                case DispersiveSoil.Types.Shelly:
                case DispersiveSoil.Types.Boulder:
                case DispersiveSoil.Types.Pebble:
                case DispersiveSoil.Types.Gravel:
                case DispersiveSoil.Types.Blocky:
                case DispersiveSoil.Types.Detrital:
                case DispersiveSoil.Types.Grussy:
                {
                    var soilBySr = soilClassificationObj.GetProperty<SoilBySr>();
                    if (soilBySr != null)
                    {
                        stringBuilder.Append(soilBySr.Type == SoilBySr.Properties.WaterSaturated
                            ? "насыщенный водой"
                            : GetDescription(soilBySr.Type, soilBySr.Feminine));
                    }

                    break;
                }
                default:
                {
                    return null;
                }
            }

            // Upper-cases the first letter only when something was written.
            if (stringBuilder.Length > 0)
            {
                stringBuilder[0] = char.ToUpper(stringBuilder[0]);
            }

            return stringBuilder;
        }


        /// <summary>
        /// Builds a short soil-type label for StatZnd. Only sandy loam, loam, clay and sand give
        /// text; any other type or missing input gives null. For sand, the grade is appended after
        /// a space: gravelly, large and medium grades share one label, fine uses the grade
        /// description, and silty adds an abbreviation plus a moisture word from SoilBySr.
        /// </summary>
        public static string GetSoilTypeForStatZnd(SoilClassificationObj soilClassificationObj)
        {
            if (soilClassificationObj == null)
            {
                return null;
            }

            var dispersiveSoil = soilClassificationObj.GetType<DispersiveSoil>();
            if (dispersiveSoil == null)
            {
                return null;
            }

            StringBuilder stringBuilder = null;
            switch (dispersiveSoil.Type)
            {
                case DispersiveSoil.Types.SandyLoam:
                case DispersiveSoil.Types.Loam:
                case DispersiveSoil.Types.Clay:
                    stringBuilder = new StringBuilder(dispersiveSoil.Description);
                    break;
                case DispersiveSoil.Types.Sand:
                    stringBuilder = new StringBuilder(dispersiveSoil.Description);
                    var sandByGrade = soilClassificationObj.GetProperty<SandByGrade>();
                    if (sandByGrade != null && sandByGrade.Type != SandByGrade.Properties.None)
                    {
                        stringBuilder.Append(" ");
                        switch (sandByGrade.Type)
                        {
                            case SandByGrade.Properties.Gravelly:
                            case SandByGrade.Properties.Large:
                            case SandByGrade.Properties.MediumSize:
                                stringBuilder.Append("крупный и средний");
                                break;
                            case SandByGrade.Properties.Fine:
                                stringBuilder.Append(sandByGrade.Description);
                                break;
                            case SandByGrade.Properties.Silty:
                                stringBuilder.Append("пылев.");
                                var soilBySr = soilClassificationObj.GetProperty<SoilBySr>();
                                if (soilBySr != null && soilBySr.Type != SoilBySr.Properties.None)
                                {
                                    // SmallDegreeWaterSaturation gives the moist abbreviation. Any
                                    // other non-None Sr value gives the water-saturated
                                    // abbreviation.
                                    stringBuilder.Append(soilBySr.Type == SoilBySr.Properties.SmallDegreeWaterSaturation
                                        ? " влажн."
                                        : " водонасыщ.");
                                }

                                break;
                        }
                    }

                    break;
            }

            if (stringBuilder != null)
            {
                // Upper-cases the first letter of the label when one was built.
                stringBuilder[0] = char.ToUpper(stringBuilder[0]);
            }

            return stringBuilder?.ToString();
        }
    }
}
