/*
 * Fills a rocky-soil catalog with a built-in list of rock types. SetStandardTypes enumerates a
 * lazy iterator that builds each RockyType through CreateRockySoil from a name, a Kd multiplier, a
 * Kd subtrahend and a genesis type, and adds it to the base collection in the listed order. Every
 * entry passes 0 as the subtrahend, and the multiplier is one of 12, 16, 18, 20, 21 or 25.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Sybedor.Common;
using static Sybedor.Soils.Genesis;

namespace Sybedor.RockySoilsCatalog
{
    public sealed class RockyTypesCollection : GeoSyncCollection<RockyType>
    {
        /// <summary>
        /// Adds to whatever the collection already holds without clearing it; each call enumerates
        /// StandardTypes anew, so the objects passed to Add are new instances every time.
        /// </summary>
        public void SetStandardTypes()
        {
            foreach (var value in StandardTypes)
                Add(value);
        }

        /// <summary>
        /// An iterator: nothing is built until enumeration, and each yield creates one RockyType on
        /// demand. Entries are listed in alphabetical order of their names.
        /// </summary>
        static IEnumerable<RockyType> StandardTypes
        {
            get
            {
                // Only two genesis values appear in this list: SedimentaryAndVulcanianSoil and
                // MagmaticAndMetaphorSoil.
                yield return
                    CreateRockySoil("алевролит", 20d, 0d, Types.SedimentaryAndVulcanianSoil);

                // Sedimentary entries spread over 12, 16, 18, 20, 21 and 25; 25 is used only by
                // the volcanic-clastic entry and the quartz sandstone.
                yield return
                    CreateRockySoil("ангидрит", 12d, 0d, Types.SedimentaryAndVulcanianSoil);

                // Every MagmaticAndMetaphorSoil entry uses Multiply 25 except брекчия, диатомит
                // and карнолит, which use 12.
                yield return
                    CreateRockySoil("андезит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("анортозит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("аргиллит", 16d, 0d, Types.SedimentaryAndVulcanianSoil);


                yield return
                    CreateRockySoil("базальт", 25d, 0d, Types.MagmaticAndMetaphorSoil);


                yield return
                    CreateRockySoil("брекчия", 12d, 0d, Types.MagmaticAndMetaphorSoil);


                yield return
                    CreateRockySoil("вулканогенно-обломочный грунт", 25d, 0d,
                        Types.SedimentaryAndVulcanianSoil);


                yield return
                    CreateRockySoil("габбро", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("галит", 12d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("гипс", 12d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("гнейс", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("гранит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("гранодиорит кварцевый", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("дацит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("диабаз", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("диабазовый порфирит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("диатомит", 12d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("диорит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("долерит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("доломит", 12d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("дунит", 25d, 0d, Types.MagmaticAndMetaphorSoil);


                yield return
                    CreateRockySoil("железная руда", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                // Shares Multiply 20 with the first entry of the list; these are the only two
                // entries with that value.
                yield return
                    CreateRockySoil("известняк", 20d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("карнолит", 12d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("кварцевый порфир", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("кварцевый порфирит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("кварцит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("конгломерат", 12d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("липарит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("мел", 12d, 0d, Types.SedimentaryAndVulcanianSoil);

                // Takes 16, the same as аргиллит; 16 appears only on these two sedimentary
                // entries.
                yield return
                    CreateRockySoil("мергель", 16d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("мрамор", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("норит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("обсидиан", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("опоки", 12d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("ортоклазовый порфир", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("перидотит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                // The three sandstone entries differ only in Multiply: 18 for the clayey variant,
                // 21 for the carbonate one and 25 for the quartz one, all sedimentary.
                yield return
                    CreateRockySoil("песчаник глинистый", 18d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("песчаник карбонатный", 21d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("песчаник кварцевый", 25d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("пироксенит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("порфирит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("риолит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("роговик", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("сиенит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("скарн", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("сланец", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("трахит", 25d, 0d, Types.MagmaticAndMetaphorSoil);

                yield return
                    CreateRockySoil("трепел", 12d, 0d, Types.SedimentaryAndVulcanianSoil);

                yield return
                    CreateRockySoil("туффит", 12d, 0d, Types.SedimentaryAndVulcanianSoil);
            }
        }

        /// <summary>
        /// Builds one RockyType and a fresh Kd for it, so no two catalog entries share a Kd
        /// instance; kdMultiply goes to Kd.Multiply and kdMinus to Kd.Minus unchanged, with no
        /// range checks.
        /// </summary>
        static RockyType CreateRockySoil(string name, double kdMultiply, double kdMinus, Types rockType)
        {
            return new RockyType
            {
                Name = name,
                GenesisType = rockType,
                Kd = new Kd
                {
                    Multiply = kdMultiply,
                    Minus = kdMinus
                }
            };
        }
    }
}
