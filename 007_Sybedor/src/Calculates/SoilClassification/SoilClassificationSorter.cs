/*
 * Filters and reorders the property calculations attached to a soil so that only those that apply
 * to its classification group remain, in a fixed order. Two static tables hold the defaults. One
 * maps each group key to an ordered list of property types. The other maps each property type to a
 * pair of a table reference and a short description. The public SortAndFilterProperties works out
 * the group for the basic ground, then for the included ground, and passes each property list to
 * the private overload. That overload looks groups up only in the per-instance Options dictionary,
 * which starts empty, so callers must fill Options before sorting changes anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Calculates.SoilClassification.Properties.RockySoils;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.SoilClassification
{
    /// <summary>
    /// Сортировка вариантов расчета в соответствии с выбранной классификацией.
    /// </summary>
    public class SoilClassificationSorter
    {
        /// <summary>
        /// Wraps typeof(T) in a TypeStr and is used to build every entry of both static tables.
        /// Each call creates a new TypeStr, so finding a key in the description dictionary depends
        /// on TypeStr's own equality and hashing rather than on reusing the same instance.
        /// </summary>
        public static TypeStr TypeOf<T>() => new TypeStr(typeof(T));
        
        #region Ctor

        /// <summary>
        /// Словарь с порядком вариантов грунтов. 
        /// </summary>
        private readonly Dictionary<ClassificationSortTypes, List<TypeStr>> _groundPropertiesDict = new Dictionary<ClassificationSortTypes, List<TypeStr>>();

        /// <summary>
        /// Returns the instance dictionary itself, not a copy, so entries a caller adds here are
        /// the ones sorting uses. The field starts empty and nothing in this class copies
        /// DefaultGroups into it. Until a caller adds a list for a group, the private
        /// SortAndFilterProperties returns early for that group and leaves the properties
        /// untouched.
        /// </summary>
        public Dictionary<ClassificationSortTypes, List<TypeStr>> Options => _groundPropertiesDict;

        #endregion

        #region Default containers

        /// <summary>
        /// Словарь с порядком вариантов грунтов. 
        /// </summary>
        private static readonly Dictionary<ClassificationSortTypes, List<TypeStr>>
            DefaultGroundPropertiesDict = new Dictionary<ClassificationSortTypes, List<TypeStr>>
            {
                #region Sands, Loams and Clays

                [ClassificationSortTypes.SandyLoam] = new List<TypeStr>
                {
                    TypeOf<SandyLoamByT17>(),
                    TypeOf<SandyLoamByIl>(),
                    TypeOf<LoamySoilByEsw >(),
                    TypeOf<LoamySoilByEsl>(),
                    TypeOf<SoilByIr>(),
                    TypeOf<SoilByDsal>(),
                    TypeOf<SoilByDgyp>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<LoamySoilByTriaxCu>(),
                    TypeOf<LoamySoilBySt>(),
                    TypeOf<LoamySoilByL>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LoamySoilByOcr>()
                },


                [ClassificationSortTypes.Loam] = new List<TypeStr>()
                {
                    TypeOf<LoamByT17>(),
                    TypeOf<SoilByIl>(),
                    TypeOf<LoamySoilByEsw>(),
                    TypeOf<LoamySoilByEsl>(),
                    TypeOf<SoilByIr>(),
                    TypeOf<SoilByDsal>(),
                    TypeOf<SoilByDgyp>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<LoamySoilByTriaxCu>(),
                    TypeOf<LoamySoilBySt>(),
                    TypeOf<LoamySoilByL>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LoamySoilByOcr>()
                },


                [ClassificationSortTypes.Clay] = new List<TypeStr>()
                {
                    TypeOf<ClayByT17>(),
                    TypeOf<SoilByIl>(),
                    TypeOf<LoamySoilByEsw>(),
                    TypeOf<LoamySoilByEsl>(),
                    TypeOf<SoilByIr>(),
                    TypeOf<SoilByDsal>(),
                    TypeOf<SoilByDgyp>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<LoamySoilByTriaxCu>(),
                    TypeOf<LoamySoilBySt>(),
                    TypeOf<LoamySoilByL>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LoamySoilByOcr>()
                },


                [ClassificationSortTypes.Peat] = new List<TypeStr>()
                {
                    TypeOf<PeatByDdp>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<DispersiveByEmk>(),
                },


                [ClassificationSortTypes.Sand] = new List<TypeStr>()
                {
                    TypeOf<SandByGrade>(),
                    TypeOf<SoilByCu>(),
                    TypeOf<SoilBySr>(),
                    TypeOf<SandByE>(),
                    TypeOf<SoilByIr>(),
                    TypeOf<SoilByDsal>(),
                    TypeOf<SoilByDgyp>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<SandById>(),
                    TypeOf<DispersiveByFl>(),
                },


                [ClassificationSortTypes.Sludge] = new List<TypeStr>()
                {
                    TypeOf<SoilByIp>(),
                },


                [ClassificationSortTypes.Sapropel] = new List<TypeStr>()
                {
                    TypeOf<SoilByIp>(),
                },

                #endregion

                #region Large soils

                [ClassificationSortTypes.Shelly] = new List<TypeStr>()
                {
                    TypeOf<SoilByCu>(),
                    TypeOf<SoilBySr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },


                [ClassificationSortTypes.Boulder] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),
                    TypeOf<SoilBySr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },


                [ClassificationSortTypes.Pebble] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),
                    TypeOf<SoilBySr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },


                [ClassificationSortTypes.Gravel] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),
                    TypeOf<SoilBySr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },


                [ClassificationSortTypes.Blocky] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),
                    TypeOf<SoilBySr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },


                [ClassificationSortTypes.Detrital] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),
                    TypeOf<SoilBySr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },


                [ClassificationSortTypes.Grussy] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),
                    TypeOf<SoilBySr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<SoilByKf>(),
                    TypeOf<DispersiveByEmk>(),
                    TypeOf<DispersiveByFl>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },


                #endregion

                #region Rocky

                [ClassificationSortTypes.Rocky] = new List<TypeStr>
                {
                    TypeOf<RockySoilByRcw>(),
                    TypeOf<RockySoilByPd>(),
                    TypeOf<RockySoilByN>(),
                    TypeOf<RockySoilByKwr>(),
                    TypeOf<RockySoilByKsof>(),
                    TypeOf<RockySoilByQsr>(),
                    TypeOf<SoilByKf>(),
                },

                #endregion

                #region Frozen

                [ClassificationSortTypes.SandyLoamFrozen] = new List<TypeStr>()
                {
                    TypeOf<SandyLoamByT17>(),

                    TypeOf<FrozenDispersiveSoilByIi>(),
                    TypeOf<FrozenContinentalSaltedSoilByDsal>(),
                    TypeOf<FrozenMarineSaltedSoilByDsal>(),
                    TypeOf<SoilByIr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedLoamySoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<SandyLoamByIl>(),
                },

                [ClassificationSortTypes.LoamFrozen] = new List<TypeStr>()
                {
                    TypeOf<LoamByT17>(),

                    TypeOf<FrozenDispersiveSoilByIi>(),
                    TypeOf<FrozenContinentalSaltedSoilByDsal>(),
                    TypeOf<FrozenMarineSaltedSoilByDsal>(),
                    TypeOf<SoilByIr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedLoamySoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<SoilByIl>(),
                },

                [ClassificationSortTypes.ClayFrozen] = new List<TypeStr>()
                {
                    TypeOf<ClayByT17>(),

                    TypeOf<FrozenDispersiveSoilByIi>(),
                    TypeOf<FrozenContinentalSaltedSoilByDsal>(),
                    TypeOf<FrozenMarineSaltedSoilByDsal>(),
                    TypeOf<SoilByIr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedLoamySoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<SoilByIl>()
                },

                [ClassificationSortTypes.PeatFrozen] = new List<TypeStr>()
                {
                    TypeOf<FrozenDispersiveSoilByIi>(),
                    TypeOf<PeatByDdp>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                },

                [ClassificationSortTypes.SandFrozen] = new List<TypeStr>()
                {
                    TypeOf<SandByGrade>(),
                    TypeOf<SoilByCu>(),

                    TypeOf<FrozenSandByItot>(),
                    TypeOf<FrozenContinentalSaltedSoilByDsal>(),
                    TypeOf<FrozenMarineSaltedSoilByDsal>(),
                    TypeOf<SoilByIr>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedSoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<SoilBySr>(),
                    TypeOf<SandByE>(),
                    TypeOf<SandById>(),
                },

                [ClassificationSortTypes.SludgeFrozen] = new List<TypeStr>()
                {
                    TypeOf<SoilByIp>(),
                    TypeOf<FrozenDispersiveSoilByIi>(),
                    TypeOf<FrozenSoilByT>(),
                },

                [ClassificationSortTypes.SapropelFrozen] = new List<TypeStr>()
                {
                    TypeOf<SoilByIp>(),
                    TypeOf<FrozenDispersiveSoilByIi>(),
                    TypeOf<FrozenSoilByT>(),
                },

                [ClassificationSortTypes.ShellyFrozen] = new List<TypeStr>()
                {
                    TypeOf<SoilByCu>(),

                    TypeOf<FrozenSandByItot>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedSoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },

                [ClassificationSortTypes.BoulderFrozen] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),

                    TypeOf<FrozenSandByItot>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedSoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },

                [ClassificationSortTypes.PebbleFrozen] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),

                    TypeOf<FrozenSandByItot>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedSoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },

                [ClassificationSortTypes.GravelFrozen] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),

                    TypeOf<FrozenSandByItot>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedSoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },

                [ClassificationSortTypes.BlockyFrozen] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),

                    TypeOf<FrozenSandByItot>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedSoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },

                [ClassificationSortTypes.DetritalFrozen] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),

                    TypeOf<FrozenSandByItot>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedSoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },

                [ClassificationSortTypes.GrussyFrozen] = new List<TypeStr>()
                {
                    TypeOf<LargeSoilByShell>(),
                    TypeOf<SoilByCu>(),

                    TypeOf<FrozenSandByItot>(),
                    TypeOf<SoilByEfn>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedSoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),
                    TypeOf<LargeSoilByKwrt>(),
                    TypeOf<LargeSoilByKfr>(),
                    TypeOf<LargeSoilByRcw>(),
                },

                [ClassificationSortTypes.RockyFrozen] = new List<TypeStr>()
                {
                    TypeOf<FrozenRockySoilByIi>(),
                    TypeOf<FrozenSoilByT>(),
                    TypeOf<FrozenNotSaltedRockySoilByT>(),
                    TypeOf<FrozenSoilByCryogenicTexture>(),

                    TypeOf<RockySoilByRcw>(),
                    TypeOf<RockySoilByPd>(),
                    TypeOf<RockySoilByN>(),
                    TypeOf<RockySoilByKwr>(),
                    TypeOf<RockySoilByKsof>(),
                    TypeOf<RockySoilByQsr>(),
                    TypeOf<SoilByKf>(),
                },

                #endregion
            };

        #endregion
        
        
        /// <summary>
        /// Словарь с описаниями свойств.
        /// </summary>
        private static readonly Dictionary<TypeStr, KeyValuePair<string, string>>
            DefaultGroundPropertiesDescriptionDict =
                new Dictionary<TypeStr, KeyValuePair<string, string>>
                {
                    [TypeOf<SoilByIp>()] = new KeyValuePair<string, string>("Б.13", "по числу пластичности"),
                    [TypeOf<LoamByT17>()] = new KeyValuePair<string, string>("Б.14",
                        "по числу пластичности и содержанию песчаных частиц"),
                    [TypeOf<ClayByT17>()] = new KeyValuePair<string, string>("Б.14",
                        "по числу пластичности и содержанию песчаных частиц"),
                    [TypeOf<SoilByIl>()] = new KeyValuePair<string, string>("Б.16", "по показателю текучести"),
                    [TypeOf<SandyLoamByT17>()] = new KeyValuePair<string, string>("Б.14",
                        "по числу пластичности и содержанию песчаных частиц"),
                    [TypeOf<SandyLoamByIl>()] =
                        new KeyValuePair<string, string>("Б.16", "по показателю текучести"),
                    [TypeOf<LoamySoilByEsw>()] = new KeyValuePair<string, string>("Б.17",
                        "по относительной деформации набухания без нагрузки"),
                    [TypeOf<LoamySoilByEsl>()] = new KeyValuePair<string, string>("Б.18",
                        "по просадочности"),
                    [TypeOf<SoilByIr>()] =
                        new KeyValuePair<string, string>("Б.19/20", "по относительному содержанию органического вещества"),
                    [TypeOf<SoilByDgyp>()] =
                        new KeyValuePair<string, string>("Б.23", "по засоленности (загипсованности)"),
                    [TypeOf<SoilByDsal>()] =
                        new KeyValuePair<string, string>("Б.22", "по засоленности"),
                    [TypeOf<SoilByEfn>()] =
                        new KeyValuePair<string, string>("Б.24", "по пучинистости"),
                    [TypeOf<SoilByKf>()] =
                        new KeyValuePair<string, string>("В.4", "по водопроницаемости"),
                    [TypeOf<LoamySoilBySt>()] =
                        new KeyValuePair<string, string>("В.8", "по чувствительности"),
                    [TypeOf<LoamySoilByL>()] =
                        new KeyValuePair<string, string>("В.9", "по липкости"),
                    [TypeOf<LoamySoilByOcr>()] =
                        new KeyValuePair<string, string>("В.10", "по уплотненности"),
                    [TypeOf<DispersiveByFl>()] =
                        new KeyValuePair<string, string>("В.2.6", "по разжижаемости"),
                    [TypeOf<DispersiveByEmk>()] =
                        new KeyValuePair<string, string>("В.5", "по деформируемости"),
                    [TypeOf<LoamySoilByTriaxCu>()] =
                        new KeyValuePair<string, string>("В.7", "по прочности"),

                    [TypeOf<PeatByDdp>()] = new KeyValuePair<string, string>("Б.21", "по степени разложения"),

                    [TypeOf<SandByGrade>()] =
                        new KeyValuePair<string, string>("Б.7", "по гранулометрическому составу"),
                    [TypeOf<SoilByCu>()] =
                        new KeyValuePair<string, string>("Б.8", "по степени неоднородности гранулометрического состава"),
                    [TypeOf<SoilBySr>()] =
                        new KeyValuePair<string, string>("Б.9", "по коэффициенту водонасыщения"),
                    [TypeOf<SandByE>()] =
                        new KeyValuePair<string, string>("Б.10", "по коэффициенту пористости"),
                    [TypeOf<SandById>()] =
                        new KeyValuePair<string, string>("В.6", "по степени плотности"),
                    
                    [TypeOf<LargeSoilByKwrt>()] = new KeyValuePair<string, string>("Б.11", "по коэффициенту выветрелости"),
                    [TypeOf<LargeSoilByKfr>()] =
                        new KeyValuePair<string, string>("Б.12", "по коэффициенту истираемости"),
                    [TypeOf<LargeSoilByRcw>()] =
                        new KeyValuePair<string, string>("Б.1", "по пределу прочности на одноосное сжатие"),
                    [TypeOf<LargeSoilByShell>()] =
                        new KeyValuePair<string, string>("Б.7 прим.", "по содержанию ракушки"),

                    [TypeOf<RockySoilByRcw>()] =
                        new KeyValuePair<string, string>("Б.1", "по пределу прочности на одноосное сжатие"),
                    [TypeOf<RockySoilByPd>()] =
                        new KeyValuePair<string, string>("Б.2", "по плотности сухого (скелета) грунта"),
                    [TypeOf<RockySoilByN>()] =
                        new KeyValuePair<string, string>("Б.3", "по пористости"),
                    [TypeOf<RockySoilByKwr>()] =
                        new KeyValuePair<string, string>("Б.4", "по выветрелости"),
                    [TypeOf<RockySoilByKsof>()] =
                        new KeyValuePair<string, string>("Б.5", "по коэффициенту размягчаемости в воде"),
                    [TypeOf<RockySoilByQsr>()] =
                        new KeyValuePair<string, string>("В.3", "по степени растворимости в воде"),
                    
                    [TypeOf<FrozenSoilByT>()] =
                        new KeyValuePair<string, string>("В.11", "по температуре"),
                    [TypeOf<FrozenRockySoilByIi>()] =
                        new KeyValuePair<string, string>("Б.25", "по льдистости"),
                    [TypeOf<FrozenNotSaltedRockySoilByT>()] =
                        new KeyValuePair<string, string>("В.12", "по состоянию"),
                    [TypeOf<FrozenSoilByCryogenicTexture>()] =
                        new KeyValuePair<string, string>("Криотекстура", "по типам криогенных текстур"),
                    [TypeOf<FrozenDispersiveSoilByIi>()] =
                        new KeyValuePair<string, string>("Б.26", "по льдистости"),
                    [TypeOf<FrozenNotSaltedLoamySoilByT>()] =
                        new KeyValuePair<string, string>("В.12", "по состоянию"),
                    [TypeOf<FrozenContinentalSaltedSoilByDsal>()] =
                        new KeyValuePair<string, string>("Б.28", "по степени засоленности (континентальный)"),
                    [TypeOf<FrozenMarineSaltedSoilByDsal>()] =
                        new KeyValuePair<string, string>("Б.28", "по степени засоленности (морской)"),
                    [TypeOf<FrozenSandByItot>()] =
                        new KeyValuePair<string, string>("Б.27", "по льдистости"),
                    [TypeOf<FrozenNotSaltedSoilByT>()] =
                        new KeyValuePair<string, string>("В.12", "по состоянию"),
                };

        
        /// <summary>
        /// Группы грунтов(видов).
        /// </summary>
        public static Dictionary<ClassificationSortTypes, List<TypeStr>> DefaultGroups { get; } = DefaultGroundPropertiesDict;

        /// <summary>
        /// Описания всех свойств.
        /// </summary>
        public static Dictionary<TypeStr, KeyValuePair<string, string>> PropertiesDescriptions { get; } =
            DefaultGroundPropertiesDescriptionDict;

        /// <summary>
        /// Все свойства.
        /// </summary>
        public static List<TypeStr> Properties => DefaultGroundPropertiesDescriptionDict.Keys.ToList();
        
        /// <summary>
        /// Сортировать свойтсва грунтов в соответствии с выбранной классификацией.
        /// </summary>
        /// <param name="soilClassificationObj">Грунт.</param>
        public void SortAndFilterProperties(SoilClassificationObj soilClassificationObj)
        {
            // This single-argument overload yields a SoilClass.Types value for the whole soil.
            // That value is then combined with a dispersive type to pick the
            // ClassificationSortTypes key.
            var soilClass = GroundServices.GetGroundType(soilClassificationObj);
            // An unclassified soil has no group to sort by, so neither the basic ground nor the
            // included ground is touched.
            if (soilClass == SoilClass.Types.None)
            {
                // Returning here leaves both property lists exactly as they were.
                return;
            }

            // The dispersive type is read from the whole soil object, and the resulting group
            // applies to the basic ground only. The included ground gets its own group below,
            // derived from the aggregate or the inclusions instead.
            var dispersiveType = GroundServices.GetDispersiveType(soilClassificationObj);
            // The two-argument overload turns the soil class plus its dispersive type into the key
            // that selects an ordered list in Options.
            var groupType = GroundServices.GetGroundType(soilClass, dispersiveType);

            #region Basic

            // The basic ground must exist before anything is sorted, because the included-ground
            // step below runs only after it.
            var basicGround = GroundServices.GetBasicGround(soilClassificationObj);
            // A soil with no basic ground is left alone entirely. The included ground is skipped
            // too, even if it exists.
            if (basicGround == null)
            {
                // Returning here also skips the included-ground block, so its properties stay
                // unsorted.
                return;
            }
            
            // Reuses the private overload, which filters and orders the basic ground's list in
            // place, so the caller sees the change through basicGround.Properties.
            SortAndFilterProperties(basicGround.Properties, groupType);

            #endregion

            #region Included

            // The included ground is optional. When it is null, the method ends after the basic
            // ground has been handled.
            var includedGround = GroundServices.GetIncludedGround(soilClassificationObj);
            // Inside this block the included ground is sorted at most once. An aggregate takes
            // priority, and inclusions are used only when there is no aggregate.
            if (includedGround != null)
            {
                // The aggregate is checked first. Its dispersive type, not that of the whole soil,
                // decides which group list the included properties follow.
                var largeSoilAggregate = GroundServices.GetLargeSoilAggregate(soilClassificationObj);
                // Only a non-null aggregate is used here. Otherwise control falls through to the
                // inclusions check.
                if (largeSoilAggregate != null)
                {
                    // The same soil class as the basic ground is reused, but the dispersive type
                    // now comes from the aggregate. This lets the included ground land in a
                    // different group from the basic ground.
                    var dispersiveSoil = GroundServices.GetDispersiveType(largeSoilAggregate);
                    // The group is rebuilt from the shared soil class and the aggregate's
                    // dispersive type.
                    var groundType = GroundServices.GetGroundType(soilClass, dispersiveSoil);
                    
                    // Filters and orders the included ground's list in place according to the
                    // aggregate-derived group.
                    SortAndFilterProperties(includedGround.Properties, groundType);
                    // Returning stops the inclusions branch from running, so an included ground
                    // with both an aggregate and inclusions is sorted only by the aggregate's
                    // group.
                    return;
                }

                // Inclusions are consulted only when no aggregate was found. If both are null, the
                // included ground is left unchanged.
                var largeSoilInclusions = GroundServices.GetLargeSoilInclusions(soilClassificationObj);
                // When the inclusions are also null, the method ends with only the basic ground
                // sorted.
                if (largeSoilInclusions != null)
                {
                    // As in the aggregate branch, the dispersive type comes from the inclusions
                    // rather than from the whole soil.
                    var dispersiveSoil = GroundServices.GetDispersiveType(largeSoilInclusions);
                    // Combines the shared soil class with the inclusions' dispersive type to
                    // choose the group for the included ground.
                    var groupType1 = GroundServices.GetGroundType(soilClass, dispersiveSoil);
                    // Sorts the included ground's properties in place by the inclusions-derived
                    // group. This is the last step of the public method.
                    SortAndFilterProperties(includedGround.Properties, groupType1);
                }
            }

            #endregion
        }

        /// <summary>
        /// Сортировать свойства в соответствии с указанной сортировкой.
        /// </summary>
        /// <param name="properties">Список свойств для сортировки.</param>
        /// <param name="groundType">Свойства для выбранной группы грунта.</param>
        private void SortAndFilterProperties(List<BaseSoil> properties, ClassificationSortTypes groundType)
        {
            // Left unassigned here because TryGetValue below fills it. It is only read after that
            // call has found the group.
            List<TypeStr> optionProperties;

            // With nothing in the list there is nothing to remove or order, so the group lookup is
            // skipped.
            if (properties.Count == 0)
            {
                // An empty list is returned untouched.
                return;
            }

            // The None key is rejected before the lookup. A group with no entry in Options is also
            // rejected, and the list is then left as it was rather than emptied. Only Options is
            // searched, never the static defaults.
            if (groundType == ClassificationSortTypes.None || !Options.TryGetValue(groundType, out optionProperties))
            {
                // Leaving the list unchanged here means a soil whose group has no list keeps all
                // its properties in their original order.
                return;
            }

            // Removes every property whose runtime type matches no entry of the group list, using
            // TypeStr.IsEqual against item.GetType(). A match is missed when Find's result reports
            // IsNullOrEmpty. LargeSoilMixDiffT7 items are always kept, even when their type is not
            // in the list. For example, if Options holds the default Sand list, a LoamySoilByL
            // property is removed because Sand does not list it.
            properties.RemoveAll(
                item => optionProperties.Find(item1 => item1.IsEqual(item.GetType())).IsNullOrEmpty &&
                        (item.GetType() != typeof(LargeSoilMixDiffT7)));
            
            // Orders the surviving properties by their position in the group list, so the list in
            // Options fully defines the display order. List.Sort is not stable, so two properties
            // of the same type may swap places.
            properties.Sort((x, y) =>
            {
                // IndexOf compares a freshly built TypeStr against the list entries, so it relies
                // on TypeStr's equality. A type missing from the list, such as a kept
                // LargeSoilMixDiffT7, gets -1.
                var indexByX = optionProperties.IndexOf(new TypeStr(x.GetType()));
                // Same lookup for the second item. Any property whose type is absent from the list
                // gets -1 and so sorts ahead of all listed ones.
                var indexByY = optionProperties.IndexOf(new TypeStr(y.GetType()));
                // Ascending index order follows the group list. For example, with the default Sand
                // list, SandByGrade (0) comes before SoilBySr (2), which comes before SandByE (3),
                // whatever order they arrived in.
                return indexByX.CompareTo(indexByY);
            });
        }
    }
}
