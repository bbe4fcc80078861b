/*
 * Keeps nine statistic accumulators, one per quantity measured in vane tests, for a parent IGE,
 * and derives strength and peat type from them. Recalculate resets every accumulator and then
 * feeds each one the matching field of every measurement, so the values reflect only the most
 * recent array passed. The getters accept only Min, Mean or Max and return null for any other
 * parameter. They read Pstr, Taumax and Nmax and pass the values to static methods of
 * ImpellerMeasurement, adding the parent IGE's classification for peat type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Calculates;
using Sybedor.Iges;

namespace Sybedor.Impeller
{
    /// <summary>
    /// Статистические данные по нормативам (для ИГЭ + Importance)
    /// </summary>
    public sealed class ImpellerNormatives
    {
        /// <summary>
        /// Used only to read Classification when peat type is derived.
        /// </summary>
        readonly Ige _parentIge;
        public ImpellerNormatives(Ige parentIge)
        {
            _parentIge = parentIge;

            // Every accumulator starts empty, so values read before the first Recalculate come
            // from empty statistics.
            Nmax = new NormCalculations();
            Nstdy = new NormCalculations();
            N0 = new NormCalculations();
            Mmax = new NormCalculations();
            Mstdy = new NormCalculations();
            M0 = new NormCalculations();
            Taumax = new NormCalculations();
            Taustdy = new NormCalculations();
            Pstr = new NormCalculations();
        }

        /// <summary>
        /// Nmax
        /// </summary>
        public INormCalcs Nmax { get; private set; }

        /// <summary>
        /// Nstdy
        /// </summary>
        public INormCalcs Nstdy { get; private set; }

        /// <summary>
        /// N0
        /// </summary>
        public INormCalcs N0 { get; private set; }

        /// <summary>
        /// Mmax
        /// </summary>
        public INormCalcs Mmax { get; private set; }

        /// <summary>
        /// Mstdy
        /// </summary>
        public INormCalcs Mstdy { get; private set; }

        /// <summary>
        /// M0
        /// </summary>
        public INormCalcs M0 { get; private set; }

        /// <summary>
        /// Taumax
        /// </summary>
        public INormCalcs Taumax { get; private set; }

        /// <summary>
        /// Taustdy
        /// </summary>
        public INormCalcs Taustdy { get; private set; }

        /// <summary>
        /// Pstr
        /// </summary>
        public INormCalcs Pstr { get; private set; }

        /// <summary>
        /// Strength is derived from the chosen Pstr statistic alone.
        /// </summary>
        public string GetStrength(NormParam param)
        {
            // Other NormParam values are rejected here rather than passed to Pstr.
            if (param != NormParam.Min
                && param != NormParam.Mean
                && param != NormParam.Max)
            {
                return null;
            }

            var value = Pstr.GetValue(param);
            return ImpellerMeasurement.CalcStrength(value);
        }

        public Tuple<int, string, string> GetPeatType(NormParam param)
        {
            if (param != NormParam.Min
                && param != NormParam.Mean
                && param != NormParam.Max)
            {
                return null;
            }

            // Unlike GetPeatType1, only the shear statistic is used, together with the IGE
            // classification.
            double? value = Taumax.GetValue(param);

            return ImpellerMeasurement.CalcPeatType(_parentIge.Classification, value);
        }

        public Tuple<int, string, string> GetPeatType1(NormParam param)
        {
            if (param != NormParam.Min
                && param != NormParam.Mean
                && param != NormParam.Max)
            {
                return null;
            }

            // The vane readings' own Nmax statistics; no IGE normative is kept under Nmax.
            double? nmax = Nmax.GetValue(param);

            double? value = Taumax.GetValue(param);

            // The same statistic kind is read from both accumulators, so Mean pairs the mean
            // Taumax with the mean Nmax.
            return ImpellerMeasurement.CalcPeatType1(_parentIge.Classification, value, nmax);
        }

        /// <summary>
        /// Вычисление статистических данных для ДЭС
        /// </summary>
        /// <param name="measures"></param>
        public void Recalculate(ImpellerMeasurement[] measures)
        {
            // Resetting first stops repeated calls from mixing values from earlier arrays with the
            // new ones.
            Reset();

            // An empty array leaves every accumulator empty after the reset.
            Nmax.AddRange(measures.Select(measure => measure.Nmax));
            Nstdy.AddRange(measures.Select(measure => measure.Nstdy));
            N0.AddRange(measures.Select(measure => measure.N0));
            Mmax.AddRange(measures.Select(measure => measure.Mmax));
            Mstdy.AddRange(measures.Select(measure => measure.Mstdy));
            M0.AddRange(measures.Select(measure => measure.M0));
            Taumax.AddRange(measures.Select(measure => measure.Taumax));
            Taustdy.AddRange(measures.Select(measure => measure.Taustdy));
            Pstr.AddRange(measures.Select(measure => measure.Pstr));
        }

        /// <summary>
        /// Очистка
        /// </summary>
        private void Reset()
        {
            // Clears the same nine accumulators that Recalculate fills.
            Nmax.Reset();
            Nstdy.Reset();
            N0.Reset();
            Mmax.Reset();
            Mstdy.Reset();
            M0.Reset();
            Taumax.Reset();
            Taustdy.Reset();
            Pstr.Reset();
        }
    }
}
