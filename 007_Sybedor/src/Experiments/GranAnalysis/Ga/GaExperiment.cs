/*
 * Computes and stores a soil grain-size analysis: the mass percentage of each of eighteen
 * particle-size bands, from more than 200 mm down to less than 0.001 mm. Sieve weights become
 * percentages of a probe weight, or of a composite probe corrected for humidity. The finest bands
 * come from areometer readings, laser micro-analyzer shares or a wet-sieving remainder, chosen by
 * DiameterLess005Method and UseWetSievingForFraction005To01. Every input and result lives in the
 * nested GaExpData object, which is XML-serialized, while grouped sums, Cu and its d10/d60
 * diameters are recomputed on each read. The Calc methods read results written by earlier ones, so
 * coarse bands must be calculated before the fine bands and remainders that subtract them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Utils;
using Sybedor.LabDevices.Areometer;
using JetBrains.Annotations;

namespace Sybedor.Experiments.GranAnalysis.Ga
{
    /// <summary>
    /// Exposes GaExpData through pass-through properties and keeps no fields of its own, so all
    /// state lives in Data and survives serialization. Result bands are ExpResultWithFlag objects
    /// that report to this experiment as their flag holder.
    /// </summary>
    public sealed class GaExperiment : BaseExperiment<GaExperiment.GaExpData>
    {
        public GaExperiment()
        {
            // Writes through to Data, so a newly created experiment starts with round large
            // particles rather than a null type.
            LargeSoilParticlesType = LargeSoilParticlesTypes.Round;
        }

        /// <summary>
        /// Fixed display name of the experiment type, the same for every instance.
        /// </summary>
        public override string TypeName { get { return "Грананализ грунта"; } }

        #region Размер и форма крупных частиц грунта

        public LargeSoilParticlesTypes? LargeSoilParticlesType
        {
            get { return Data.LargeSoilParticlesType; }
            set { Data.LargeSoilParticlesType = value; }
        }

        /// <summary>
        /// A null particle type compares unequal to NotRound, so it yields false.
        /// </summary>
        public bool IsNotRoundParticles { get { return (LargeSoilParticlesType == LargeSoilParticlesTypes.NotRound); } }

        public bool IsSharpAngleParticles
        {
            get { return Data.IsSharpAngleParticles; }
            set { Data.IsSharpAngleParticles = value; }
        }

        /// <summary>
        /// The stored sharp-angle flag only counts when the particles are also NotRound; with Round
        /// or null this is false whatever IsSharpAngleParticles holds.
        /// </summary>
        public bool IsSharpAngleNotRoundParticles { get { return IsNotRoundParticles && IsSharpAngleParticles; } }

        public double? ShellQuantity
        {
            // Returns null when no shell container has been stored yet, instead of creating one on
            // read.
            get { return Data.SoilShellPercentage == null ? null : Data.SoilShellPercentage.Quantity; }
            // Creates the container on first write, even when the assigned value is null, so after
            // any set Data.SoilShellPercentage is non-null and is written out with the data.
            set { (Data.SoilShellPercentage ?? (Data.SoilShellPercentage = new SoilShellPercentage())).Quantity = value; }
        }
        #endregion Размер и форма крупных частиц грунта

        #region Крупные фракции
        
        /// <summary>
        /// Read by CalcDiametersLess01ByAreometer and CalcDiametersLess005ByLaserMicroAnalyzer:
        /// when set, the 0.05–0.1 mm band comes from its sieve weight, and if no fine-fraction
        /// measurements exist the whole rest below 0.05 mm is put into the 0.01–0.05 mm band.
        /// </summary>
        public bool UseWetSievingForFraction005To01
        {
            get { return Data.UseWetSievingForFraction005To01; }
            set { Data.UseWetSievingForFraction005To01 = value; }
        }
        #region Результаты

        /// <summary>
        /// Диаметр частиц больше 200 мм. Означает, что вес частиц диаметром больше 200 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterMore200
        {
            // Creates the result on first read with this experiment as flag holder and stores it
            // in Data, so later reads return the same instance and it is serialized; the seventeen
            // other band properties below follow the same pattern. A plain read therefore changes
            // Data.
            get { return Data.DiameterMore200 ?? (Data.DiameterMore200 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 100 до 200 мм. Означает, что вес частиц диаметром больше 100 мм и меньше или равных 200 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom100To200
        {
            get { return Data.DiameterFrom100To200 ?? (Data.DiameterFrom100To200 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 60 до 100 мм. Означает, что вес частиц диаметром больше 60 мм и меньше или равных 100 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom60To100
        {
            get { return Data.DiameterFrom60To100 ?? (Data.DiameterFrom60To100 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 40 до 60 мм. Означает, что вес частиц диаметром больше 40 мм и меньше или равных 60 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom40To60
        {
            get { return Data.DiameterFrom40To60 ?? (Data.DiameterFrom40To60 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 20 до 40 мм. Означает, что вес частиц диаметром больше 20 мм и меньше или равных 40 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom20To40
        {
            get { return Data.DiameterFrom20To40 ?? (Data.DiameterFrom20To40 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 10 до 20 мм. Означает, что вес частиц диаметром больше 10 мм и меньше или равных 20 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom10To20
        {
            get { return Data.DiameterFrom10To20 ?? (Data.DiameterFrom10To20 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 5 до 10 мм. Означает, что вес частиц диаметром больше 5 мм и меньше или равных 10 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom5To10
        {
            get { return Data.DiameterFrom5To10 ?? (Data.DiameterFrom5To10 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 2 до 5 мм. Означает, что вес частиц диаметром больше 2 мм и меньше или равных 5 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom2To5
        {
            get { return Data.DiameterFrom2To5 ?? (Data.DiameterFrom2To5 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 1 до 2 мм. Означает, что вес частиц диаметром больше 1 мм и меньше или равных 2 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom1To2
        {
            get { return Data.DiameterFrom1To2 ?? (Data.DiameterFrom1To2 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 0,5 до 1 мм. Означает, что вес частиц диаметром больше 0,5 мм и меньше или равных 1 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom05To1
        {
            get { return Data.DiameterFrom05To1 ?? (Data.DiameterFrom05To1 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 0,25 до 0,5 мм. Означает, что вес частиц диаметром больше 0,25 мм и меньше или равных 0,5 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom025To05
        {
            get { return Data.DiameterFrom025To05 ?? (Data.DiameterFrom025To05 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 0,1 до 0,25 мм. Означает, что вес частиц диаметром больше 0,1 мм и меньше или равных 0,25 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom01To025
        {
            get { return Data.DiameterFrom01To025 ?? (Data.DiameterFrom01To025 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 0,05 до 0,1 мм. Означает, что вес частиц диаметром больше 0,05 мм и меньше или равных 0,1 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom005To01
        {
            get { return Data.DiameterFrom005To01 ?? (Data.DiameterFrom005To01 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 0,01 до 0,05 мм. Означает, что вес частиц диаметром больше 0,01 мм и меньше или равных 0,05 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom001To005
        {
            get { return Data.DiameterFrom001To005 ?? (Data.DiameterFrom001To005 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 0,005 до 0,01 мм. Означает, что вес частиц диаметром больше 0,005 мм и меньше или равных 0,01 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom0005To001
        {
            get { return Data.DiameterFrom0005To001 ?? (Data.DiameterFrom0005To001 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 0,002 до 0,005 мм. Означает, что вес частиц диаметром больше 0,002 мм и меньше или равных 0,005 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom0002To0005
        {
            get { return Data.DiameterFrom0002To0005 ?? (Data.DiameterFrom0002To0005 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц от 0,001 до 0,002 мм. Означает, что вес частиц диаметром больше 0,001 мм и меньше или равных 0,002 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterFrom0001To0002
        {
            get { return Data.DiameterFrom0001To0002 ?? (Data.DiameterFrom0001To0002 = ExpResultWithFlag<double?>.Create(this)); }
        }

        /// <summary>
        /// Диаметр частиц менее 0,001 мм. Означает, что вес частиц диаметром меньше или равных 0,001 мм, делённый на вес всех фракций умножить на 100.
        /// </summary>
        public ExpResultWithFlag<double?> DiameterLess0001
        {
            get { return Data.DiameterLess0001 ?? (Data.DiameterLess0001 = ExpResultWithFlag<double?>.Create(this)); }
        }
        #endregion Результаты

        #region Производные результаты

        /// <summary>
        /// Все фракции
        /// </summary>
        public double? Sum
        {
            get
            {
                // Adder skips null result objects and null values, so missing bands count as zero
                // rather than making the total null.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterMore200);
                sum.Add(Data.DiameterFrom100To200);
                sum.Add(Data.DiameterFrom60To100);
                sum.Add(Data.DiameterFrom40To60);
                sum.Add(Data.DiameterFrom20To40);
                sum.Add(Data.DiameterFrom10To20);
                sum.Add(Data.DiameterFrom5To10);
                sum.Add(Data.DiameterFrom2To5);
                sum.Add(Data.DiameterFrom1To2);
                sum.Add(Data.DiameterFrom05To1);
                sum.Add(Data.DiameterFrom025To05);
                sum.Add(Data.DiameterFrom01To025);
                sum.Add(Data.DiameterFrom005To01);
                sum.Add(Data.DiameterFrom001To005);
                sum.Add(Data.DiameterFrom0005To001);
                sum.Add(Data.DiameterFrom0002To0005);
                sum.Add(Data.DiameterFrom0001To0002);
                sum.Add(Data.DiameterLess0001);
                // Returns null when the total is zero within 1e-7, meaning no band has a value,
                // otherwise rounds to one decimal: bands summing to 99.97 give 100.0, which lets
                // Cu_Diameters test for exactly 100.
                return MathUtils.IsNotZero(sum.Sum, 1e-7) ? Math.Round(sum.Sum, 1) : (double?)null;
            }
        }

        /// <summary>
        /// Диаметр частиц от 60 до 200 мм
        /// </summary>
        public double? DiameterFrom60To200
        {
            // Like the other Adder-based sums below, this never returns null even though it is
            // typed double?: with both bands missing it returns 0.
            get
            {
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom60To100);
                sum.Add(Data.DiameterFrom100To200);
                return sum.Sum;
            }
        }
        
        /// <summary>
        /// Диаметр частиц от 0,05 до 2 мм это сумма диаметров от 0,05 до 0,1 и от 0,1 до 0,25 и от 
        /// 0,25 до 0,5 и от 0,5 до 1 и от 1 до 2 мм.
        /// </summary>
        public double? DiameterFrom005To2
        {
            get
            {
                // Adds the five bands that together span 0.05–2 mm; a missing band counts as zero.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom005To01);
                sum.Add(Data.DiameterFrom01To025);
                sum.Add(Data.DiameterFrom025To05);
                sum.Add(Data.DiameterFrom05To1);
                sum.Add(Data.DiameterFrom1To2);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр частиц от 0,001 до 0,005 мм это сумма диаметров от 0,002 до 0,005 и от 0,001 до 0,002 мм.
        /// </summary>
        public double? DiameterFrom0001To0005
        {
            get
            {
                // Reads Data directly, so unlike the LINQ-based sums below it never creates result
                // objects.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom0001To0002);
                sum.Add(Data.DiameterFrom0002To0005);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр частиц от 0,5 до 2 мм это сумма диаметров от 0,5 до 1 и от 1 до 2 мм.
        /// </summary>
        public double? DiameterFrom05To2
        {
            get
            {
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom05To1);
                sum.Add(Data.DiameterFrom1To2);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр частиц от 2 до 10 мм это сумма диаметров от 2 до 5 и от 5 до 10 мм.
        /// </summary>
        public double? DiameterFrom2To10
        {
            get
            {
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom2To5);
                sum.Add(Data.DiameterFrom5To10);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр частиц от 10 до 200 мм это сумма диаметров больше 100 до 200 и больше 60 до 100 и больше 40 до 60 и больше 20 до 40 и больше 10 до 20 мм.
        /// </summary>
        public double? DiameterFrom10To200
        {
            get
            {
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom10To20);
                sum.Add(Data.DiameterFrom20To40);
                sum.Add(Data.DiameterFrom40To60);
                sum.Add(Data.DiameterFrom60To100);
                sum.Add(Data.DiameterFrom100To200);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр частиц менее 0.005 мм это сумма диаметров частиц менее 0.001 мм и от 0.001 до 0.002 мм и от 0.002 до 0.005.
        /// </summary>
        public double? DiameterLess0005
        {
            get
            {
                // Goes through the public result properties, so reading it creates any missing
                // result objects in Data; Enumerable.Sum over double? skips nulls and returns 0,
                // not null, when all three are null.
                return new[] { DiameterLess0001.Value, DiameterFrom0001To0002.Value, DiameterFrom0002To0005.Value }.Sum();
            }
        }

        /// <summary>
        /// Диаметр частиц менее 0.002 мм это сумма диаметров частиц менее 0.001 мм и от 0.001 до 0.002 мм.
        /// </summary>
        public double? DiameterLess0002
        {
            get
            {
                // Same LINQ pattern over the two finest bands: 3.1 and 4.2 give 7.3, and a null
                // band is ignored.
                return new[] { DiameterLess0001.Value, DiameterFrom0001To0002.Value }.Sum();
            }
        }

        /// <summary>
        /// Диаметр частиц менее 0.05 мм это сумма диаметров частиц менее 0.001 мм и от 0.001 до 0.002 и от 0.002 до 0.005, 
        /// 0.005 до 0.01 и от 0.01 до 0.05 мм.
        /// </summary>
        public double? DiameterLess005
        {
            get
            {
                // Adds all five bands below 0.05 mm through the public properties, creating
                // missing result objects as a side effect.
                return new[] { DiameterFrom001To005.Value, DiameterFrom0005To001.Value, 
                    DiameterFrom0002To0005.Value, DiameterFrom0001To0002.Value, DiameterLess0001.Value }.Sum();
            }
        }

        /// <summary>
        /// Диаметр частиц от 0.002 до 0.01 мм это сумма диаметров частиц от 0.005 до 0.01 мм и от 0.002 до 0.005 мм.
        /// </summary>
        public double? DiameterFrom0002To001
        {
            get
            {
                // Covers 0.002–0.01 mm by adding the 0.005–0.01 and 0.002–0.005 mm bands.
                return new[] { DiameterFrom0005To001.Value, DiameterFrom0002To0005.Value }.Sum();
            }
        }

        /// <summary>
        /// Диаметр частиц менее 0.01 мм это сумма диаметров частиц менее 0.001 мм и от 0.001 до 0.002 мм и от 0.002 до 0.005 и от 0.005 до 0.01 мм.
        /// </summary>
        public double? DiameterLess001
        {
            get
            {
                // Four finest bands read from Data; CalcDiameterFrom005To01, DiameterLess01 and
                // DiameterLess2 reuse this value rather than repeating the additions.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterLess0001);
                sum.Add(Data.DiameterFrom0001To0002);
                sum.Add(Data.DiameterFrom0002To0005);
                sum.Add(Data.DiameterFrom0005To001);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр частиц менее 0,1 мм это сумма диаметров менее 0,001 и от 0,001 до 0,005 и от 0,005 до 0.01 и от 0,01 до 0,05 и от 0,05 до 0,1 мм.
        /// </summary>
        public double? DiameterLess01
        {
            get
            {
                // Builds on DiameterLess001 and adds the 0.01–0.05 and 0.05–0.1 mm bands, giving
                // everything up to 0.1 mm.
                Adder sum = default(Adder);
                sum.Add(DiameterLess001);
                sum.Add(Data.DiameterFrom001To005);
                sum.Add(Data.DiameterFrom005To01);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр частиц менее 2 мм это сумма диаметров менее 0,001 и от 0,001 до 0,005 и от 0,005 до 0.01 и от 0,01 до 0,05 и от 0,05 до 0,1 и от 0,1 до 0,25 и от 0,25 до 0,5 и от 0,5 до 1 и от 1 до 2 мм.
        /// </summary>       
        public double? DiameterLess2
        {
            get
            {
                // Adds the six bands from 0.01 to 2 mm directly and then DiameterLess001 for the
                // four finer bands, covering all ten bands up to 2 mm.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom001To005);
                sum.Add(Data.DiameterFrom005To01);
                sum.Add(Data.DiameterFrom01To025);
                sum.Add(Data.DiameterFrom025To05);
                sum.Add(Data.DiameterFrom05To1);
                sum.Add(Data.DiameterFrom1To2);
                sum.Add(DiameterLess001);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр больше 0,1 мм это сумма диаметров от 0,1 до 0,25 и от 0,25 до 0,5 и от 0,5 до 1 и от 1 до 2 и от 2 до 5 и от 5 до 10 и от 10 до 20 и от 20 до 40 и от 40 до 60 и от 60 до 100 и от 100 до 200 и больше 200 мм.
        /// </summary>        
        public double? DiameterMore01
        {
            get
            {
                // Each "more than" sum adds its own lowest band to the next coarser sum:
                // DiameterMore01 → DiameterMore025 → DiameterMore05 → DiameterMore2 →
                // DiameterMore10, so a change in a coarse band reaches every finer threshold.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom01To025);
                sum.Add(DiameterMore025);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр больше 0,25 мм это сумма диаметров от 0,25 до 0,5 и от 0,5 до 1 и от 1 до 2 и от 2 до 5 и от 5 до 10 и от 10 до 20 и от 20 до 40 и от 40 до 60 и от 60 до 100 и от 100 до 200 и больше 200 мм.
        /// </summary>
        public double? DiameterMore025
        {
            get
            {
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom025To05);
                sum.Add(DiameterMore05);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр больше 0,5 мм это сумма диаметров от 0,5 до 1 и от 1 до 2 и от 2 до 5 и от 5 до 10 и от 10 до 20 и от 20 до 40 и от 40 до 60 и от 60 до 100 и от 100 до 200 и больше 200 мм.
        /// </summary>
        public double? DiameterMore05
        {
            get
            {
                Adder sum = default(Adder);
                // Adds the 0.5–1 and 1–2 mm bands to DiameterMore2 directly rather than going
                // through the private DiameterMore1.
                sum.Add(Data.DiameterFrom05To1);
                sum.Add(Data.DiameterFrom1To2);
                sum.Add(DiameterMore2);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр больше 2 мм это сумма диаметров от 2 до 5 и от 5 до 10 и от 10 до 20 и от 20 до 40 и от 40 до 60 и от 60 до 100 и от 100 до 200 и больше 200 мм.
        /// </summary>
        public double? DiameterMore2
        {
            get
            {
                // Adds the 2–5 and 5–10 mm bands to DiameterMore10.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom2To5);
                sum.Add(Data.DiameterFrom5To10);
                sum.Add(DiameterMore10);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр больше 10 мм это сумма диаметров больше 200 и больше 100 до 200 и больше 60 до 100 и больше 40 до 60 и больше 20 до 40 и больше 10 до 20 мм.
        /// </summary>
        public double? DiameterMore10
        {
            get
            {
                // End of the chain: the six coarsest bands from 10 mm up, read straight from Data.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom10To20);
                sum.Add(Data.DiameterFrom20To40);
                sum.Add(Data.DiameterFrom40To60);
                sum.Add(Data.DiameterFrom60To100);
                sum.Add(Data.DiameterFrom100To200);
                sum.Add(Data.DiameterMore200);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр больше 60 мм это сумма диаметров больше 200 и больше 100 до 200 и больше 60 до 100 мм.
        /// </summary>
        public double? DiameterMore60
        {
            get
            {
                // The three bands above 60 mm, including the open-ended band above 200 mm.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom60To100);
                sum.Add(Data.DiameterFrom100To200);
                sum.Add(Data.DiameterMore200);
                return sum.Sum;
            }
        }
        
        /// <summary>
        /// Диаметр от 10 до 60 мм это сумма диаметров  больше 10 до 20 и больше 20 до 40 и больше 40 до 60 мм.
        /// </summary>
        public double? DiameterFrom10To60
        {
            get
            {
                // Reuses DiameterFrom20To60 and adds the 10–20 mm band.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom10To20);
                sum.Add(DiameterFrom20To60);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр от 20 до 60 мм это сумма диаметров больше 20 до 40 и больше 40 до 60 мм.
        /// </summary>
        public double? DiameterFrom20To60
        {            
            get
            {
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom20To40);
                sum.Add(Data.DiameterFrom40To60);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр от 0.005 до 0.05 мм это сумма диаметров больше 0.005 и меньше или равных 0.01 и больше 0.01 и меньше или равных 0.05.
        /// </summary>
        public double? DiameterFrom0005To005
        {
            get
            {
                // Adds the 0.005–0.01 and 0.01–0.05 mm bands.
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom0005To001);
                sum.Add(Data.DiameterFrom001To005);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр больше 1 мм это сумма диаметров от 1 до 2 и от 2 до 5 и от 5 до 10 и от 10 до 20 и от 20 до 40 и от 40 до 60 и от 60 до 100 и от 100 до 200 и больше 200 мм
        /// </summary>
        private double DiameterMore1
        {
            // Share of the sample above 1 mm: the 1–2 mm band plus DiameterMore2.
            // CalcPercentageByCompositeProbe and PercentageByAreometer scale their results by 100
            // minus this value, so the bands from 1 mm up must already be calculated; with those
            // bands totalling 20, fine-fraction results are scaled by 80.
            get
            {
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom1To2);
                sum.Add(DiameterMore2);
                return sum.Sum;
            }
        }

        /// <summary>
        /// Диаметр больше 0.05
        /// </summary>        
        private double? DiameterMore005
        {
            // Share above 0.05 mm: the 0.05–0.1 mm band plus DiameterMore01. The wet-sieving and
            // laser paths size everything finer from 100 minus this value, so DiameterFrom005To01
            // must be set before they run.
            get
            {
                Adder sum = default(Adder);
                sum.Add(Data.DiameterFrom005To01);
                sum.Add(DiameterMore01);
                return sum.Sum;
            }
        }
        
        #endregion Производные результаты
        #endregion Крупные фракции

        #region Результаты для расчёта мелкой фракции с помощью пыли

        #region Данные для расчёта

        /// <summary>
        /// Denominator of CalcPercentageByProbe; a fraction weight heavier than this yields a null
        /// percentage.
        /// </summary>
        public double? ProbeWeight
        {
            get { return Data.ProbeWeight; }
            set { Data.ProbeWeight = value; }
        }

        /// <summary>
        /// When set, the 0.1–1 mm and 0.05–0.1 mm band calculations switch from ProbeWeight to this
        /// weight corrected for humidity, and the areometer formula requires its corrected value to
        /// be positive.
        /// </summary>
        public double? CompositeProbeWeight
        {
            get { return Data.CompositeProbeWeight; }
            set { Data.CompositeProbeWeight = value; }
        }

        public CompositeProbeConditions CompositeProbeCondition
        {
            get { return Data.CompositeProbeCondition; }
            set { Data.CompositeProbeCondition = value; }
        }

        public double? DiameterMore200Weight
        {
            get { return Data.DiameterMore200Weight; }
            set { Data.DiameterMore200Weight = value; }
        }

        public double? DiameterFrom100To200Weight
        {
            get { return Data.DiameterFrom100To200Weight; }
            set { Data.DiameterFrom100To200Weight = value; }
        }

        
        public double? DiameterFrom60To100Weight
        {
            get
            {
                // A value stored under the DiameterFrom60To200Weight element is moved here on read
                // and that field is cleared, overwriting any value already in
                // DiameterFrom60To100Weight; the move happens once, since the old field is null
                // afterwards.
                double? diameterFrom60To200Weight = Data.DiameterFrom60To200Weight;
                if (diameterFrom60To200Weight != null)
                {
                    Data.DiameterFrom60To100Weight = Data.DiameterFrom60To200Weight;
                    Data.DiameterFrom60To200Weight = null;
                }
                return Data.DiameterFrom60To100Weight;
            }
            set { Data.DiameterFrom60To100Weight = value; }
        }

        public double? DiameterFrom40To60Weight
        {
            get { return Data.DiameterFrom40To60Weight; }
            set { Data.DiameterFrom40To60Weight = value; }
        }

        public double? DiameterFrom20To40Weight
        {
            get { return Data.DiameterFrom20To40Weight; }
            set { Data.DiameterFrom20To40Weight = value; }
        }

        public double? DiameterFrom10To20Weight
        {
            get { return Data.DiameterFrom10To20Weight; }
            set { Data.DiameterFrom10To20Weight = value; }
        }

        public double? DiameterFrom5To10Weight
        {
            get { return Data.DiameterFrom5To10Weight; }
            set { Data.DiameterFrom5To10Weight = value; }
        }

        public double? DiameterFrom2To5Weight
        {
            get { return Data.DiameterFrom2To5Weight; }
            set { Data.DiameterFrom2To5Weight = value; }
        }

        public double? DiameterFrom1To2Weight
        {
            get { return Data.DiameterFrom1To2Weight; }
            set { Data.DiameterFrom1To2Weight = value; }
        }

        public double? DiameterFrom05To1Weight
        {
            get { return Data.DiameterFrom05To1Weight; }
            set { Data.DiameterFrom05To1Weight = value; }
        }

        public double? DiameterFrom025To05Weight
        {
            get { return Data.DiameterFrom025To05Weight; }
            set { Data.DiameterFrom025To05Weight = value; }
        }

        public double? DiameterFrom01To025Weight
        {
            get { return Data.DiameterFrom01To025Weight; }
            set { Data.DiameterFrom01To025Weight = value; }
        }

        public double? DiameterFrom005To01Weight
        {
            get { return Data.DiameterFrom005To01Weight; }
            set { Data.DiameterFrom005To01Weight = value; }
        }
        #endregion Данные для расчёта

        #region Общие методы
        public double? GetAllFractionsWeight()
        {
            // Total of the thirteen sieve weights from above 200 mm down to 0.05 mm; missing
            // weights count as zero, so the result is 0 rather than null when nothing is entered.
            // Reading DiameterFrom60To100Weight here also performs its move from the 60–200 field.
            Adder weightSum = default(Adder);
            weightSum.Add(DiameterMore200Weight);
            weightSum.Add(DiameterFrom100To200Weight);
            weightSum.Add(DiameterFrom60To100Weight);
            weightSum.Add(DiameterFrom40To60Weight);
            weightSum.Add(DiameterFrom20To40Weight);
            weightSum.Add(DiameterFrom10To20Weight);
            weightSum.Add(DiameterFrom5To10Weight);
            weightSum.Add(DiameterFrom2To5Weight);
            weightSum.Add(DiameterFrom1To2Weight);
            weightSum.Add(DiameterFrom05To1Weight);
            weightSum.Add(DiameterFrom025To05Weight);
            weightSum.Add(DiameterFrom01To025Weight);
            weightSum.Add(DiameterFrom005To01Weight);
            return weightSum.Sum;
        }

        #region Крупные фракции

        public void CalcDiameterMore200()
        {
            // Each coarse band is weight × 100 / ProbeWeight: 25 g in a 500 g probe gives 5. A
            // failed calculation writes null, clearing any earlier value of the band.
            DiameterMore200.Value = CalcPercentageByProbe(DiameterMore200Weight);
        }

        public void CalcDiameterFrom100To200()
        {
            DiameterFrom100To200.Value = CalcPercentageByProbe(DiameterFrom100To200Weight);
        }

        public void CalcDiameterFrom60To100()
        {
            DiameterFrom60To100.Value = CalcPercentageByProbe(DiameterFrom60To100Weight);
        }

        public void CalcDiameterFrom40To60()
        {
            DiameterFrom40To60.Value = CalcPercentageByProbe(DiameterFrom40To60Weight); 
        }

        public void CalcDiameterFrom20To40()
        {
            DiameterFrom20To40.Value = CalcPercentageByProbe(DiameterFrom20To40Weight);
        }

        public void CalcDiameterFrom10To20()
        {
            DiameterFrom10To20.Value = CalcPercentageByProbe(DiameterFrom10To20Weight);
        }

        public void CalcDiameterFrom5To10()
        {
            DiameterFrom5To10.Value = CalcPercentageByProbe(DiameterFrom5To10Weight);
        }

        public void CalcDiameterFrom2To5()
        {
            DiameterFrom2To5.Value = CalcPercentageByProbe(DiameterFrom2To5Weight);
        }

        public void CalcDiameterFrom1To2()
        {
            // Run this and the coarser Calc methods before the 0.1–1 mm and areometer methods,
            // which read DiameterMore1 built from these results.
            DiameterFrom1To2.Value = CalcPercentageByProbe(DiameterFrom1To2Weight);
        }

        public void CalcDiameterFrom05To1(double? humidity)
        {
            // With a composite probe the band is a share of the material below 1 mm, otherwise a
            // plain share of ProbeWeight; humidity is used only in the composite branch.
            DiameterFrom05To1.Value = CompositeProbeWeight.HasValue
                ? CalcPercentageByCompositeProbe(DiameterFrom05To1Weight, humidity)
                : CalcPercentageByProbe(DiameterFrom05To1Weight);
        }

        public void CalcDiameterFrom025To05(double? humidity)
        {
            DiameterFrom025To05.Value = CompositeProbeWeight.HasValue
                ? CalcPercentageByCompositeProbe(DiameterFrom025To05Weight, humidity)
                : CalcPercentageByProbe(DiameterFrom025To05Weight);
        }

        public void CalcDiameterFrom01To025(double? humidity)
        {
            DiameterFrom01To025.Value = CompositeProbeWeight.HasValue
                ? CalcPercentageByCompositeProbe(DiameterFrom01To025Weight, humidity)
                : CalcPercentageByProbe(DiameterFrom01To025Weight);
        }

        public void CalcDiameterFrom005To01()
        {
            // Computes the 0.05–0.1 mm band as what is left of 100 after everything below 0.05 mm
            // and above 0.1 mm: with DiameterLess001 = 12, the 0.01–0.05 mm band at 20 and
            // DiameterMore01 = 50 the sum is 82 and the band becomes 18.
            Adder sum = default(Adder);
            sum.Add(DiameterLess001);
            sum.Add(Data.DiameterFrom001To005);
            sum.Add(DiameterMore01);
            // Null when the other bands sum to zero or to 100 or more within 1e-7, so every other
            // band must be calculated before this runs.
            DiameterFrom005To01.Value = (MathUtils.RangeLeftOpenedRightOpened(sum.Sum, 0, 100, 1e-7) ? (100 - sum.Sum) : (double?)null);
        }

        /// <summary>
        /// Только в случае использования мокрого просеивания для фракции 0,005-0,1мм,
        /// когда можно разделить фракцию 0,001-0,01мм на 0,001-0,005 и 0,005-0,01мм.
        /// </summary>
        private void CalcDiam001To005UsingWetSieving()
        {
            // Clears the four finest bands so that all material below 0.05 mm is reported in the
            // 0.01–0.05 mm band alone.
            DiameterLess0001.Value = null;
            DiameterFrom0001To0002.Value = null;
            DiameterFrom0002To0005.Value = null;
            DiameterFrom0005To001.Value = null;
            double? diameterMore005 = DiameterMore005;
            // That band is 100 − DiameterMore005, e.g. 85 above 0.05 mm leaves 15; null when
            // DiameterMore005 lies outside (0, 100). DiameterFrom005To01 must already be set,
            // since DiameterMore005 includes it.
            DiameterFrom001To005.Value = (diameterMore005 != null && MathUtils.RangeLeftOpenedRightOpened(diameterMore005.Value, 0, 100, 1e-7) ? (100 - diameterMore005.Value) : (double?)null);
        }

        public DiameterLess005Methods DiameterLess005Method
        {
            get { return Data.DiameterLess005Method; }
            set { Data.DiameterLess005Method = value; }
        }

        /// <summary>
        /// Entry point for everything finer than 0.1 mm; ps is used only by the areometer branch.
        /// Call it after all bands from 0.1 mm up, because each branch reads DiameterMore01 or
        /// DiameterMore1. A method value not listed in the switch leaves the fine bands unchanged.
        /// </summary>
        public void CalcDiametersLess01(double? ps, double? humidity)
        {
            switch (DiameterLess005Method)
            {
                case DiameterLess005Methods.Areometer:
                    CalcDiametersLess01ByAreometer(ps, humidity);
                    break;
                case DiameterLess005Methods.LaserMicroAnalyzer:
                    // The 0.05–0.1 mm band is weighed first because the laser scaling uses
                    // DiameterMore005, which includes it.
                    CalcDiam005To01ByWeight(humidity);
                    CalcDiametersLess005ByLaserMicroAnalyzer();
                    break;
                case DiameterLess005Methods.Pipet:
                    // No pipette values are calculated here: the five finest bands are cleared, so
                    // the remainder step leaves 100 − DiameterMore01 in the 0.05–0.1 mm band.
                    DiameterLess0001.Value = null;
                    DiameterFrom0001To0002.Value = null;
                    DiameterFrom0002To0005.Value = null;
                    DiameterFrom0005To001.Value = null;
                    DiameterFrom001To005.Value = null;
                    CalcDiameterFrom005To01();
                    break;
            }
        }

        public void CalcDiam005To01ByWeight(double? humidity)
        {
            // Same weight-based rule as the 0.1–1 mm bands, used when the 0.05–0.1 mm band is
            // wet-sieved or measured alongside the laser analyzer.
            DiameterFrom005To01.Value = CompositeProbeWeight.HasValue
                ? CalcPercentageByCompositeProbe(DiameterFrom005To01Weight, humidity)
                : CalcPercentageByProbe(DiameterFrom005To01Weight);
        }
        #endregion Крупные фракции

        #endregion Общие методы
        #endregion Результаты для расчёта мелкой фракции с помощью пыли
        #region Мелкие фракции
        #region Результаты для расчёта мелкой фракции с помощью пыли
        public AreometerTare.AreometerData Areometer
        {
            // Creates and stores the areometer data on first read, so callers never receive null;
            // assigning null is accepted and the next read creates a new object.
            get { return Data.Areometer ?? (Data.Areometer = new AreometerTare.AreometerData()); }
            set { Data.Areometer = value; }
        }

        /// <summary>
        /// Raw areometer readings, one per fine-band boundary; each is passed with its suspension
        /// temperature to Areometer.CorrectedIndication before use. When all four are null and wet
        /// sieving is on, CalcDiametersLess01ByAreometer skips the areometer entirely.
        /// </summary>
        public double? Diam001To005AreometerIndication
        {
            get { return Data.Diam001To005AreometerIndication; }
            set { Data.Diam001To005AreometerIndication = value; }
        }

        public double? Diam0005To001AreometerIndication
        {
            get { return Data.Diam0005To001AreometerIndication; }
            set { Data.Diam0005To001AreometerIndication = value; }
        }
        
        public double? Diam0002To0005AreometerIndication
        {
            get { return Data.Diam0002To0005AreometerIndication; }
            set { Data.Diam0002To0005AreometerIndication = value; }
        }
        
        public double? Diam0001To0002AreometerIndication
        {
            get { return Data.Diam0001To0002AreometerIndication; }
            set { Data.Diam0001To0002AreometerIndication = value; }
        }

        public double Diam001To005SuspensionTemperature
        {
            // Defaults to 20 and writes that default into Data on first read, so the value passed
            // to the correction is never null; the other three temperatures behave the same.
            get { return (Data.Diam001To005SuspensionTemperature ?? (Data.Diam001To005SuspensionTemperature = 20)).Value; }
            set { Data.Diam001To005SuspensionTemperature = value; }
        }

        public double Diam0005To001SuspensionTemperature
        {
            get { return (Data.Diam0005To001SuspensionTemperature ?? (Data.Diam0005To001SuspensionTemperature = 20)).Value; }
            set { Data.Diam0005To001SuspensionTemperature = value; }
        }
        
        public double Diam0002To0005SuspensionTemperature
        {
            get { return (Data.Diam0002To0005SuspensionTemperature ?? (Data.Diam0002To0005SuspensionTemperature = 20)).Value; }
            set { Data.Diam0002To0005SuspensionTemperature = value; }
        }

        public double Diam0001To0002SuspensionTemperature
        {
            get { return (Data.Diam0001To0002SuspensionTemperature ?? (Data.Diam0001To0002SuspensionTemperature = 20)).Value; }
            set { Data.Diam0001To0002SuspensionTemperature = value; }
        }
        
        /// <summary>
        /// Areometer readings are treated as cumulative: each gives the percentage finer than its
        /// boundary, and a band is that percentage minus the one from the next finer reading that
        /// exists.
        /// </summary>
        private void CalcDiam001To005ByAreometer(double? ps, double? humidity)
        {
            double? percentage = PercentageByAreometer(ps, humidity, Areometer.CorrectedIndication(Diam001To005AreometerIndication, Diam001To005SuspensionTemperature));

            if (percentage != null)
            {
                double? percentageByAreometer = PercentageByAreometer(ps, humidity, Areometer.CorrectedIndication(Diam0005To001AreometerIndication, Diam0005To001SuspensionTemperature));
                if (percentageByAreometer != null)
                {
                    // For example, readings converting to 40 and 30 give 10 for the 0.01–0.05 mm
                    // band.
                    percentage -= percentageByAreometer.Value;
                }
                else
                {
                    // If the 0.005–0.01 mm reading is missing, the 0.002–0.005 mm reading is
                    // subtracted instead, and failing that the already calculated 0.001–0.002 mm
                    // band; with none available the cumulative value is kept.
                    percentageByAreometer = PercentageByAreometer(ps, humidity, Areometer.CorrectedIndication(Diam0002To0005AreometerIndication, Diam0002To0005SuspensionTemperature));
                    if (percentageByAreometer != null)
                    {
                        percentage -= percentageByAreometer.Value;
                    }
                    else
                    {
                        if (DiameterFrom0001To0002.Value != null)
                        {
                            percentage -= DiameterFrom0001To0002.Value.Value;
                        }
                    }
                }
            }
            // A negative difference, from readings that do not decrease toward finer sizes, is
            // stored as null rather than as a negative share.
            DiameterFrom001To005.Value = (percentage != null && percentage.Value < 0 ? null : percentage);
        }

        /// <summary>
        /// Same subtraction one step finer: the 0.002–0.005 mm reading is subtracted, or the
        /// 0.001–0.002 mm band when that reading is missing.
        /// </summary>
        private void CalcDiam0005To001ByAreometer(double? ps, double? humidity)
        {
            double? percentage = PercentageByAreometer(ps, humidity, Areometer.CorrectedIndication(Diam0005To001AreometerIndication, Diam0005To001SuspensionTemperature));
            if (percentage != null)
            {
                double? percentageByAreometer = PercentageByAreometer(ps, humidity, Areometer.CorrectedIndication(Diam0002To0005AreometerIndication, Diam0002To0005SuspensionTemperature));
                if (percentageByAreometer != null)
                {
                    percentage -= percentageByAreometer.Value;
                }
                else
                {
                    if (DiameterFrom0001To0002.Value != null)
                    {
                        percentage -= DiameterFrom0001To0002.Value.Value;
                    }
                }
            }
            DiameterFrom0005To001.Value = (percentage != null && percentage.Value < 0 ? null : percentage);
        }

        private void CalcDiam0002To0005ByAreometer(double? ps, double? humidity)
        {
            double? percentage = PercentageByAreometer(ps, humidity, Areometer.CorrectedIndication(Diam0002To0005AreometerIndication, Diam0002To0005SuspensionTemperature));
            if (percentage != null)
            {
                // Subtracts the calculated 0.001–0.002 mm band, so CalcDiam0001To0002ByAreometer
                // must have run before this.
                if (DiameterFrom0001To0002.Value != null)
                {
                    percentage -= DiameterFrom0001To0002.Value.Value;
                }
            }
            DiameterFrom0002To0005.Value = (percentage != null && percentage.Value < 0 ? null : percentage);
        }

        private void CalcDiam0001To0002ByAreometer(double? ps, double? humidity)
        {
            // The finest reading is stored as is, with nothing subtracted, and the caller clears
            // DiameterLess0001, so this band holds the whole cumulative share below its boundary.
            DiameterFrom0001To0002.Value = PercentageByAreometer(ps, humidity, Areometer.CorrectedIndication(Diam0001To0002AreometerIndication, Diam0001To0002SuspensionTemperature));
        }

        public void CalcDiametersLess01ByAreometer(double? ps, double? humidity)
        {
            // Wet sieving without any areometer reading falls back to weighing the 0.05–0.1 mm
            // band and putting the rest below 0.05 mm into the 0.01–0.05 mm band.
            if (UseWetSievingForFraction005To01 
                && Diam0001To0002AreometerIndication == null 
                && Diam0002To0005AreometerIndication == null 
                && Diam0005To001AreometerIndication == null 
                && Diam001To005AreometerIndication == null)
            {
                CalcDiam005To01ByWeight(humidity);
                CalcDiam001To005UsingWetSieving();
                return;
            }

            // Fine bands are computed from finest to coarsest because each subtracts the result or
            // reading of a finer one; DiameterLess0001 gets no value on this path.
            DiameterLess0001.Value = null;
            CalcDiam0001To0002ByAreometer(ps, humidity);
            CalcDiam0002To0005ByAreometer(ps, humidity);
            CalcDiam0005To001ByAreometer(ps, humidity);
            CalcDiam001To005ByAreometer(ps, humidity);

            // With wet sieving the 0.05–0.1 mm band comes from its weight; otherwise it is the
            // remainder, which needs the four bands just calculated.
            if(UseWetSievingForFraction005To01)
            {
                CalcDiam005To01ByWeight(humidity);
            }
            else
            {
                CalcDiameterFrom005To01();
            }
        }
        #endregion Результаты для расчёта мелкой фракции с помощью пыли


        #region Результаты для расчёта мелкой фракции лазерным микроанализатором
        
        
        /// <summary>
        /// Laser micro-analyzer shares per micron range, as percentages of the analysed fine
        /// material; CalcDiametersLess005ByLaserMicroAnalyzer rescales them to the whole sample.
        /// </summary>
        public double? DiameterFrom0To1Microns
        {
            get { return Data.DiameterFrom0To1Microns; }
            set { Data.DiameterFrom0To1Microns = value; }
        }

        public double? DiameterFrom1To2Microns
        {
            get { return Data.DiameterFrom1To2Microns; }
            set { Data.DiameterFrom1To2Microns = value; }
        }

        public double? DiameterFrom2To5Microns
        {
            get { return Data.DiameterFrom2To5Microns; }
            set { Data.DiameterFrom2To5Microns = value; }
        }

        public double? DiameterFrom5To10Microns
        {
            get { return Data.DiameterFrom5To10Microns; }
            set { Data.DiameterFrom5To10Microns = value; }
        }

        public double? DiameterFrom10To50Microns
        {
            get { return Data.DiameterFrom10To50Microns; }
            set { Data.DiameterFrom10To50Microns = value; }
        }

        public double? DiameterFrom50To100Microns
        {
            get { return Data.DiameterFrom50To100Microns; }
            set { Data.DiameterFrom50To100Microns = value; }
        }

        public double? DiameterMore100Microns
        {
            get { return Data.DiameterMore100Microns; }
            set { Data.DiameterMore100Microns = value; }
        }
        #endregion Результаты для расчёта мелкой фракции лазерным микроанализатором


        #region Пары вспомогательных методов
        public void CalcDiametersLess005ByLaserMicroAnalyzer()
        {
            // With wet sieving and no laser data, all shares zero or missing within 1e-7, the
            // wet-sieving remainder is used instead.
            if (UseWetSievingForFraction005To01 && MathUtils.Equals(AllFractionsByLaserMicroAnalyzer, 0, 1e-7))
            {
                CalcDiam001To005UsingWetSieving();
                return;
            }

            // Each laser share is scaled to the part of the sample below 0.05 mm: a 20 % share
            // with DiameterMore005 = 70 becomes 20 × 30 / 100 = 6. The value is read once so every
            // band uses the same base.
            double? diameterMore005 = DiameterMore005;
            DiameterFrom001To005.Value = CalcPercentageByLaserMicroAnalyzer(DiameterMore10Microns, diameterMore005); // Диаметр частиц более 10 мкм.
            DiameterFrom0005To001.Value = CalcPercentageByLaserMicroAnalyzer(DiameterFrom5To10Microns, diameterMore005); // Диаметр частиц от 5 до 10 мкм.
            DiameterFrom0002To0005.Value = CalcPercentageByLaserMicroAnalyzer(DiameterFrom2To5Microns, diameterMore005); // Диаметр частиц от 2 до 5 мкм.
            DiameterFrom0001To0002.Value = CalcPercentageByLaserMicroAnalyzer(DiameterFrom1To2Microns, diameterMore005); // Диаметр частиц от 1 до 2 мкм.
            DiameterLess0001.Value = CalcPercentageByLaserMicroAnalyzer(DiameterFrom0To1Microns, diameterMore005); // Диаметр частиц от 0 до 1 мкм.
        }

        /// <summary>
        /// Total of all seven laser inputs, grouped as the five bands used above; returns 0 rather
        /// than null when none is entered.
        /// </summary>
        public double? AllFractionsByLaserMicroAnalyzer
        {
            get
            {
                Adder diam = default(Adder);
                diam.Add(DiameterMore10Microns);
                diam.Add(DiameterFrom5To10Microns);
                diam.Add(DiameterFrom2To5Microns);
                diam.Add(DiameterFrom1To2Microns);
                diam.Add(DiameterFrom0To1Microns);
                return diam.Sum;
            }
        }

        /// <summary>
        /// Groups the laser ranges from 10 µm upwards, including the 50–100 µm and above-100 µm
        /// shares, into one value for the 0.01–0.05 mm band.
        /// </summary>
        private double? DiameterMore10Microns
        {
            get
            {
                Adder diam = default(Adder);
                diam.Add(DiameterFrom10To50Microns);
                diam.Add(DiameterFrom50To100Microns);
                diam.Add(DiameterMore100Microns);
                return diam.Sum;
            }
        }

        private double? CalcPercentageByProbe(double? fractionWeight)
        {
            // Null unless the probe weight is known and the fraction weight is positive and not
            // larger than the probe, both within 1e-7; a zero probe never reaches the division
            // because a positive fraction would exceed it.
            if (ProbeWeight != null && fractionWeight != null && MathUtils.GreaterZero(fractionWeight.Value, 1e-7)
                && MathUtils.GreaterEqual(ProbeWeight.Value, fractionWeight.Value, 1e-7))
            {
                return (100.0 * fractionWeight.Value / ProbeWeight.Value);
            }
            return null;
        }

        /// <summary>
        /// Percentage of a band within the sample below 1 mm: (100 − DiameterMore1) × weight /
        /// corrected composite weight. With DiameterMore1 = 20, composite 220 g at humidity 0.1
        /// (corrected 200 g) and a 50 g band: 80 × 50 / 200 = 20.
        /// </summary>
        private double? CalcPercentageByCompositeProbe(double? fractionWeight, double? humidity)
        {
            double? correctedCompositeProbeWeight = CorrectedCompositeProbeWeight(humidity);
            double diameterMore1 = DiameterMore1;
            // Null when DiameterMore1 fails the [0, 100) test, the composite weight is missing, or
            // the band weight is not positive or exceeds the corrected composite weight.
            if (MathUtils.RangeLeftClosedRightOpened(diameterMore1, 0, 100, 1e-7)
                && correctedCompositeProbeWeight != null
                && fractionWeight != null && MathUtils.GreaterZero(fractionWeight.Value, 1e-7)
                && MathUtils.GreaterEqual(correctedCompositeProbeWeight.Value, fractionWeight.Value, 1e-7))
            {
                return (100.0 - diameterMore1) * fractionWeight.Value / (correctedCompositeProbeWeight.Value);
            }
            return null;
        }

        private double? CorrectedCompositeProbeWeight(double? humidity)
        {
            // Divides the composite weight by 1 + humidity, so humidity is a fraction such as 0.1;
            // null or non-positive humidity leaves the weight unchanged, and a missing composite
            // weight gives null.
            return CompositeProbeWeight == null ? (double?)null : ((humidity == null || !MathUtils.GreaterZero(humidity.Value, 1e-7))
                ? CompositeProbeWeight.Value
                : CompositeProbeWeight.Value / (1 + humidity.Value));
        }

        /// <summary>
        /// Cumulative percentage from one corrected reading R: (100 − DiameterMore1) × ps × R /
        /// ((ps − 1) × corrected composite weight). With DiameterMore1 = 20, ps = 2.7, R = 10 and
        /// 40 g: 80 × 2.7 × 10 / (1.7 × 40) ≈ 31.8.
        /// </summary>
        private double? PercentageByAreometer(double? ps, double? humidity, double? correctedIndication)
        {
            double? correctedCompositeProbeWeight = CorrectedCompositeProbeWeight(humidity);
            double diameterMore1 = DiameterMore1;

            // Requires ps above 1, which keeps the divisor ps − 1 positive, a non-negative
            // reading, a positive corrected composite weight and DiameterMore1 in [0, 100);
            // otherwise null.
            if (MathUtils.RangeLeftClosedRightOpened(diameterMore1, 0, 100, 1e-7)
                && ps != null && !MathUtils.LessEqual(ps.Value, 1, 1e-7)
                && correctedIndication != null && !MathUtils.LessZero(correctedIndication.Value, 1e-7)
                && correctedCompositeProbeWeight != null && MathUtils.GreaterZero(correctedCompositeProbeWeight.Value, 1e-7))
            {
                double? lhs = (100 - diameterMore1) * ps;
                lhs *= correctedIndication.Value;

                double? rhs = ps - 1;
                rhs *= correctedCompositeProbeWeight.Value;
                return lhs / rhs;
            }
            return null;
        }

        /// <summary>
        /// Диаметр частиц больше 2 мм.
        /// </summary>
        public double PercentageMore2
        {
            get
            {
                // Adds the eight bands above 2 mm through the public result properties, counting
                // missing values as 0; reading it creates any missing result objects in Data.
                return Percentage(DiameterFrom2To5) + Percentage(DiameterFrom5To10) + Percentage(DiameterFrom10To20) 
                    + Percentage(DiameterFrom20To40) + Percentage(DiameterFrom40To60) + Percentage(DiameterFrom60To100) + Percentage(DiameterFrom100To200) + Percentage(DiameterMore200);
            }
        }

        private double Percentage(ExpResultWithFlag<double?> prop)
        {
            // Treats a missing result object or a null value as 0.
            return prop == null ? 0 : (prop.Value == null ? 0 : prop.Value.Value);
        }

        private static double? CalcPercentageByLaserMicroAnalyzer(double? relevantFractions, double? diameterMore005)
        {
            // Null when the laser share is not in (0, 100] or DiameterMore005 is not in [0, 100);
            // a zero share therefore gives null rather than 0.
            if (relevantFractions != null && MathUtils.RangeLeftOpenedRightClosed(relevantFractions.Value, 0, 100, 1e-7)
                && diameterMore005 != null && MathUtils.RangeLeftClosedRightOpened(diameterMore005.Value, 0, 100, 1e-7))
            {
                return (relevantFractions.Value * (100 - diameterMore005.Value) / 100);
            }
            return null;
        }
        #endregion
        #endregion
        #region Производные данные

        /// <summary>
        /// Коэффициент неоднородности
        /// </summary>
        public double? Cu
        {
            get
            {
                double? d10 = null;
                double? d60 = null;
                Cu_Diameters(ref d10, ref d60);
                // Ratio d60 / d10, e.g. d10 = 0.02 mm and d60 = 0.3 mm give 15; null when either
                // diameter is missing, d10 is not positive or d60 is below d10.
                return (d10 != null && d60 != null && MathUtils.GreaterZero(d10.Value, 1e-7) && MathUtils.GreaterEqual(d60.Value, d10.Value, 1e-7) ? (d60.Value / d10.Value) : (double?)null);
            }
        }

        public void Cu_Diameters(ref double? d10, ref double? d60)
        {           
            // Leaves d10 and d60 as passed in unless the rounded band total equals 100 within
            // 1e-7, so the curve is built only from a complete analysis.
            if (!MathUtils.Equals(Sum, 100, 1e-7))
            {
                return;
            }
            Adder sum = default(Adder);
            // Cumulative curve of (upper diameter in mm, percentage finer) pairs; Adder.Add
            // returns the running total and array elements are evaluated in order, so each point
            // includes all finer bands. The open band above 200 mm gets 201 as its upper bound.
            var heterogeneityCurve = new[]
            {
                Tuple.Create(0.001, sum.Add(Data.DiameterLess0001)),
                Tuple.Create(0.002, sum.Add(Data.DiameterFrom0001To0002)),
                Tuple.Create(0.005, sum.Add(Data.DiameterFrom0002To0005)),
                Tuple.Create(0.010, sum.Add(Data.DiameterFrom0005To001)),
                Tuple.Create(0.050, sum.Add(Data.DiameterFrom001To005)),
                Tuple.Create(0.100, sum.Add(Data.DiameterFrom005To01)),
                Tuple.Create(0.250, sum.Add(Data.DiameterFrom01To025)),
                Tuple.Create(0.500, sum.Add(Data.DiameterFrom025To05)),
                Tuple.Create(1.000, sum.Add(Data.DiameterFrom05To1)),
                Tuple.Create(2.000, sum.Add(Data.DiameterFrom1To2)),
                Tuple.Create(5.000, sum.Add(Data.DiameterFrom2To5)),
                Tuple.Create(10.00, sum.Add(Data.DiameterFrom5To10)),
                Tuple.Create(20.00, sum.Add(Data.DiameterFrom10To20)),
                Tuple.Create(40.00, sum.Add(Data.DiameterFrom20To40)),
                Tuple.Create(60.00, sum.Add(Data.DiameterFrom40To60)),
                Tuple.Create(100.0, sum.Add(Data.DiameterFrom60To100)),
                Tuple.Create(200.0, sum.Add(Data.DiameterFrom100To200)),
                Tuple.Create(201.0, sum.Add(Data.DiameterMore200))
            };
            // d10 and d60 are the diameters at which the cumulative curve reaches 10 and 60
            // percent.
            d10 = GetFractionByPercentage(heterogeneityCurve, 10);
            d60 = GetFractionByPercentage(heterogeneityCurve, 60);
        }

        private static double? GetFractionByPercentage(IEnumerable<Tuple<double, double>> heterogeneityCurve, double percentage)
        {
            // The walk starts at diameter 0 and 0 %, so a target already exceeded by the first
            // point interpolates from the origin.
            double fraction = 0;
            double previousPercentage = 0;
            foreach (var element in heterogeneityCurve)
            {
                if (MathUtils.GreaterEqual(element.Item2, percentage, 1e-7))
                {
                    // At the first point whose cumulative percentage reaches the target within
                    // 1e-7, LinearInterpolation.Calculate gets the target with the previous
                    // (percentage, diameter) and this one; e.g. 8 % at 0.05 mm and 14 % at 0.1 mm
                    // bracket a 10 % target.
                    return LinearInterpolation.Calculate(percentage, previousPercentage, fraction, element.Item2, element.Item1);
                }
                fraction = element.Item1;
                previousPercentage = element.Item2;
            }
            // Null when no point reaches the target; after Cu_Diameters has seen a rounded total
            // of 100 the raw total is at least 99.95, so 10 and 60 are always reached.
            return null;
        }
        #endregion

        /// <summary>
        /// After Data is replaced, re-attaches this experiment as flag holder of every stored
        /// result, so results not made by Create(this) report to this instance; missing results
        /// stay null and are created on demand.
        /// </summary>
        protected override void OnDataChanged()
        {
            base.OnDataChanged();
            if (Data.DiameterMore200 != null) Data.DiameterMore200.FlagHolder = this;
            if (Data.DiameterFrom100To200 != null) Data.DiameterFrom100To200.FlagHolder = this;
            if (Data.DiameterFrom60To100 != null) Data.DiameterFrom60To100.FlagHolder = this;
            if (Data.DiameterFrom40To60 != null) Data.DiameterFrom40To60.FlagHolder = this;
            if (Data.DiameterFrom20To40 != null) Data.DiameterFrom20To40.FlagHolder = this;
            if (Data.DiameterFrom10To20 != null) Data.DiameterFrom10To20.FlagHolder = this;
            if (Data.DiameterFrom5To10 != null) Data.DiameterFrom5To10.FlagHolder = this;
            if (Data.DiameterFrom2To5 != null) Data.DiameterFrom2To5.FlagHolder = this;
            if (Data.DiameterFrom1To2 != null) Data.DiameterFrom1To2.FlagHolder = this;
            if (Data.DiameterFrom05To1 != null) Data.DiameterFrom05To1.FlagHolder = this;
            if (Data.DiameterFrom025To05 != null) Data.DiameterFrom025To05.FlagHolder = this;
            if (Data.DiameterFrom01To025 != null) Data.DiameterFrom01To025.FlagHolder = this;
            if (Data.DiameterFrom005To01 != null) Data.DiameterFrom005To01.FlagHolder = this;
            if (Data.DiameterFrom001To005 != null) Data.DiameterFrom001To005.FlagHolder = this;
            if (Data.DiameterFrom0005To001 != null) Data.DiameterFrom0005To001.FlagHolder = this;
            if (Data.DiameterFrom0002To0005 != null) Data.DiameterFrom0002To0005.FlagHolder = this;
            if (Data.DiameterFrom0001To0002 != null) Data.DiameterFrom0001To0002.FlagHolder = this;
            if (Data.DiameterLess0001 != null) Data.DiameterLess0001.FlagHolder = this;
        }

        /// <summary>
        /// XML container for the shell quantity; a null object and a null Quantity both read back
        /// as null through ShellQuantity.
        /// </summary>
        [XmlType("SoilShellPercentage")]
        public sealed class SoilShellPercentage
        {
            [XmlElement(ElementName = "Quantity")]
            public double? Quantity { get; set; }
        }

        /// <summary>
        /// Mutable struct accumulator: it must be held in a local variable and called on directly,
        /// as every use here does, because a copy would accumulate separately.
        /// </summary>
        private struct Adder
        {
            public double Sum { get; private set; }
            /// <summary>
            /// Returns the running total after adding, which Cu_Diameters uses to build cumulative
            /// points in one pass.
            /// </summary>
            public double Add(ExperimentResult<double?> experimentResult)
            {
                if (experimentResult != null)
                {
                    if (experimentResult.Value != null)
                    {
                        Sum += experimentResult.Value.Value;
                    }
                }
                return Sum;
            }
            /// <summary>
            /// Overload for already derived sums such as DiameterLess001; a null summand is skipped
            /// and nothing is returned.
            /// </summary>
            public void Add(double? summand)
            {
                if (summand != null)
                {
                    Sum += summand.Value;
                }
            }
        }

        /// <summary>
        /// Serialized state of the experiment; the XmlElement names fix the stored format, so
        /// renaming an element leaves that value unread in existing files.
        /// </summary>
        [XmlType("GaExpData")]
        public sealed class GaExpData : BaseExperimentData
        {
            #region Размер и форма крупных частиц грунта

            [XmlElement(ElementName = "LargeSoilParticlesType")]
            public LargeSoilParticlesTypes? LargeSoilParticlesType { get; set; }

            [XmlElement("IsSharpAngleParticles")]
            public bool IsSharpAngleParticles { get; set; }

            [XmlElement("SoilShellPercentage")]
            public GaExperiment.SoilShellPercentage SoilShellPercentage { get; set; }

            #endregion Размер и форма крупных частиц грунта

            #region Крупные фракции

            [XmlElement("UseWetSievingForFraction005To01")]
            public bool UseWetSievingForFraction005To01 { get; set; }
            #region Данные для расчёта

            [XmlElement(ElementName = "ProbeWeight")]
            public double? ProbeWeight { get; set; }
            
            [XmlElement(ElementName = "CompositeProbeWeight")]
            public double? CompositeProbeWeight { get; set; }

            [XmlElement(ElementName = "CompositeProbeCondition")]
            public CompositeProbeConditions CompositeProbeCondition { get; set; }

            /// <summary>
            /// Selects the branch taken by CalcDiametersLess01.
            /// </summary>
            [XmlElement(ElementName = "DiameterLess005Method")]
            public DiameterLess005Methods DiameterLess005Method { get; set; }
            
            [XmlElement(ElementName = "DiameterMore200Weight")]
            public double? DiameterMore200Weight { get; set; }

            /// <summary>
            /// Read only through the DiameterFrom60To100Weight getter, which moves its value across
            /// and clears it.
            /// </summary>
            [XmlElement(ElementName = "DiameterFrom60To200Weight")]
            public double? DiameterFrom60To200Weight { get; set; }
            
            [XmlElement(ElementName = "DiameterFrom100To200Weight")]
            public double? DiameterFrom100To200Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom60To100Weight")]
            public double? DiameterFrom60To100Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom40To60Weight")]
            public double? DiameterFrom40To60Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom20To40Weight")]
            public double? DiameterFrom20To40Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom10To20Weight")]
            public double? DiameterFrom10To20Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom5To10Weight")]
            public double? DiameterFrom5To10Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom2To5Weight")]
            public double? DiameterFrom2To5Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom1To2Weight")]
            public double? DiameterFrom1To2Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom05To1Weight")]
            public double? DiameterFrom05To1Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom025To05Weight")]
            public double? DiameterFrom025To05Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom01To025Weight")]
            public double? DiameterFrom01To025Weight { get; set; }

            [XmlElement(ElementName = "DiameterFrom005To01Weight")]
            public double? DiameterFrom005To01Weight { get; set; }
            
            #endregion Данные для расчёта

            #region Результаты

            [XmlElement("DiameterMore200", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterMore200 { get; set; }
            [XmlElement("DiameterFrom100To200", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom100To200 { get; set; }
            /// <summary>
            /// Stored under the element name DiameterFrom60To200 although the property is
            /// DiameterFrom60To100; changing the name changes which element existing files map to.
            /// </summary>
            [XmlElement("DiameterFrom60To200", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom60To100 { get; set; }
            [XmlElement("DiameterFrom40To60", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom40To60 { get; set; }
            [XmlElement("DiameterFrom20To40", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom20To40 { get; set; }
            [XmlElement("DiameterFrom10To20", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom10To20 { get; set; }
            [XmlElement("DiameterFrom5To10", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom5To10 { get; set; }
            [XmlElement("DiameterFrom2To5", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom2To5 { get; set; }
            [XmlElement("DiameterFrom1To2", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom1To2 { get; set; }
            [XmlElement("DiameterFrom05To1", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom05To1 { get; set; }
            [XmlElement("DiameterFrom025To05", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom025To05 { get; set; }
            [XmlElement("DiameterFrom01To025", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom01To025 { get; set; }
            [XmlElement("DiameterFrom005To01", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom005To01 { get; set; }
            [XmlElement("DiameterFrom001To005", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom001To005 { get; set; }
            [XmlElement("DiameterFrom0005To001", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom0005To001 { get; set; }
            [XmlElement("DiameterFrom0002To0005", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom0002To0005 { get; set; }
            [XmlElement("DiameterFrom0001To0002", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterFrom0001To0002 { get; set; }
            [XmlElement("DiameterLess0001", typeof(ExpResultWithFlag<double?>))]
            public ExpResultWithFlag<double?> DiameterLess0001 { get; set; }

            /// <summary>
            /// Second XML name for the 0.002–0.005 mm band: reading this element fills
            /// DiameterFrom0002To0005, and ShouldSerialize returning false keeps it out of written
            /// XML, so the value is saved only under DiameterFrom0002To0005.
            /// </summary>
            [XmlElement(ElementName = "DiameterFrom0001To0005")]
            public ExpResultWithFlag<double?> DiameterFrom0001To0005
            {
                get { return DiameterFrom0002To0005; }
                set { DiameterFrom0002To0005 = value; }
            }

            [UsedImplicitly]
            public bool ShouldSerializeDiameterFrom0001To0005() { return false; }
            #endregion Результаты
            
            #endregion Крупные фракции
            
            #region Результаты для расчёта мелкой фракции с помощью пыли

            /// <summary>
            /// Stored areometer parameters; GaExperiment.Areometer creates them when missing.
            /// </summary>
            [XmlElement(ElementName = "Areometer")]
            public AreometerTare.AreometerData Areometer { get; set; }

            [XmlElement(ElementName = "Diam001To005AreometerIndication")]
            public double? Diam001To005AreometerIndication { get; set; }

            [XmlElement(ElementName = "Diam0005To001AreometerIndication")]
            public double? Diam0005To001AreometerIndication { get; set; }

            /// <summary>
            /// Same read-only alias pattern for the 0.002–0.005 mm areometer reading.
            /// </summary>
            [XmlElement(ElementName = "Diam0001To0005AreometerIndication")]
            public double? Diam0001To0005AreometerIndication
            {
                get { return Diam0002To0005AreometerIndication; }
                set { Diam0002To0005AreometerIndication = value; }
            }

            [UsedImplicitly]
            public bool ShouldSerializeDiam0001To0005AreometerIndication() { return false; }

            [XmlElement(ElementName = "Diam0002To0005AreometerIndication")]
            public double? Diam0002To0005AreometerIndication { get; set; }

            [XmlElement(ElementName = "Diam0001To0002AreometerIndication")]
            public double? Diam0001To0002AreometerIndication { get; set; }

            [XmlElement(ElementName = "Diam001To005SuspensionTemperature")]
            public double? Diam001To005SuspensionTemperature { get; set; }

            [XmlElement(ElementName = "Diam0005To001SuspensionTemperature")]
            public double? Diam0005To001SuspensionTemperature { get; set; }

            /// <summary>
            /// Read-only alias for the 0.002–0.005 mm suspension temperature, never written back
            /// under this name.
            /// </summary>
            [XmlElement(ElementName = "Diam0001To0005SuspensionTemperature")]
            public double? Diam0001To0005SuspensionTemperature
            {
                get { return Diam0002To0005SuspensionTemperature; }
                set { Diam0002To0005SuspensionTemperature = value; }
            }

            [UsedImplicitly]
            public bool ShouldSerializeDiam0001To0005SuspensionTemperature() { return false; }

            [XmlElement(ElementName = "Diam0002To0005SuspensionTemperature")]
            public double? Diam0002To0005SuspensionTemperature { get; set; }

            [XmlElement(ElementName = "Diam0001To0002SuspensionTemperature")]
            public double? Diam0001To0002SuspensionTemperature { get; set; }
            #endregion Результаты для расчёта мелкой фракции с помощью пыли
          

            #region Результаты для расчёта мелкой фракции лазерным микроанализатором

            /// <summary>
            /// Laser inputs as entered; no defaults are applied to them.
            /// </summary>
            [XmlElement(ElementName = "DiameterFrom0To1Microns")]
            public double? DiameterFrom0To1Microns { get; set; }

            [XmlElement(ElementName = "DiameterFrom1To2Microns")]
            public double? DiameterFrom1To2Microns { get; set; }

            [XmlElement(ElementName = "DiameterFrom2To5Microns")]
            public double? DiameterFrom2To5Microns { get; set; }

            [XmlElement(ElementName = "DiameterFrom5To10Microns")]
            public double? DiameterFrom5To10Microns { get; set; }

            [XmlElement(ElementName = "DiameterFrom10To50Microns")]
            public double? DiameterFrom10To50Microns { get; set; }

            [XmlElement(ElementName = "DiameterFrom50To100Microns")]
            public double? DiameterFrom50To100Microns { get; set; }

            [XmlElement(ElementName = "DiameterMore100Microns")]
            public double? DiameterMore100Microns { get; set; }        
            #endregion
        }
    }
}
