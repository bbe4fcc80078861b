/*
 * Looks up design values for frozen foundation soils from fixed tables. CalcR0 and ConditionalR0
 * give a base design resistance, and CalcPressureR gives a resistance value for Pile and Pillar
 * foundations. Each public method walks the soil classification through an ordered chain of type
 * and property tests. The first branch that matches returns either a table constant or a value
 * interpolated by LinearInterpolation or by the private bilinear helper at the end of the class.
 * The inputs are nullable, and a comparison with null is false, so a missing input just skips the
 * branches that need it. Every method returns null when no table applies, and the class keeps no
 * state, so the calls may come in any order.
 */
using System;
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Soils;
using Sybedor.Calculates;
using Types = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil;
using Sybedor.Iges;
using Sybedor.Calculates.SoilClassification;

namespace Sybedor.Calculates
{
    /// <summary>
    /// 计算地基本体的R0设计阻力和r平均摩擦力
    /// </summary>
    internal class ResistanceCalculator
    {
        /// <summary>
        /// A Lazy&lt;T&gt; built with only a factory delegate uses its default thread-safe mode.
        /// The first read of Instance runs the private constructor exactly once, even under
        /// concurrent access, and every later read gets that same object.
        /// </summary>
        private static readonly Lazy<ResistanceCalculator> LazyInstance = new Lazy<ResistanceCalculator>(() => new ResistanceCalculator());

        /// <summary>
        /// The constructor is private, so Instance is the only way to get a calculator. The class
        /// has no instance fields, so one shared object can serve every caller without
        /// coordination.
        /// </summary>
        private ResistanceCalculator()
        {
        }

        /// <summary>
        /// Forces creation of the single instance on first access; nothing is allocated before a
        /// caller asks for it.
        /// </summary>
        public static ResistanceCalculator Instance => LazyInstance.Value;

        /// <summary>
        /// <para>①砾石或碎石土</para>
        /// <para>碎石土指粒径大于2mm的颗粒含量超过全重50%的土，①、②、③列可查表1和表2，④和⑤项计算参照《冻土论坛》202！</para>
        /// <para>a)砾石（圆砾、角砾）</para>
        /// <para>ⅰ在细~粉砂或黏性土中</para>
        /// <para>Ⅱ在细~粉砂或黏性土中</para>
        /// <para>b)生成碴石土（块石土、碎石土、粗角砾土、漂石土、块石土）</para>
        /// <para>ⅰ在细~粉砂中</para>
        /// <para>Ⅱ在黏性土中</para>
        /// <para>复杂成因的碎石土 500</para>
        /// <para>②碎石土指粒径大于2mm的颗粒含量少于全重50%的土</para>
        /// <para>a）砾砂，粗砂。中砂（与砾石在砂土或黏性土中插值）</para>
        /// <para>b)细砂。粉细砂(与砾石在砂上或黏性土中插值)</para>
        /// <para>I湿砂。南</para>
        /// <para>Ⅱ饱和砂: 165 90</para>
        /// <para>c)粉砂</para>
        /// <para>1湿砂。Sr&lt;0.4</para>
        /// <para>Ⅱ饱和砂:</para>
        /// <para>复杂成因的砂上，</para>
        /// <para>先经计算得出基本设计阻力，然后根据具体条件用 C，Ca，C,，Cj，Cs等系数进行修正</para>
        /// <para>Cc——冻胀系数；当冻土随埋深的增加有规律地降低冻胀率时，基础侧面切向冻胀力设计值与土的名称、类别和冻胀率有关</para>
        /// <para>cₐ——融陷系数，参照本部分 F.9；</para>
        /// <para>cj ——深度系数，参照本部分 F.2</para>
        /// <para>cₐ——构件侧面特征系数；</para>
        /// <para>钻孔灌注桩 1.0</para>
        /// <para>u=0.05m 0.9　</para>
        /// <para>u=0.10m 0.8　</para>
        /// <para>u=0.20m 0.8　</para>
        ///  u=0.30m
        /// </summary>
        /// <param name="classificationObj">土质分类</param>
        /// <param name="genIndex">成因类型</param>
        /// <param name="il">冰夹层厚度（m）</param>
        /// <param name="e">孔隙比</param>
        /// <param name="sr">冻土中冰和未冻水含量的和与孔隙体积的比值</param>
        /// <param name="pd">密度</param>
        /// <param name="ir">土的含冰率（%）转换为小数</param>
        /// <returns>地基本体的设计阻力R0</returns>
        public double? CalcR0(SoilClassificationObj classificationObj, GeneticIndex genIndex, double? il, double? e, double? sr, double? pd, double? ir)
        {
            // Turns a percentage into a fraction so it lines up with the ice-content bands below,
            // which run from 0.03 to 0.4. For example, 15 becomes 0.15 and falls in the 0.1–0.25
            // band. A null ir stays null through the lifted division, and every band test on it is
            // then false. CalcPressureR does no such conversion and compares its own ir directly.
            ir /= 100;

            // The soil-type tests form an if/else-if chain, so a classification that answers true
            // for several types only uses the first branch it matches. If that branch finds no
            // sub-case, control drops to the final return null; later branches are never tried.
            if (classificationObj.IsType(Types.Types.Pebble) || classificationObj.IsType(Types.Types.Detrital))
            {
                // The LargeSoilAggregate types describe the filler between the coarse pieces. Sand
                // filler is tested first, so it wins over clay-type filler and over the eluvial
                // check, and the result is 600 regardless of il.
                if (classificationObj.IsType(Sybedor.Calculates.SoilClassification.Types.LargeSoilAggregate.Types.Sand))
                {
                    return 600;
                }

                if (classificationObj.IsType(Sybedor.Calculates.SoilClassification.Types.LargeSoilAggregate.Types.Clay) ||
                    classificationObj.IsType(Sybedor.Calculates.SoilClassification.Types.LargeSoilAggregate.Types.SandyLoam) ||
                    classificationObj.IsType(Sybedor.Calculates.SoilClassification.Types.LargeSoilAggregate.Types.Loam))
                {

                    // il is nullable. When il is null, both this test and the next one are false,
                    // so a clay-filled pebble soil with no il falls through to the eluvial check
                    // and otherwise to null. At exactly 0.5, this test returns 450.
                    if (il <= 0.5)
                        return 450;

                    if (il > 0.5)
                        return 400;
                }

                // genIndex is read without a null check. Callers must pass an instance whenever a
                // branch reaches a GeneticIndexes test, even if the soil's genesis is of no
                // interest.
                if (genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye))
                {
                    return 500;
                }
            }
            else if (classificationObj.IsType(Types.Types.Gravel) || classificationObj.IsType(Types.Types.Grussy))
            {
                // Gravel and grussy soils follow the same pattern as pebble and detrital soils,
                // with values one step lower: 500 for sand filler, 400 or 350 for clay-type filler
                // split at il = 0.5, and 300 for eluvial soil.
                if (classificationObj.IsType(Sybedor.Calculates.SoilClassification.Types.LargeSoilAggregate.Types.Sand))
                {
                    return 500;
                }

                if (classificationObj.IsType(Sybedor.Calculates.SoilClassification.Types.LargeSoilAggregate.Types.Clay) ||
                    classificationObj.IsType(Sybedor.Calculates.SoilClassification.Types.LargeSoilAggregate.Types.SandyLoam) ||
                    classificationObj.IsType(Sybedor.Calculates.SoilClassification.Types.LargeSoilAggregate.Types.Loam))
                {

                    if (il <= 0.5)
                        return 400;

                    if (il > 0.5)
                        return 350;
                }

                if (genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye))
                {
                    return 300;
                }
            }
            else if (classificationObj.IsType(Types.Types.Blocky))
            {
                // Blocky soil has a design value only when it is eluvial. Any other genesis leaves
                // the branch without a return, so the method gives null.
                if (genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye))
                {
                    return 600;
                }
            }
            else if (classificationObj.IsType(Types.Types.Sand))
            {
                // All three properties are optional on the classification and may come back null.
                // Every later test checks for null before reading Type, so a missing property only
                // skips the tests that depend on it.
                var sandByGrade = classificationObj.GetProperty<SandByGrade>();
                var sandByE = classificationObj.GetProperty<SandByE>();
                var soilBySr = classificationObj.GetProperty<SoilBySr>();

                // For coarse sand, the density class takes priority over genesis. Tight returns
                // 600 and MediumDensity returns 500 before the eluvial interpolation is
                // considered.
                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Large)
                {
                    if (sandByE != null && sandByE.Type == SandByE.Properties.Tight)
                    {
                        return 600;
                    }

                    if (sandByE != null && sandByE.Type == SandByE.Properties.MediumDensity)
                    {
                        return 500;
                    }

                    // The eluvial interpolation needs the void ratio. When e is null, or the soil
                    // is not eluvial, the branch falls back to the constant 500.
                    if (genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye) && e != null)
                    {
                        // The points pair void ratio with resistance by position: e = 0.5 gives
                        // 500, 0.7 gives 350 and 0.9 gives 250. The value falls as the soil gets
                        // looser.
                        var interpolation = new LinearInterpolation(
                            new[] { 0.5, 0.7, 0.9 },
                            new[] { 500.0, 350.0, 250.0 }
                        );
                        // The cast cannot fail here, because the enclosing test already required e
                        // to be non-null.
                        return interpolation.Calculate((double)e);
                    }
                    return 500;
                }

                // Medium sand shares the coarse sand's eluvial table, but it uses lower density
                // constants (500 for Tight, 400 for MediumDensity) and a default of 400.
                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.MediumSize)
                {
                    if (sandByE != null && sandByE.Type == SandByE.Properties.Tight)
                    {
                        return 500;
                    }

                    if (sandByE != null && sandByE.Type == SandByE.Properties.MediumDensity)
                    {
                        return 400;
                    }

                    if (genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye) && e != null)
                    {
                        var interpolation = new LinearInterpolation(
                            new[] { 0.5, 0.7, 0.9 },
                            new[] { 500.0, 350.0, 250.0 }
                        );
                        return interpolation.Calculate((double)e);
                    }
                    return 400;

                }

                // Fine sand is split first by saturation class and then by density. When neither
                // density class is set, ice content decides the value, and fine sand has no
                // eluvial interpolation.
                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Fine)
                {
                    // Low water saturation gives the higher set of values. Average saturation and
                    // full saturation share the lower set in the next block.
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.SmallDegreeWaterSaturation)
                    {
                        if (sandByE != null && sandByE.Type == SandByE.Properties.Tight)
                        {
                            return 400;
                        }

                        if (sandByE != null && sandByE.Type == SandByE.Properties.MediumDensity)
                        {
                            return 300;
                        }

                        // The ice bands are open on the left and closed on the right. An ir at or
                        // below 0.03, above 0.4, or null skips all three bands and returns the
                        // low-saturation default of 300. For example, ir passed as 30 becomes 0.3
                        // and returns 90.
                        if (0.03 < ir && ir <= 0.1)
                            return 250;

                        if (0.1 < ir && ir <= 0.25)
                            return 180;

                        if (0.25 < ir && ir <= 0.4)
                            return 90;

                        return 300;
                    }
                    // && binds tighter than ||, so this reads as (Average) or (WaterSaturated),
                    // each guarded against null on its own. A fine sand with a null SoilBySr
                    // matches neither block and ends at return null.
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.AverageDegreeWaterSaturation || soilBySr != null && soilBySr.Type == SoilBySr.Properties.WaterSaturated)
                    {
                        if (sandByE != null && sandByE.Type == SandByE.Properties.Tight)
                        {
                            return 300;
                        }

                        if (sandByE != null && sandByE.Type == SandByE.Properties.MediumDensity)
                        {
                            return 200;
                        }

                        // These are the same three ice bands as for low saturation, with lower
                        // values of 150, 100 and 70. For example, ir of 8 percent becomes 0.08 and
                        // returns 150.
                        if (0.03 < ir && ir <= 0.1)
                            return 150;

                        if (0.1 < ir && ir <= 0.25)
                            return 100;

                        if (0.25 < ir && ir <= 0.4)
                            return 70;

                        // This is the default for wetter fine sand when no density class and no
                        // ice band applies. It matches the MediumDensity value just above.
                        return 200;
                    }
                }

                // Silty sand has a separate block for each of the three saturation classes. Within
                // each block the order is density class, then ice band, then eluvial
                // interpolation, then a constant.
                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Silty)
                {
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.SmallDegreeWaterSaturation)
                    {
                        if (sandByE != null && sandByE.Type == SandByE.Properties.Tight)
                        {
                            return 300;
                        }

                        if (sandByE != null && sandByE.Type == SandByE.Properties.MediumDensity)
                        {
                            return 250;
                        }

                        if (0.03 < ir && ir <= 0.1)
                            return 200;

                        if (0.1 < ir && ir <= 0.25)
                            return 120;

                        if (0.25 < ir && ir <= 0.4)
                            return 80;

                        // The eluvial interpolation is only reached when no density class is set
                        // and ir falls outside every band. So an eluvial silty sand with ir = 0.2
                        // returns 120, not an interpolated value.
                        if (genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye) && e != null)
                        {
                            // This table has four points up to e = 1.1. For example, e = 0.9 gives
                            // 300 and e = 1.1 gives 200.
                            var interpolation = new LinearInterpolation(
                                new[] { 0.5, 0.7, 0.9, 1.1 },
                                new[] { 550.0, 400.0, 300.0, 200.0 }
                            );
                            return interpolation.Calculate((double)e);
                        }
                        // This is the fallback when the soil is not eluvial or e is missing. It
                        // equals the MediumDensity value for this saturation class.
                        return 250;
                    }

                    // Average saturation uses the same eluvial table as low saturation, but it has
                    // lower constants and a default of 150.
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.AverageDegreeWaterSaturation)
                    {
                        if (sandByE != null && sandByE.Type == SandByE.Properties.Tight)
                        {
                            return 200;
                        }

                        if (sandByE != null && sandByE.Type == SandByE.Properties.MediumDensity)
                        {
                            return 150;
                        }

                        if (0.03 < ir && ir <= 0.1)
                            return 100;

                        if (0.1 < ir && ir <= 0.25)
                            return 80;

                        if (0.25 < ir && ir <= 0.4)
                            return 50;

                        if (genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye) && e != null)
                        {
                            var interpolation = new LinearInterpolation(
                                new[] { 0.5, 0.7, 0.9, 1.1 },
                                new[] { 550.0, 400.0, 300.0, 200.0 }
                            );
                            return interpolation.Calculate((double)e);
                        }
                        return 150;
                    }

                    // Fully saturated silty sand has the lowest constants and its own eluvial
                    // table, which runs from 440 down to 160.
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.WaterSaturated)
                    {
                        if (sandByE != null && sandByE.Type == SandByE.Properties.Tight)
                        {
                            return 150;
                        }

                        if (sandByE != null && sandByE.Type == SandByE.Properties.MediumDensity)
                        {
                            return 100;
                        }

                        if (0.03 < ir && ir <= 0.1)
                            return 80;

                        if (0.1 < ir && ir <= 0.25)
                            return 60;

                        if (0.25 < ir && ir <= 0.4)
                            return 40;

                        if (genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye) && e != null)
                        {
                            // Each value here is 0.8 times the matching value in the drier eluvial
                            // table. For example, e = 0.7 gives 320 against 400.
                            var interpolation = new LinearInterpolation(
                                new[] { 0.5, 0.7, 0.9, 1.1 },
                                new[] { 440.0, 320.0, 240.0, 160.0 }
                            );
                            return interpolation.Calculate((double)e);
                        }
                        return 100;
                    }
                }

            }
            else if (classificationObj.IsType(Types.Types.SandyLoam))
            {
                // Sandy loam tries three input sets in order: eluvial with e and il, then e and il
                // alone, then density pd with saturation sr. The first set whose inputs are all
                // present decides the result. With none of them, the result is null.
                if (e != null && il != null && genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye))
                {
                    // il is the x axis, with two columns at 0 and 1. e is the y axis, with two
                    // rows at 0.5 and 0.7, and each row of zArray belongs to one e value. The
                    // helper clamps inputs outside these ranges, so il = 1.4 is read as 1.0.
                    return BilinearInterpolationWithBoundaryValues(
                        xArray: new[] { 0.0, 1.0 },
                        yArray: new[] { 0.5, 0.7 },
                        zArray: new[,]
                            {
                            { 300.0, 250.0 }, 
                            { 250.0, 200.0 }
                            },
                        xValue: (double)il,
                        yValue: (double)e
                    );
                }
                else if (e != null && il != null)
                {
                    // The non-eluvial grid drops faster with il. At il = 1 the rows hold 200 and
                    // 150, against 250 and 200 in the eluvial grid.
                    return BilinearInterpolationWithBoundaryValues(
                        xArray: new[] { 0.0, 1.0 },
                        yArray: new[] { 0.5, 0.7 },
                        zArray: new[,]
                            {
                            { 300.0, 200.0 }, 
                            { 250.0, 150.0 }
                            },
                        xValue: (double)il,
                        yValue: (double)e
                    );
                }
                else if (pd != null && sr != null)
                {
                    // The density points 1.35 and 1.55 are shared by both saturation tables. The
                    // guard above ensures that neither pd nor sr is null here.
                    var densities = new[] { 1.35, 1.55 };
                    // sr = 0.5 passes this test first, so it uses the drier table. The >= 0.5 test
                    // below therefore only receives values above 0.5.
                    if (sr <= 0.5)
                    {
                        // At the grid points, pd = 1.35 gives 300 and pd = 1.55 gives 350. Denser
                        // drier soil gets the higher value.
                        return new LinearInterpolation(densities, new[] { 300.0, 350.0 }).Calculate((double)pd);
                    }

                    if (sr >= 0.5)
                    {
                        // The wet table is roughly half the dry one. For example, pd = 1.55 gives
                        // 180 here against 350 for sr <= 0.5.
                        return new LinearInterpolation(densities, new[] { 150.0, 180.0 }).Calculate((double)pd);
                    }
                }
            }
            else if (classificationObj.IsType(Types.Types.Loam))
            {
                // Loam follows the same three-step order as sandy loam: eluvial with e and il,
                // then e and il, then pd with sr. The grids and values are different.
                if (e != null && il != null && genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye))
                {
                    // The eluvial loam grid has four e rows from 0.5 to 1.1 and two il columns. An
                    // e of 1.3 is clamped to the 1.1 row, which holds 150 and 100.
                    return BilinearInterpolationWithBoundaryValues(
                        xArray: new[] { 0.0, 1.0 },
                        yArray: new[] { 0.5, 0.7, 0.9, 1.1 },
                        zArray: new[,]
                            {
                            { 300.0, 250.0 }, 
                            { 250.0, 180.0 },
                            { 200.0, 130.0 },
                            { 150.0, 100.0 }
                            },
                        xValue: (double)il,
                        yValue: (double)e
                    );
                }
                else if (e != null && il != null)
                {
                    // The non-eluvial loam grid tops out at e = 1.0 rather than 1.1. Its driest
                    // corner (e = 0.5, il = 0) gives 350.
                    return BilinearInterpolationWithBoundaryValues(
                        xArray: new[] { 0.0, 1.0 },
                        yArray: new[] { 0.5, 0.7, 1.0 },
                        zArray: new[,]
                            {
                            { 350.0, 250.0 }, 
                            { 250.0, 180.0 },
                            { 200.0, 100.0 }
                            },
                        xValue: (double)il,
                        yValue: (double)e
                    );
                }
                else if (pd != null && sr != null)
                {
                    // The density points are the same as for sandy loam. Only the resistance pairs
                    // differ: 350 to 400 when dry, and 180 to 200 when wet.
                    var densities = new[] { 1.35, 1.55 };
                    if (sr <= 0.5)
                    {
                        return new LinearInterpolation(densities, new[] { 350.0, 400.0 }).Calculate((double)pd);
                    }

                    if (sr >= 0.5)
                    {
                        return new LinearInterpolation(densities, new[] { 180.0, 200.0 }).Calculate((double)pd);
                    }
                }
            }
            else if (classificationObj.IsType(Types.Types.Clay))
            {
                // Clay has only the two e-and-il grids. Without both e and il it returns null,
                // because there is no density fallback as there is for sandy loam and loam.
                if (e != null && il != null && genIndex.GeneticIndexes.Contains(GeneticIndex.Indexes.Elluvialniye))
                {
                    // The eluvial clay grid starts at e = 0.6, so a lower e is clamped to the 0.6
                    // row, which holds 500 at il = 0 and 300 at il = 1.
                    return BilinearInterpolationWithBoundaryValues(
                        xArray: new[] { 0.0, 1.0 },
                        yArray: new[] { 0.6, 0.8, 1.1, 1.25 },
                        zArray: new[,]
                            {
                            { 500.0, 300.0 }, 
                            { 300.0, 200.0 },
                            { 250.0, 150.0 },
                            { 200.0, 100.0 }
                            },
                        xValue: (double)il,
                        yValue: (double)e
                    );
                }
                else if (e != null && il != null)
                {
                    // The non-eluvial clay grid starts at e = 0.5. Its rows step through 0.6 and
                    // 0.8 to 1.1, where il = 1 gives 100.
                    return BilinearInterpolationWithBoundaryValues(
                        xArray: new[] { 0.0, 1.0 },
                        yArray: new[] { 0.5, 0.6, 0.8, 1.1 },
                        zArray: new[,]
                            {
                            { 600.0, 400.0 }, 
                            { 500.0, 300.0 },
                            { 300.0, 200.0 },
                            { 250.0, 100.0 }
                            },
                        xValue: (double)il,
                        yValue: (double)e
                    );
                }
            }

            // This is reached when no branch returned. Callers get null, not zero, for unsupported
            // soils or missing inputs.
            return null;
        }

        /// <summary>
        ///    ①顺冻土体的侧面（以千帕为单位）
        ///（1）预制钢筋混凝土桩（含灌浆桩身侧表面粗糙度为 T=0.05m~0.3m）
        /// 插入法在生成巴：
        /// ⅰ坚硬冻土普通土（<see cref="F.5"/>）
        /// Ⅱ塑性冻土普通土（<see cref="F.7"/>）
        /// iii．硬冻土普通土（<see cref="F.6"/>）
        /// iv软冻土普通土（<see cref="F.8"/>）
        /// ②u=0.05m 0.9　(Cd与μ有关，与u=0.05时的力学去值，调用同栏列值方法按比例调整即可)　
        /// ③u=0.10m 0.8　
        /// ④u=0.20m 0.8　
        /// ⑤u=0.30m 1.0</summary>
        /// <param name="classificationObj"></param>
        /// <param name="ii"></param>
        /// <param name="soilTemp"></param>
        /// <param name="dSal"></param>
        /// <param name="ir"></param>
        /// <returns></returns>
        public double? CalcPressureR(
            SoilClassificationObj classificationObj
            , FoundationType foundationType
            , double? ii, double? soilTemp, double? dSal, double? ir, double? pillDepth)
        {
            // The table groups run in a fixed order: ii tables for Pile, ii tables for Pillar, two
            // salinity groups for Pile, salinity for Pillar, then ice-content tables for Pile and
            // then Pillar. The first table that returns decides the result, so a matching ii takes
            // precedence over dSal and ir. A group whose guard fails, or whose soil tests all
            // miss, lets control go on to the next group.
            if (ii != null && soilTemp != null && foundationType == FoundationType.Pile)
            {
                // There are twelve temperatures in ascending order, from -10 to -0.3. Each value
                // array below pairs with them by position, so the sixth entry belongs to -3.0 and
                // the last to -0.3.
                double[] temps = { -10.0, -8.0, -6.0, -4.0, -3.5, -3.0, -2.5, -2.0, -1.5, -1.0, -0.5, -0.3 };

                // ii divides the tables at 0.2. Below it, each soil has its own higher table; at
                // or above it, all soils share one lower set.
                if (ii < 0.2)
                {
                    if (classificationObj.IsType(Types.Types.Pebble) || classificationObj.IsType(Types.Types.Detrital) ||
                        classificationObj.IsType(Types.Types.Gravel) || classificationObj.IsType(Types.Types.Grussy))
                    {
                        // Coarse soils use one table for every depth. It gives 4800 at -3.0 and
                        // 2500 at -0.3, so colder ground yields a larger value.
                        return new LinearInterpolation(
                            temps,
                            new[] { 7300.0, 6800.0, 6300.0, 5800.0, 5300.0, 4800.0, 4500.0, 4300.0, 4000.0, 3500.0, 3000.0, 2500.0 }
                        ).Calculate((double)soilTemp);
                    }

                    // Sand reads only its grade here. Unlike CalcR0, it does not look at density
                    // or saturation class.
                    if (classificationObj.IsType(Types.Types.Sand))
                    {
                        var sandByGrade = classificationObj.GetProperty<SandByGrade>();

                        // Large and medium sand use one table with no depth bands, from 5500 at
                        // -10 down to 1500 at -0.3.
                        if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Large || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.MediumSize)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 5500.0, 4600.0, 3700.0, 3400.0, 3100.0, 2800.0, 2700.0, 2500.0, 2400.0, 2100.0, 1800.0, 1500.0 }
                            ).Calculate((double)soilTemp);
                        }

                        if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Fine || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Silty)
                        {
                            // The depth bands are: below 10; from 10 up to but not including 15;
                            // and 15 or more. A null pillDepth fails all three tests, so fine or
                            // silty sand with no depth returns nothing here and control continues
                            // to the later groups.
                            if (pillDepth < 10)
                            {
                                return new LinearInterpolation(
                                    temps,
                                    new[] { 3500.0, 3000.0, 2600.0, 2100.0, 2000.0, 1900.0, 1900.0, 1700.0, 1500.0, 1400.0, 1300.0, 850.0 }
                                ).Calculate((double)soilTemp);
                            }

                            if (10 <= pillDepth && pillDepth < 15)
                            {
                                return new LinearInterpolation(
                                    temps,
                                    new[] { 4000.0, 3500.0, 3000.0, 2500.0, 2300.0, 2200.0, 2100.0, 2000.0, 1750.0, 1650.0, 1550.0, 1000.0 }
                                ).Calculate((double)soilTemp);
                            }

                            if (15 <= pillDepth)
                            {
                                return new LinearInterpolation(
                                    temps,
                                    new[] { 4300.0, 3800.0, 3300.0, 2700.0, 2500.0, 2400.0, 2300.0, 2200.0, 1900.0, 1800.0, 1700.0, 1100.0 }
                                ).Calculate((double)soilTemp);
                            }
                        }
                    }


                    // Sandy loam uses the same three depth bands. Deeper bands give larger values;
                    // for example, at -10 the values are 3000, 3500 and 3900.
                    if (classificationObj.IsType(Types.Types.SandyLoam))
                    {
                        if (pillDepth < 10)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 3000.0, 2700.0, 2300.0, 1800.0, 1700.0, 1500.0, 1400.0, 1300.0, 1200.0, 1100.0, 850.0, 750.0 }
                            ).Calculate((double)soilTemp);
                        }
                        if (10 <= pillDepth && pillDepth < 15)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 3500.0, 3000.0, 2600.0, 2000.0, 1900.0, 1700.0, 1600.0, 1450.0, 1350.0, 1250.0, 950.0, 850.0 }
                            ).Calculate((double)soilTemp);
                        }
                        if (15 <= pillDepth)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 3900.0, 3400.0, 2900.0, 2200.0, 2100.0, 1900.0, 1800.0, 1600.0, 1500.0, 1400.0, 1050.0, 950.0 }
                            ).Calculate((double)soilTemp);
                        }
                    }

                    // Loam and clay share one set of depth-banded tables. At -0.3, the values run
                    // from 650 for shallow depths to 900 for 15 or more.
                    if (classificationObj.IsType(Types.Types.Loam) || classificationObj.IsType(Types.Types.Clay))
                    {

                        if (pillDepth < 10)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 2800.0, 2300.0, 1800.0, 1500.0, 1400.0, 1300.0, 1200.0, 1100.0, 950.0, 850.0, 750.0, 650.0 }
                            ).Calculate((double)soilTemp);
                        }
                        if (10 <= pillDepth && pillDepth < 15)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 3000.0, 2600.0, 2000.0, 1700.0, 1600.0, 1450.0, 1350.0, 1250.0, 1100.0, 950.0, 850.0, 800.0 }
                            ).Calculate((double)soilTemp);
                        }
                        if (15 <= pillDepth)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 3500.0, 2900.0, 2200.0, 1900.0, 1800.0, 1600.0, 1500.0, 1400.0, 1250.0, 1100.0, 950.0, 900.0 }
                            ).Calculate((double)soilTemp);
                        }
                    }
                }

                // At ii of 0.2 or more, every listed soil uses one shared set of three
                // depth-banded tables.
                if (ii >= 0.2)
                {
                    var sandByGrade = classificationObj.GetProperty<SandByGrade>();

                    // The sand grades are matched through the SandByGrade property alone, not
                    // through IsType(Sand). Any classification that carries one of these four
                    // grades qualifies.
                    if ((classificationObj.IsType(Types.Types.Pebble) || classificationObj.IsType(Types.Types.Detrital) || classificationObj.IsType(Types.Types.Gravel) || classificationObj.IsType(Types.Types.Grussy) ||
                          classificationObj.IsType(Types.Types.SandyLoam) || classificationObj.IsType(Types.Types.Loam) ||
                          classificationObj.IsType(Types.Types.Clay) || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Fine || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Large ||
                          sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.MediumSize || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Silty))
                    {
                        // For depths under 10, the value at -10 is 1700 and at -0.3 it is 400.
                        // This is well below the ii < 0.2 tables for the same soils.
                        if (pillDepth < 10)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 1700.0, 1600.0, 1500.0, 1150.0, 1100.0, 1000.0, 950.0, 850.0, 750.0, 600.0, 500.0, 400.0 }
                            ).Calculate((double)soilTemp);
                        }
                        if (10 <= pillDepth && pillDepth < 15)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 1800.0, 1700.0, 1600.0, 1250.0, 1150.0, 1050.0, 1000.0, 900.0, 800.0, 700.0, 550.0, 450.0 }
                            ).Calculate((double)soilTemp);
                        }
                        if (15 <= pillDepth)
                        {
                            return new LinearInterpolation(
                                temps,
                                new[] { 1900.0, 1800.0, 1700.0, 1350.0, 1300.0, 1100.0, 1050.0, 950.0, 850.0, 750.0, 600.0, 550.0 }
                            ).Calculate((double)soilTemp);
                        }
                    }
                }
            }

            // The Pillar tables have no depth bands, so this group does not read pillDepth at all.
            if (ii != null && soilTemp != null && foundationType == FoundationType.Pillar)
            {
                // These are the same twelve temperatures as in the Pile group. They serve as the x
                // points for each linear table in this block.
                double[] yArray = { -10.0, -8.0, -6.0, -4.0, -3.5, -3.0, -2.5, -2.0, -1.5, -1.0, -0.5, -0.3 };

                // The grade is read once and used for both ii ranges below.
                var sandByGrade = classificationObj.GetProperty<SandByGrade>();

                if (ii < 0.2)
                {
                    // Coarse soils and large or medium sand share one Pillar table. The grade
                    // check is inside the same condition, so no separate IsType(Sand) test is
                    // needed.
                    if (classificationObj.IsType(Types.Types.Pebble) || classificationObj.IsType(Types.Types.Detrital) || classificationObj.IsType(Types.Types.Gravel) || classificationObj.IsType(Types.Types.Grussy) ||
                        (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Large) ||
                        sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.MediumSize)
                    {
                        return new LinearInterpolation(
                            yArray,
                            new[] { 3300.0, 2950.0, 2600.0, 2200.0, 2000.0, 1950.0, 1800.0, 1600.0, 1450.0, 1250.0, 950.0, 550.0 }
                        ).Calculate((double)soilTemp);
                    }
                    // Fine and silty sand come just above sandy loam. For example, at -3.0 this
                    // table gives 1600 against 1300.
                    if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Fine || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Silty)
                    {
                        return new LinearInterpolation(
                            yArray,
                            new[] { 2850.0, 2550.0, 2200.0, 1800.0, 1700.0, 1600.0, 1400.0, 1300.0, 1100.0, 900.0, 700.0, 450.0 }
                        ).Calculate((double)soilTemp);
                    }
                    // Sandy loam, and loam or clay below, each have one table. At -0.3 they give
                    // 300 and 250.
                    if (classificationObj.IsType(Types.Types.SandyLoam))
                    {
                        return new LinearInterpolation(
                            yArray,
                            new[] { 2500.0, 2250.0, 1900.0, 1500.0, 1400.0, 1300.0, 1150.0, 1050.0, 800.0, 700.0, 500.0, 300.0 }
                        ).Calculate((double)soilTemp);
                    }
                    if (classificationObj.IsType(Types.Types.Loam) || classificationObj.IsType(Types.Types.Clay))
                    {
                        return new LinearInterpolation(
                            yArray,
                            new[] { 2200.0, 1900.0, 1550.0, 1200.0, 1100.0, 1000.0, 900.0, 800.0, 650.0, 550.0, 450.0, 250.0 }
                        ).Calculate((double)soilTemp);
                    }
                }

                if (ii >= 0.2)
                {

                    // As in the Pile case, the sand grades are recognised by the property alone.
                    // All soils listed here share a single table.
                    if ((classificationObj.IsType(Types.Types.Pebble) || classificationObj.IsType(Types.Types.Detrital) ||
                         classificationObj.IsType(Types.Types.Gravel) || classificationObj.IsType(Types.Types.Grussy) ||
                         classificationObj.IsType(Types.Types.SandyLoam) || classificationObj.IsType(Types.Types.Loam) ||
                         classificationObj.IsType(Types.Types.Clay) || (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Fine ||
                                                                        sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Large ||
                                                                        sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.MediumSize || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Silty)))
                    {
                        // This table runs from 1750 at -10 to 200 at -0.3.
                        return new LinearInterpolation(
                            yArray,
                            new[] { 1750.0, 1550.0, 1250.0, 950.0, 850.0, 750.0, 700.0, 600.0, 500.0, 400.0, 300.0, 200.0 }
                        ).Calculate((double)soilTemp);
                    }
                }
            }

            // Pile salinity table by depth band; a shallow foundation goes on to its own table
            // below. Temperature is x (-4 to -1), salinity is y. It returns before the
            // pile-specific salinity block below, which therefore only applies to soils this
            // block does not match.
            if (dSal != null && pillDepth != null && soilTemp != null && foundationType == FoundationType.Pile)
            {
                // The grade is read without an IsType(Sand) test, so only the property's Type
                // decides whether a sand table is used.
                SandByGrade sandByGrade = classificationObj.GetProperty<SandByGrade>();

                // This group matches fine and medium sand. Silty sand is matched in the next Pile
                // group instead.
                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Fine || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.MediumSize)
                {
                    // The depth bands match those of the ii tables. pillDepth cannot be null here,
                    // because the guard above requires it.
                    if (pillDepth < 10)
                    {
                        // The temperature columns run from -4 to -1 and the salinity rows from 0.1
                        // to 0.5. A soilTemp of -6 is clamped to the -4 column, and a dSal of 0.05
                        // to the 0.1 row. When the helper returns null (a zero cell in the warm,
                        // salty corner), that null is returned at once, and the later groups are
                        // not tried.
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: new[] { -4.0, -3.0, -2.0, -1.0 },
                                yArray: new[] { 0.1, 0.2, 0.3, 0.5 },
                                zArray: new[,]
                                {
                                    {900.0, 800.0, 650.0, 500.0},
                                    {500.0, 350.0, 250.0, 150.0},
                                    {350.0, 250.0, 150.0, 0.0},
                                    {250.0, 150.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (10 <= pillDepth && pillDepth < 15)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: new[] { -4.0, -3.0, -2.0, -1.0 },
                                yArray: new[] { 0.1, 0.2, 0.3, 0.5 },
                                zArray: new[,]
                                {
                                    {1150.0, 950.0, 850.0, 600.0},
                                    {600.0, 450.0, 350.0, 250.0},
                                    {450.0, 350.0, 200.0, 0.0},
                                    {300.0, 200.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (15 <= pillDepth)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: new[] { -4.0, -3.0, -2.0, -1.0 },
                                yArray: new[] { 0.1, 0.2, 0.3, 0.5 },
                                zArray: new[,]
                                {
                                    {1250.0, 1050.0, 950.0, 850.0},
                                    {750.0, 600.0, 450.0, 350.0},
                                    {550.0, 450.0, 300.0, 0.0},
                                    {400.0, 300.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }
                }

                // The sandy loam salinity rows start at 0.15 and reach 1.0, a wider range than for
                // sand.
                if (classificationObj.IsType(Types.Types.SandyLoam))
                {
                    if (pillDepth < 10)
                    {
                        // Only the -4 and -3 columns of the 1.0 row hold values. For example, dSal
                        // = 1.0 at -1 gives zero, so the result is null.
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: new[] { -4.0, -3.0, -2.0, -1.0 },
                                yArray: new[] { 0.15, 0.3, 0.5, 1.0 },
                                zArray: new[,]
                                {
                                    {1350.0, 1050.0, 800.0, 550.0},
                                    {1000.0, 750.0, 550.0, 300.0},
                                    {650.0, 450.0, 300.0, 0.0},
                                    {350.0, 200.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (10 <= pillDepth && pillDepth < 15)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: new[] { -4.0, -3.0, -2.0, -1.0 },
                                yArray: new[] { 0.15, 0.3, 0.5, 1.0 },
                                zArray: new[,]
                                {
                                    {1550.0, 1200.0, 950.0, 650.0},
                                    {1150.0, 900.0, 650.0, 350.0},
                                    {750.0, 550.0, 350.0, 0.0},
                                    {450.0, 250.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (15 <= pillDepth)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: new[] { -4.0, -3.0, -2.0, -1.0 },
                                yArray: new[] { 0.15, 0.3, 0.5, 1.0 },
                                zArray: new[,]
                                {
                                    {1700.0, 1350.0, 1050.0, 750.0},
                                    {1300.0, 1050.0, 800.0, 450.0},
                                    {900.0, 650.0, 450.0, 0.0},
                                    {550.0, 350.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }
                }

                // This test uses IsType(Loam) on any loam. The later groups tell loam classes
                // apart through LoamByT17 instead.
                if (classificationObj.IsType(Types.Types.Loam))
                {
                    if (pillDepth < 10)
                    {
                        // The loam rows are 0.2, 0.5, 0.75 and 1.0. The -1 column is zero from
                        // 0.75 upward.
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: new[] { -4.0, -3.0, -2.0, -1.0 },
                                yArray: new[] { 0.2, 0.5, 0.75, 1.0 },
                                zArray: new[,]
                                {
                                    {1150.0, 950.0, 700.0, 450.0},
                                    {750.0, 550.0, 350.0, 150.0},
                                    {600.0, 350.0, 200.0, 0.0},
                                    {400.0, 300.0, 150.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (10 <= pillDepth && pillDepth < 15)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: new[] { -4.0, -3.0, -2.0, -1.0 },
                                yArray: new[] { 0.2, 0.5, 0.75, 1.0 },
                                zArray: new[,]
                                {
                                    {1300.0, 1050.0, 800.0, 500.0},
                                    {850.0, 650.0, 450.0, 250.0},
                                    {600.0, 450.0, 250.0, 0.0},
                                    {500.0, 350.0, 200.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (15 <= pillDepth)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: new[] { -4.0, -3.0, -2.0, -1.0 },
                                yArray: new[] { 0.2, 0.5, 0.75, 1.0 },
                                zArray: new[,]
                                {
                                    {1400.0, 1200.0, 950.0, 650.0},
                                    {1000.0, 750.0, 550.0, 450.0},
                                    {750.0, 550.0, 350.0, 0.0},
                                    {650.0, 450.0, 300.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }
                }
            }

            if (dSal != null && pillDepth != null && soilTemp != null && foundationType == FoundationType.Pile)
            {
                // There are five temperature columns from -6 to -1, one more than in the previous
                // group. Every zArray row in this group has five entries to match.
                double[] xArray = { -6.0, -4.0, -3.0, -2.0, -1.0 };

                SandByGrade sandByGrade = classificationObj.GetProperty<SandByGrade>();
                // LoamByT17 is a separate optional property that splits loam into light and heavy,
                // sandy or silty classes. When it is null, the heavy-loam test below is false.
                LoamByT17 loamByT17 = classificationObj.GetProperty<LoamByT17>();

                // This group pairs fine sand with silty sand, whereas the previous group paired
                // fine sand with medium sand.
                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Fine || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Silty)
                {
                    if (pillDepth < 10)
                    {
                        // The -1 column is zero from the 0.2 row onward. So at -1 only the 0.1 row
                        // gives a value, 340, and other points near that column end as null.
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: xArray,
                                yArray: new[] { 0.1, 0.2, 0.3, 0.5 },
                                zArray: new[,]
                                {
                                    {800.0, 740.0, 600.0, 480.0, 340.0},
                                    {450.0, 390.0, 360.0, 260.0, 0.0},
                                    {350.0, 270.0, 190.0, 0.0, 0.0},
                                    {270.0, 230.0, 0.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (10 <= pillDepth && pillDepth < 15)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: xArray,
                                yArray: new[] { 0.1, 0.2, 0.3, 0.5 },
                                zArray: new[,]
                                {
                                    {910.0, 850.0, 710.0, 590.0, 450.0},
                                    {560.0, 500.0, 460.0, 310.0, 0.0},
                                    {460.0, 380.0, 300.0, 0.0, 0.0},
                                    {380.0, 340.0, 0.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (15 <= pillDepth)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(xArray: xArray,
                                yArray: new[] { 0.1, 0.2, 0.3, 0.5 },
                                zArray: new[,]
                                {
                                    {1210.0, 950.0, 810.0, 690.0, 550.0},
                                    {660.0, 600.0, 570.0, 470.0, 0.0},
                                    {650.0, 480.0, 400.0, 0.0, 0.0},
                                    {480.0, 440.0, 0.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }
                }
                else if (classificationObj.IsType(Types.Types.SandyLoam))
                {
                    if (pillDepth < 10)
                    {
                        // The sandy loam grid has five salinity rows, from 0.15 to 0.8. At 0.8
                        // only the -6 and -4 columns hold values.
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: xArray,
                                yArray: new[] { 0.15, 0.2, 0.3, 0.5, 0.8 },
                                zArray: new[,]
                                {
                                    {1620.0, 1430.0, 1150.0, 1050.0, 730.0},
                                    {1310.0, 1180.0, 1000.0, 750.0, 450.0},
                                    {880.0, 800.0, 730.0, 580.0, 270.0},
                                    {450.0, 360.0, 280.0, 220.0, 0.0},
                                    {250.0, 140.0, 0.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (10 <= pillDepth && pillDepth < 15)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: xArray,
                                yArray: new[] { 0.15, 0.2, 0.3, 0.5, 0.8 },
                                zArray: new[,]
                                {
                                    {1660.0, 1470.0, 1190.0, 1090.0, 770.0},
                                    {1350.0, 1220.0, 1040.0, 790.0, 490.0},
                                    {920.0, 840.0, 770.0, 620.0, 310.0},
                                    {490.0, 400.0, 320.0, 260.0, 0.0},
                                    {290.0, 180.0, 0.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (15 <= pillDepth)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: xArray,
                                yArray: new[] { 0.15, 0.2, 0.3, 0.5, 0.8 },
                                zArray: new[,]
                                {
                                    {1730.0, 1540.0, 1260.0, 1160.0, 840.0},
                                    {1510.0, 1380.0, 1200.0, 960.0, 650.0},
                                    {1080.0, 1000.0, 930.0, 780.0, 470.0},
                                    {650.0, 560.0, 470.0, 420.0, 0.0},
                                    {450.0, 340.0, 0.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }
                }
                else if (loamByT17 != null && loamByT17.Type == LoamByT17.Properties.HeavySandy || loamByT17 != null && loamByT17.Type == LoamByT17.Properties.HeavySilty ||
                         classificationObj.IsType(Types.Types.Clay))
                {
                    // Heavy sandy loam, heavy silty loam and clay share these grids, which run up
                    // to a salinity of 1.5.
                    if (pillDepth < 10)
                    {
                        // There are seven salinity rows, from 0.2 to 1.5. A dSal above 1.5 is
                        // clamped to the last row, which still has values at -6, -4 and -3.
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: xArray,
                                yArray: new[] { 0.2, 0.3, 0.5, 0.8, 1.0, 1.2, 1.5 },
                                zArray: new[,]
                                {
                                    {1360.0, 1000.0, 820.0, 640.0, 410.0},
                                    {1200.0, 820.0, 650.0, 470.0, 290.0},
                                    {930.0, 590.0, 410.0, 270.0, 0.0},
                                    {600.0, 410.0, 270.0, 160.0, 0.0},
                                    {470.0, 370.0, 230.0, 140.0, 0.0},
                                    {440.0, 320.0, 180.0, 0.0, 0.0},
                                    {410.0, 270.0, 150.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (10 <= pillDepth && pillDepth < 15)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: xArray,
                                yArray: new[] { 0.2, 0.3, 0.5, 0.8, 1.0, 1.2, 1.5 },
                                zArray: new[,]
                                {
                                    {1460.0, 1100.0, 920.0, 740.0, 510.0},
                                    {1300.0, 920.0, 750.0, 570.0, 390.0},
                                    {1030.0, 690.0, 510.0, 370.0, 0.0},
                                    {700.0, 510.0, 370.0, 260.0, 0.0},
                                    {570.0, 480.0, 330.0, 240.0, 0.0},
                                    {540.0, 420.0, 280.0, 0.0, 0.0},
                                    {510.0, 370.0, 240.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }

                    if (15 <= pillDepth)
                    {
                        return
                            BilinearInterpolationWithBoundaryValues(
                                xArray: xArray,
                                yArray: new[] { 0.2, 0.3, 0.5, 0.8, 1.0, 1.2, 1.5 },
                                zArray: new[,]
                                {
                                    {1550.0, 1190.0, 1010.0, 830.0, 600.0},
                                    {1390.0, 1010.0, 840.0, 660.0, 480.0},
                                    {1120.0, 780.0, 600.0, 460.0, 0.0},
                                    {790.0, 600.0, 460.0, 350.0, 0.0},
                                    {660.0, 570.0, 420.0, 330.0, 0.0},
                                    {630.0, 510.0, 370.0, 0.0, 0.0},
                                    {600.0, 460.0, 330.0, 0.0, 0.0}
                                },
                                xValue: (double)soilTemp,
                                yValue: (double)dSal
                            );
                    }
                }
            }

            // The shallow salinity tables have no depth bands, so a pile depth left set on a
            // shallow foundation plays no part.
            if (dSal != null && soilTemp != null && foundationType == FoundationType.Pillar)
            {
                // Both properties are read up front because the light and heavy loam tests below
                // each need LoamByT17.
                SandByGrade sandByGrade = classificationObj.GetProperty<SandByGrade>();
                LoamByT17 loamByT17 = classificationObj.GetProperty<LoamByT17>();
                // The Pillar salinity tables use the same five temperature columns as the second
                // Pile group, but they have no depth bands.
                double[] xArray = { -6.0, -4.0, -3.0, -2.0, -1.0 };

                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Fine || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Silty)
                {
                    // The fine and silty sand grid starts at a salinity of 0.05, the lowest first
                    // row of any grid here. A dSal of 0.02 is clamped to that row.
                    return
                        BilinearInterpolationWithBoundaryValues(
                            xArray: xArray,
                            yArray: new[] { 0.05, 0.1, 0.15, 0.2, 0.3, 0.5 },
                            zArray: new[,]
                            {
                                {1280.0, 1100.0, 920.0, 780.0, 530.0},
                                {1000.0, 760.0, 520.0, 400.0, 260.0},
                                {740.0, 660.0, 560.0, 430.0, 250.0},
                                {370.0, 310.0, 280.0, 200.0, 0.0},
                                {270.0, 190.0, 110.0, 0.0, 0.0},
                                {190.0, 150.0, 0.0, 0.0, 0.0}
                            },
                            xValue: (double)soilTemp,
                            yValue: (double)dSal
                        );
                }

                // The sandy loam Pillar grid has the same rows as the Pile grids. Its 0.8 row is
                // zero from -4 onward.
                if (classificationObj.IsType(Types.Types.SandyLoam))
                {
                    return
                        BilinearInterpolationWithBoundaryValues(
                            xArray: xArray,
                            yArray: new[] { 0.15, 0.2, 0.3, 0.5, 0.8 },
                            zArray: new[,]
                            {
                                {1550.0, 1360.0, 1080.0, 980.0, 660.0},
                                {1240.0, 1110.0, 930.0, 680.0, 380.0},
                                {810.0, 730.0, 660.0, 510.0, 200.0},
                                {380.0, 290.0, 200.0, 150.0, 0.0},
                                {180.0, 70.0, 0.0, 0.0, 0.0}
                            },
                            xValue: (double)soilTemp,
                            yValue: (double)dSal
                        );
                }

                // The light loam classes have a table only in this Pillar group. A light loam on a
                // Pile matches none of the salinity tables and goes on to the ice-content group.
                if (loamByT17 != null && loamByT17.Type == LoamByT17.Properties.LightSandy || loamByT17 != null && loamByT17.Type == LoamByT17.Properties.LightSilty)
                {
                    // On the 1.2 and 1.5 rows, only the -6 column holds a value. Grid points at -4
                    // or warmer on those rows are zero, and a zero result comes back as null.
                    return
                        BilinearInterpolationWithBoundaryValues(
                            xArray: xArray,
                            yArray: new[] { 0.2, 0.3, 0.5, 0.8, 1.0, 1.2, 1.5 },
                            zArray: new[,]
                            {
                                {1400.0, 1030.0, 740.0, 590.0, 250.0},
                                {1260.0, 880.0, 640.0, 370.0, 110.0},
                                {860.0, 610.0, 410.0, 100.0, 0.0},
                                {440.0, 280.0, 160.0, 0.0, 0.0},
                                {310.0, 180.0, 100.0, 0.0, 0.0},
                                {240.0, 0.0, 0.0, 0.0, 0.0},
                                {180.0, 0.0, 0.0, 0.0, 0.0}
                            },
                            xValue: (double)soilTemp,
                            yValue: (double)dSal
                        );
                }

                // The heavy loam classes and clay share this grid. The grid matches the heavy loam
                // and clay table of the Pile group in shape, with lower values.
                if (loamByT17 != null && loamByT17.Type == LoamByT17.Properties.HeavySandy || loamByT17 != null && loamByT17.Type == LoamByT17.Properties.HeavySilty ||
                    classificationObj.IsType(Types.Types.Clay))
                {
                    return
                        BilinearInterpolationWithBoundaryValues(
                            xArray: xArray,
                            yArray: new[] { 0.2, 0.3, 0.5, 0.8, 1.0, 1.2, 1.5 },
                            zArray: new[,]
                            {
                                {1290.0, 930.0, 750.0, 570.0, 340.0},
                                {1130.0, 750.0, 580.0, 400.0, 220.0},
                                {860.0, 520.0, 340.0, 140.0, 0.0},
                                {530.0, 340.0, 200.0, 90.0, 0.0},
                                {400.0, 310.0, 160.0, 70.0, 0.0},
                                {370.0, 250.0, 110.0, 0.0, 0.0},
                                {340.0, 200.0, 80.0, 0.0, 0.0}
                            },
                            xValue: (double)soilTemp,
                            yValue: (double)dSal
                        );
                }
            }

            // Callers pass ir as a fraction here. The bands run up to 0.5, and unlike CalcR0 there
            // is no division by 100. This group is reached only when the ii and salinity groups
            // returned nothing.
            if (ir != null && pillDepth != null && soilTemp != null && foundationType == FoundationType.Pile)
            {
                double[] temps = { -10.0, -8.0, -6.0, -4.0, -3.5, -3.0, -2.5, -2.0, -1.5, -1.0, -0.5, -0.3 };

                // Sand is matched by type alone, so every sand grade uses the same ice-content
                // tables.
                if (classificationObj.IsType(Types.Types.Sand))
                {
                    // The depth bands are the same three as before. Within each band, ir picks one
                    // of three tables.
                    if (pillDepth < 10)
                    {
                        // The ice bands are open on the left and closed on the right. For depths
                        // under 10 the lowest band starts just above 0.03. An ir at or below that,
                        // or above 0.5, returns nothing from this group.
                        if (0.03 < ir && ir <= 0.1)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1950.0, 1750.0, 1550.0, 1250.0, 1050.0, 950.0, 750.0, 600.0, 400.0, 300.0, 230.0, 180.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.1 < ir && ir <= 0.3)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1350.0, 1200.0, 1050.0, 910.0, 750.0, 750.0, 650.0, 550.0, 480.0, 350.0, 240.0, 170.0, 130.0 }
                                ).Calculate((double)soilTemp);
                        }

                        // The iciest band gives the lowest values. For example, at -10 this table
                        // gives 1000 against 1950 in the lowest band.
                        if (0.3 < ir && ir <= 0.5)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1000.0, 890.0, 790.0, 690.0, 590.0, 500.0, 440.0, 350.0, 260.0, 170.0, 130.0, 100.0 }
                                ).Calculate((double)soilTemp);
                        }
                    }

                    if (10 <= pillDepth && pillDepth < 15)
                    {
                        // From 10 m down, the lowest sand band starts just above 0.05 rather than
                        // 0.03. So ir = 0.04 at those depths matches no sand table.
                        if (0.05 < ir && ir <= 0.1)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 2000.0, 1800.0, 1600.0, 1300.0, 1100.0, 1000.0, 800.0, 650.0, 450.0, 350.0, 280.0, 230.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.1 < ir && ir <= 0.3)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1400.0, 1250.0, 1100.0, 960.0, 800.0, 700.0, 600.0, 530.0, 400.0, 290.0, 220.0, 180.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.3 < ir && ir <= 0.5)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1050.0, 940.0, 840.0, 740.0, 640.0, 550.0, 490.0, 400.0, 310.0, 220.0, 180.0, 150.0 }
                                ).Calculate((double)soilTemp);
                        }
                    }

                    if (15 <= pillDepth)
                    {
                        if (0.05 < ir && ir <= 0.1)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 2100.0, 1900.0, 1700.0, 1400.0, 1200.0, 1100.0, 940.0, 790.0, 590.0, 490.0, 420.0, 360.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.1 < ir && ir <= 0.3)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1530.0, 1400.0, 1230.0, 990.0, 930.0, 830.0, 730.0, 660.0, 530.0, 420.0, 350.0, 310.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.3 < ir && ir <= 0.5)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1160.0, 1050.0, 950.0, 850.0, 750.0, 660.0, 600.0, 530.0, 420.0, 330.0, 290.0, 260.0 }
                                ).Calculate((double)soilTemp);
                        }
                    }
                }

                // Sandy loam, loam and clay share the ice-content tables for Pile foundations.
                if (classificationObj.IsType(Types.Types.SandyLoam) || classificationObj.IsType(Types.Types.Loam) || classificationObj.IsType(Types.Types.Clay))
                {
                    // This band tests pillDepth <= 10 and the next tests 10 <= pillDepth. A depth
                    // of exactly 10 therefore takes the shallower tables, because this test comes
                    // first.
                    if (pillDepth <= 10)
                    {
                        // In the shallow band, the lowest ice band starts just above 0.05. The
                        // deeper bands below start just above 0.03.
                        if (0.05 < ir && ir <= 0.1)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1550.0, 1350.0, 1150.0, 1050.0, 900.0, 750.0, 640.0, 530.0, 370.0, 250.0, 170.0, 130.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.1 < ir && ir <= 0.3)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1100.0, 990.0, 870.0, 750.0, 670.0, 590.0, 470.0, 400.0, 300.0, 200.0, 140.0, 110.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.3 < ir && ir <= 0.5)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 910.0, 810.0, 720.0, 600.0, 550.0, 480.0, 400.0, 330.0, 230.0, 150.0, 110.0, 90.0 }
                                ).Calculate((double)soilTemp);
                        }
                    }

                    if (10 <= pillDepth && pillDepth < 15)
                    {
                        // For example, ir = 0.08 at a depth of 12 and a soilTemp of -10 gives
                        // 1600.
                        if (0.03 < ir && ir <= 0.1)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1600.0, 1400.0, 1200.0, 1100.0, 950.0, 800.0, 690.0, 580.0, 420.0, 300.0, 220.0, 180.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.1 < ir && ir <= 0.3)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1150.0, 1140.0, 920.0, 800.0, 720.0, 640.0, 520.0, 450.0, 350.0, 250.0, 190.0, 160.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.3 < ir && ir <= 0.5)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 940.0, 840.0, 750.0, 650.0, 580.0, 510.0, 430.0, 360.0, 260.0, 180.0, 140.0, 120.0 }
                                ).Calculate((double)soilTemp);
                        }
                    }

                    if (15 <= pillDepth)
                    {
                        if (0.03 < ir && ir <= 0.1)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1730.0, 1530.0, 1330.0, 1230.0, 1080.0, 930.0, 820.0, 710.0, 550.0, 430.0, 350.0, 300.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.1 < ir && ir <= 0.3)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1270.0, 1160.0, 1040.0, 920.0, 840.0, 760.0, 640.0, 570.0, 470.0, 370.0, 310.0, 280.0 }
                                ).Calculate((double)soilTemp);
                        }

                        if (0.3 < ir && ir <= 0.5)
                        {
                            return
                                new LinearInterpolation(
                                    temps,
                                    new[] { 1060.0, 960.0, 870.0, 750.0, 700.0, 630.0, 550.0, 480.0, 380.0, 300.0, 260.0, 240.0 }
                                ).Calculate((double)soilTemp);
                        }
                    }
                }
            }

            // The ice-content tables for Pillar foundations have no depth bands, and ir is again
            // taken as a fraction.
            if (ir != null && soilTemp != null && foundationType == FoundationType.Pillar)
            {
                double[] temps = { -10.0, -8.0, -6.0, -4.0, -3.5, -3.0, -2.5, -2.0, -1.5, -1.0, -0.5, -0.3 };

                // The sand bands start just above 0.03, like the shallow Pile sand band. The
                // values are a little lower; for example, 1900 at -10 against 1950.
                if (classificationObj.IsType(Types.Types.Sand))
                {
                    if (0.03 < ir && ir <= 0.1)
                        return
                            new LinearInterpolation(
                                temps,
                                new[] { 1900.0, 1700.0, 1500.0, 1200.0, 1000.0, 900.0, 700.0, 550.0, 350.0, 250.0, 180.0, 130.0 }
                            ).Calculate((double)soilTemp);

                    if (0.1 < ir && ir <= 0.3)
                        return
                            new LinearInterpolation(
                                temps,
                                new[] { 1300.0, 1150.0, 1000.0, 860.0, 700.0, 600.0, 500.0, 430.0, 300.0, 190.0, 120.0, 80.0 }
                            ).Calculate((double)soilTemp);

                    if (0.3 < ir && ir <= 0.5)
                        return
                            new LinearInterpolation(
                                temps,
                                new[] { 970.0, 850.0, 750.0, 650.0, 550.0, 460.0, 400.0, 310.0, 220.0, 130.0, 90.0, 60.0 }
                            ).Calculate((double)soilTemp);
                }
                else if (classificationObj.IsType(Types.Types.SandyLoam) || classificationObj.IsType(Types.Types.Loam) || classificationObj.IsType(Types.Types.Clay))
                {
                    // The fine-grained soils need ir above 0.05. An ir between 0.03 and 0.05
                    // matches no table, and the method returns null.
                    if (0.05 < ir && ir <= 0.1)
                        return
                            new LinearInterpolation(
                                temps,
                                new[] { 1500.0, 1300.0, 1100.0, 1000.0, 850.0, 700.0, 590.0, 480.0, 320.0, 200.0, 120.0, 80.0 }
                            ).Calculate((double)soilTemp);

                    if (0.1 < ir && ir <= 0.3)
                        return
                            new LinearInterpolation(
                                temps,
                                new[] { 1050.0, 940.0, 820.0, 700.0, 620.0, 540.0, 420.0, 350.0, 250.0, 150.0, 90.0, 60.0 }
                            ).Calculate((double)soilTemp);

                    if (0.3 < ir && ir <= 0.5)
                        return
                            new LinearInterpolation(
                                temps,
                                new[] { 860.0, 760.0, 670.0, 570.0, 500.0, 430.0, 350.0, 280.0, 180.0, 100.0, 60.0, 40.0 }
                            ).Calculate((double)soilTemp);
                }
                else if (classificationObj.IsType(Types.Types.Peat))
                {
                    return
                        new LinearInterpolation(
                            temps,
                            new[] { 670.0, 590.0, 520.0, 450.0, 390.0, 320.0, 270.0, 220.0, 120.0, 60.0, 40.0, 20.0 }
                        ).Calculate((double)soilTemp);
                }
            }

            // The method returns null when no group produced a value. This covers a FoundationType
            // other than Pile or Pillar, and soils or inputs that no table covers.
            return null;
        }

        /// <summary>
        /// F.12.2冻土和气相的特点
        /// 当冻土随埋深的增加在TBP：F.12.3块石土和碎石土;
        /// TBP：F.12.4砾砂、粗砂、中砂（与砾石在砂土或黏性土中插值);
        /// TBP：F.12.5细砂。粉细砂(与砾石在砂上或黏性土中插值);
        /// TBP：F.12.6粉砂;
        /// TBP：F.12.7砾石土和粉土;
        /// тв：F.12.8黏土
        /// C。冻胀系数；当冻士随埋深的增加有规律地降低冻胀率时，基础侧面切向冻胀力设计值与土的名称、类别和冻胀率有关
        /// c:融陷系数，参照本部分 F.9
        /// c：深度系数，参照本部分 F.2
        /// c ：构件侧面特征系数
        /// </summary>
        /// <param name="classificationObj"></param>
        /// <param name="e"></param>
        /// <param name="ip"></param>
        /// <param name="il"></param>
        /// <returns></returns>
        public double? ConditionalR0(
            SoilClassificationObj classificationObj, double? e, double? ip, double? il)
        {
            // The plasticity index ip gates the fine-grained tables: sandy loam needs ip <= 0.07,
            // loam needs 0.07 < ip <= 0.17, and clay needs ip > 0.17. When ip is null, each test
            // fails and the method returns null for these soils.
            if (classificationObj.IsType(Types.Types.SandyLoam))
            {
                // Between two bool operands, & gives the same result as &&. Here both sides are
                // plain null checks, so the casts below run only when il and e are both present.
                if (ip <= 0.07 && il != null & e != null)
                {
                    // The il columns run from 0 to 0.6 in steps of 0.1, and the e rows are 0.5 and
                    // 0.7. Each 0.1 step in il lowers the value by 49. Both rows are zero at il =
                    // 0.6, and an il above 0.6 is clamped to that column, so such inputs return
                    // null.
                    return BilinearInterpolationWithBoundaryValues(
                        xArray: new[] { 0.0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 },
                        yArray: new[] { 0.5, 0.7 },
                        zArray: new[,]
                            {
                            { 343.0, 294.0, 245.0, 196.0, 147.0, 98.0, 0.0 }, 
                            { 294.0, 245.0, 196.0, 147.0, 98.0, 0.0, 0.0 }
                            },
                        xValue: (double)il,
                        yValue: (double)e
                    );
                }
            }
            else if (classificationObj.IsType(Types.Types.Loam))
            {

                // The loam band excludes 0.07 and includes 0.17. A loam with ip outside that band
                // returns null even when e and il are known.
                if (ip > 0.07 && ip <= 0.17 && il != null && e != null)
                {
                    // The loam grid adds a row at e = 1.0. At e = 0.5 it keeps a value of 98 even
                    // at il = 0.6, so the driest loam never reaches zero on that row.
                    return BilinearInterpolationWithBoundaryValues(
                        xArray: new[] { 0.0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 },
                        yArray: new[] { 0.5, 0.7, 1.0 },
                        zArray: new[,]
                            {
                            { 392.0, 343.0, 294.0, 245.0, 196.0, 147.0, 98.0 }, 
                            { 343.0, 294.0, 245.0, 196.0, 147.0, 98.0, 0.0 },
                            { 294.0, 245.0, 196.0, 147.0, 98.0, 0.0, 0.0 }
                            },
                        xValue: (double)il,
                        yValue: (double)e
                    );
                }
            }
            else if (classificationObj.IsType(Types.Types.Clay))
            {

                // Clay needs ip strictly above 0.17. At exactly 0.17 no table applies, and the
                // method returns null.
                if (ip > 0.17 && il != null & e != null)
                {
                    // The clay grid has four e rows, from 0.5 to 1.1. Its driest corner gives 588,
                    // the highest value among the three fine-grained soils.
                    return BilinearInterpolationWithBoundaryValues(
                        xArray: new[] { 0.0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 },
                        yArray: new[] { 0.5, 0.6, 0.8, 1.1 },
                        zArray: new[,]
                            {
                            { 588.0, 441.0, 343.0, 294.0, 245.0, 196.0, 147.0 }, 
                            { 490.0, 343.0, 294.0, 245.0, 196.0, 147.0, 98.0 },
                            { 392.0, 294.0, 245.0, 196.0, 147.0, 98.0, 0.0 },
                            { 294.0, 245.0, 196.0, 147.0, 98.0, 0.0, 0.0 }
                            },
                        xValue: (double)il,
                        yValue: (double)e
                    );
                }
            }
            else if (classificationObj.IsType(Types.Types.Sand))
            {
                // For sand, this method reads the grade and the saturation class but never e, il
                // or ip. Each sub-case returns a constant.
                var sandByGrade = classificationObj.GetProperty<SandByGrade>();
                var soilBySr = classificationObj.GetProperty<SoilBySr>();

                // Gravelly and large sand return 343 whatever their saturation class, even when
                // SoilBySr is null.
                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Gravelly || sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Large)
                {
                    return 343;
                }

                // Medium sand has two values: 294 at low saturation, and 245 for average or full
                // saturation. When SoilBySr is null, it falls through to null.
                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.MediumSize)
                {
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.SmallDegreeWaterSaturation)
                    {
                        return 294;
                    }
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.AverageDegreeWaterSaturation || soilBySr != null && soilBySr.Type == SoilBySr.Properties.WaterSaturated)
                    {
                        return 245;
                    }
                }

                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Fine)
                {
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.SmallDegreeWaterSaturation)
                    {
                        return 196;
                    }
                    // && binds tighter than ||, so each saturation class is checked together with
                    // its own null guard.
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.AverageDegreeWaterSaturation || soilBySr != null && soilBySr.Type == SoilBySr.Properties.WaterSaturated)
                    {
                        return 147;
                    }
                }

                // Silty sand is the only grade that separates all three saturation classes: 196,
                // 147 and 98.
                if (sandByGrade != null && sandByGrade.Type == SandByGrade.Properties.Silty)
                {
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.SmallDegreeWaterSaturation)
                    {
                        return 196;
                    }
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.AverageDegreeWaterSaturation)
                    {
                        return 147;
                    }
                    if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.WaterSaturated)
                    {
                        return 98;
                    }
                }
            }
            else
            {
                // This branch is reached only when the classification is not sandy loam, loam,
                // clay or sand, because those are tested first in the chain.
                if (classificationObj.IsType(Types.Types.Pebble) || classificationObj.IsType(Types.Types.Detrital))
                {
                    return 980;
                }

                // Gravel and grussy soils get half the pebble value, 490 against 980.
                if (classificationObj.IsType(Types.Types.Gravel) || classificationObj.IsType(Types.Types.Grussy))
                {
                    return 490;
                }
            }


            // The method returns null for soils outside these cases, for a failed ip gate, or for
            // missing e, il, grade or saturation data.
            return null;
        }

        /// <summary>
        /// Reads a value from a grid whose zArray rows follow yArray and whose columns follow
        /// xArray, so zArray must have yArray.Length rows of xArray.Length entries. The first and
        /// last entries of each axis are used as its bounds, so both axes must be in ascending
        /// order. A point outside the grid is clamped to its edges, and a result equal to zero is
        /// reported as null; the tables use zero to mark combinations that have no design value.
        /// </summary>
        private double? BilinearInterpolationWithBoundaryValues(
            double[] xArray, double[] yArray, double[,] zArray, double xValue, double yValue)
        {
            // x and y start as the inputs. Each is replaced only if it lies beyond its axis.
            var x = xValue;
            var y = yValue;
            // The interpolator is built once and used by whichever path runs below.
            var bilinear = new BilinearInterpolation(xArray, yArray, zArray);

            // A point inside the grid, edges included, is evaluated as given, and the clamping
            // steps are skipped.
            if (MathUtils.RangeLeftClosedRightClosed(yValue, yArray[0], yArray[yArray.Length - 1]) &&
                MathUtils.RangeLeftClosedRightClosed(xValue, xArray[0], xArray[xArray.Length - 1]))
            {
                var value = bilinear.GetValue(xValue, yValue);
                // A zero from the grid becomes null. Callers that return this result directly
                // therefore return null for such points instead of 0.
                if (!MathUtils.Equals(value, 0))
                {
                    return value;
                }

                return null;
            }

            // Each axis is clamped on its own. For example, with temperature columns from -4 to
            // -1, a soilTemp of -7 with dSal = 0.25 is read at x = -4, while y stays at 0.25.
            if (yValue < yArray[0])
            {
                y = yArray[0];
            }

            if (yValue > yArray[yArray.Length - 1])
            {
                y = yArray[yArray.Length - 1];
            }

            // The x axis is clamped after y. The order does not matter, because the two axes are
            // independent.
            if (xValue > xArray[xArray.Length - 1])
            {
                x = xArray[xArray.Length - 1];
            }

            if (xValue < xArray[0])
            {
                x = xArray[0];
            }


            // Clamped points are evaluated on the grid boundary, so the grid edge value is used
            // outside the grid rather than an extrapolated one.
            var result = bilinear.GetValue(x, y);

            // Here too, a zero on the boundary maps to null. So clamping into a zero region, such
            // as a very warm, salty point, still yields null.
            if (!MathUtils.Equals(result, 0))
            {
                return result;
            }

            return null;
        }
    }
}
