/*
 * Builds a text report of one soil probe's frozen-soil parameters and writes it with a
 * TxtFileLogger. Create adds a header with the probe name, optional hole, depth and
 * classification, then a separator, then LogFrozenParams, which names the standard in use and
 * calls one section method per parameter in a fixed order. Log.Create runs only after all of that.
 * Each section writes a heading, the result line and then its inputs, and some sections copy
 * detail lines from a scratch logger that the calculation fills itself.
 */
using System;
using Sybedor.Calculates;
using Sybedor.Calculates.Frozen;
using Sybedor.Common;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Physical;
using Sybedor.Logs;
using Sybedor.Probes;

namespace Geolog.Logs
{
    public class ProbeParamsLogger
    {
        /// <summary>
        /// The logger starts empty with a fixed file name; content is added only by Create, which
        /// ends with Log.Create.
        /// </summary>
        public ProbeParamsLogger(SoilProbe probe)
        {
            Probe = probe;
            Log = new TxtFileLogger
            {
                FileName = "Опытные и расчетные параметры пробы"
            };
        }

        /// <summary>
        /// Separator ends with Environment.NewLine, so it closes its own line before the two
        /// NewLine calls that follow it in Create.
        /// </summary>
        static readonly string Separator = "//////////////////////////////////////////////////////////////////////////////////////////////////////" + Environment.NewLine;

        public void Create()
        {
            Log.Add("Лабораторный номер пробы " + Probe.Name + "; ");
            // Hole is optional; without it the header runs from the probe name straight to the
            // depth.
            if (Probe.Hole != null)
            {
                Log.Add("Скважина ").Add(Probe.Hole.Name + "; ");
            }
            Log.Add("Глубина отбора " + Probe.Depth.InterfaceDepth + " м.").NewLine();

            var classification = Probe.Classification;
            // Classification is written only when non-empty, so an unclassified probe gets no
            // extra line before the separator.
            if (!string.IsNullOrEmpty(classification))
            {
                Log.Add(classification).NewLine();
            }
            Log.Add(Separator);
            Log.NewLine().NewLine();

            LogFrozenParams();

            Log.Create();
        }

        private SoilProbe Probe { get; set; }
        private TxtFileLogger Log { get; set; }

        private void LogFrozenParams()
        {
            // CalcFrozenSoilBySnip also decides below whether Ww uses Wp or the SP ground-state
            // calculation, and whether the Cps and Tbf sections appear at all.
            if (CalcBySnip())
            {
                Log.Add("Расчет физических и теплофизических характеристик мерзлых грунтов по СНиП 2.02.04-88")
                    .NewLine();
            }
            else
            {
                Log.Add("Расчет физических и теплофизических характеристик мерзлых грунтов по СП 25.13330.2012.")
                    .NewLine();
            }
            Log.NewLine().NewLine();

            // Call order sets section order in the report; inputs of later sections such as Iic
            // and Srf are reported in earlier ones.
            Log_Wi();
            Log_Pdf();
            Log_ef();
            Log_Cps();
            Log_Tbf();
            Log_Ww();
            Log_Itot();
            Log_Wic();
            Log_Srf();
            Log_Ii();
            Log_Iic();
            Log_Cth();
            Log_Cf();
            Log_LambdaF();
            Log_LambdaTh();
        }

        private void Log_Wi()
        {
            Log.Add("Влажность за счет ледяных включений:").NewLine();
            // Wi is passed with an extra argument of 3, while Wtot and Wm use the one-argument Add
            // overload, so their formatting is left to that overload.
            Log.Tab().Add("Wi = ").Add(Probe.WiFrozen, 3).Add(" д.е.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            Log.Tab().Add("Wtot = ").Add(Probe.WtotFrozen).Add(" д.е.").NewLine();
            Log.Tab().Add("Wm = ").Add(Probe.WmFrozen).Add(" д.е.").NewLine();
            Log.NewLine().NewLine();
        }

        private void Log_Ww()
        {
            if (CalcBySnip())
            {
                Log_Ww_Snip();
            }
            else
            {
                Log_Ww_Sp();
            }
        }

        private void Log_Ww_Snip()
        {
            Log.Add("Влажность за счет незамерзшей воды:").NewLine();
            Log.Tab().Add("Ww = ").Add(Probe.WwFrozen, 3).Add(" д.е.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            // Under SNiP the only input listed for Ww is Wp.
            Log.Tab().Add("Wp = ").Add(Probe.Wp).Add(" д.е.").NewLine();
            Log.NewLine().NewLine();
        }

        private void Log_Ww_Sp()
        {
            // A scratch logger collects whatever GroundStateSp.State writes while computing, so
            // those lines can be copied in after the value line.
            var copyLog = new TxtFileLogger();
            var stateProps = new GroundStateSp(Probe).State(copyLog);
            // A null result drops the whole Ww section, heading included, and the scratch lines
            // are discarded.
            if (stateProps == null)
            {
                return;
            }

            Log.Add("Влажность за счет незамерзшей воды:").NewLine();
            Log.Tab().Add("Ww = ").Add(stateProps.Ww, 3).Add(" д.е.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            // The copied lines land under the inputs heading, taking the place of a hand-written
            // list of inputs.
            Log.Copy(copyLog);
            Log.NewLine().NewLine();
        }

        private bool CalcBySnip()
        {
            return Probe.CalcFrozenSoilBySnip;
        }

        private bool IsProbeFrozen()
        {
            return Probe.Frozen;
        }

        private void Log_Cth()
        {
            Log.Add("Объемная теплоемкость талого грунта:").NewLine();
            // Cth and Cf are taken from the SP calculation object whatever CalcFrozenSoilBySnip
            // says; the same holds for λf and λth.
            var calcCds = Probe.CalcFrozen.SpCalc.CfCthSp;

            // Cth is computed into a scratch logger first, so the value line can be written before
            // the copied calculation details.
            var copyLog = new TxtFileLogger();
            var cth = calcCds.Cth(copyLog);
            Log.Tab().Add("Cth = ").Add(cth, 3).Add(" Дж/(м³×°C.)").NewLine();

            // No inputs heading is added here; the copied lines follow the value line directly.
            Log.Copy(copyLog);
            Log.NewLine().NewLine();
        }

        private void Log_Cf()
        {
            Log.Add("Объемная теплоемкость мерзлого грунта:").NewLine();
            var calcCds = Probe.CalcFrozen.SpCalc.CfCthSp;

            // Same scheme as Log_Cth: compute into a scratch logger, write the value, then copy
            // the details.
            var copyLog = new TxtFileLogger();
            var cf = calcCds.Cf(copyLog);
            Log.Tab().Add("Cf = ").Add(cf, 3).Add(" Дж/(м³×°C.)").NewLine();

            Log.Copy(copyLog);
            Log.NewLine().NewLine();
        }

        private void Log_LambdaF()
        {
            Log.Add("Коэффициент теплопроводности мерзлого грунта:").NewLine();
            Log.Tab().Add("λf = ").Add(Probe.CalcFrozen.SpCalc.Lambdaf(), 3).Add(" Вт/(м×°C).").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            // The inputs listed depend on whether the probe is frozen, not on the calculation
            // standard: frozen dry density and total moisture for a frozen probe, Pd and W
            // otherwise.
            if (IsProbeFrozen())
            {
                Log.Tab().Add("ρd,f = ").Add(Probe.PdFrozen, 3).Add(" т/м³.").NewLine();
                Log.Tab().Add("Wtot = ").Add(Probe.WtotFrozen).Add(" д.е.").NewLine();
            }
            else
            {
                Log.Tab().Add("ρd = ").Add(Probe.Pd, 3).Add(" т/м³.").NewLine();
                Log.Tab().Add("W = ").Add(Probe.W, 3).Add(" д.е.").NewLine();
            }
            Log.NewLine().NewLine();
        }

        private void Log_LambdaTh()
        {
            Log.Add("Коэффициент теплопроводности талого грунта:").NewLine();
            // Mirrors Log_LambdaF for the thawed coefficient, with the same frozen/thawed switch
            // choosing which inputs are listed.
            Log.Tab().Add("λth = ").Add(Probe.CalcFrozen.SpCalc.LambdaTh(), 3).Add(" Вт/(м×°C).").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            if (IsProbeFrozen())
            {
                Log.Tab().Add("ρd,f = ").Add(Probe.PdFrozen, 3).Add(" т/м³.").NewLine();
                Log.Tab().Add("Wtot = ").Add(Probe.WtotFrozen).Add(" д.е.").NewLine();
            }
            else
            {
                Log.Tab().Add("ρd = ").Add(Probe.Pd , 3).Add(" т/м³.").NewLine();
                Log.Tab().Add("W = ").Add(Probe.W, 3).Add(" д.е.").NewLine();
            }
            Log.NewLine().NewLine();
        }

        private void Log_Tbf()
        {
            // Freezing-start temperature is reported only under SP.
            if (CalcBySnip())
            {
                return;
            }

            var tbf = Probe.CalcFrozen.SpCalc.Tbf;
            // A null Tbf result drops the whole section, heading included.
            if (tbf == null)
            {
                return;
            }

            Log.Add("Температура начала замерзания грунта:").NewLine();
            Log.Tab().Add("Tbf = ").Add(tbf.Value, 3).Add(" °С").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            Log.Tab().Add("A = ").Add(tbf.A, 3).Add(" °С.").NewLine();
            Log.Tab().Add("B = ").Add(tbf.B, 3).Add(" °С.").NewLine();
            // Cps here is the same CpsFrozen value reported by Log_Cps, which runs just before.
            Log.Tab().Add("Cps = ").Add(Probe.CpsFrozen, 3).Add(" г/л.").NewLine();

            // Peat and peaty probes get two extra lines: the general Tbf again and the peat value
            // TorfValue.
            if (Probe.IsPeat() || Probe.IsPeaty())
            {
                Log.Tab().Add("Tbf = ").Add(tbf.Value, 3).Add(" °С.").NewLine();
                Log.Tab().Add("Tbf(торф) = ").Add(tbf.TorfValue, 3).Add(" °С.").NewLine();
            }
            Log.NewLine().NewLine();
        }

        private void Log_Cps()
        {
            // Pore-solution concentration is reported only under SP.
            if (CalcBySnip())
            {
                return;
            }

            Log.Add("Концентрация порового раствора:").NewLine();
            Log.Tab().Add("Cps = ").Add(Probe.CpsFrozen, 3).Add(" г/л").NewLine();

            Log.Add("Данные, используемые при расчете:").NewLine();
            ChemistrySoilExperiment chem = Probe.Chemistry;
            // Without chemistry data the Dsal line is still written, with a null value passed to
            // the logger.
            if (chem == null)
            {
                Log.Tab().Add("Dsal = ").Add((double?)null, 3).Add(" %.").NewLine();
            }
            else
            {
                double? dSal = chem.DegreeSalinity;
                Log.Tab().Add("Dsal = ").Add(dSal, 3).Add(" %.").NewLine();
            }

            var calcFrozen = Probe.CalcFrozen.SpCalc;
            // The moisture listed is CpsW from the SP calculation, not the probe's W property.
            Log.Tab().Add("W = ").Add(calcFrozen.CpsW, 3).Add(" д.е.").NewLine();
            Log.NewLine().NewLine();
        }

        private void Log_Ii()
        {
            Log.Add("Льдистость за счет ледяных включений:").NewLine();
            Log.Tab().Add("Ii = ").Add(Probe.IiFrozen, 3).Add(" д.е.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            Log.Tab().Add("ρs = ").Add(Probe.Ps, 3).Add(" г/см³.").NewLine();
            Log.Tab().Add("Wtot = ").Add(Probe.WtotFrozen).Add(" д.е.").NewLine();
            Log.Tab().Add("Wm = ").Add(Probe.WmFrozen).Add(" д.е.").NewLine();
            // Ice density is printed from a fixed 0.9 literal, not read from the probe; Log_Itot
            // does the same.
            Log.Tab().Add("ρi = ").Add(0.9, 3).Add(" г/см³.").NewLine();
            Log.Tab().Add("Ww = ").Add(Probe.WwFrozen, 3).Add(" д.е.").NewLine();
            Log.NewLine().NewLine();
        }

        private void Log_Iic()
        {
            Log.Add("Льдистость за счет льда-цемента:").NewLine();
            Log.Tab().Add("Iic = ").Add(Probe.IicFrozen, 3).Add(" д.е.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            // Itot and Ii are reported in their own sections before this one, by the order in
            // LogFrozenParams.
            Log.Tab().Add("Itot = ").Add(Probe.ItotFrozen, 3).Add(" д.е.").NewLine();
            Log.Tab().Add("Ii = ").Add(Probe.IiFrozen, 3).Add(" д.е.").NewLine();
            Log.NewLine().NewLine();
        }

        private void Log_Itot()
        {
            Log.Add("Льдистость суммарная:").NewLine();
            Log.Tab().Add("Itot = ").Add(Probe.ItotFrozen, 3).Add(" д.е.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            Log.Tab().Add("ρf = ").Add(Probe.PFrozen, 3).Add(" г/см³.").NewLine();
            Log.Tab().Add("Wtot = ").Add(Probe.WtotFrozen).Add(" д.е.").NewLine();
            Log.Tab().Add("Ww = ").Add(Probe.WwFrozen, 3).Add(" д.е.").NewLine();
            Log.Tab().Add("ρi = ").Add(0.9, 3).Add(" г/см³.").NewLine();
            Log.NewLine().NewLine();
        }

        private void Log_Srf()
        {
            Log.Add("Степень заполнения льдом и незамерзшей водой пор:").NewLine();
            Log.Tab().Add("Srf = ").Add(Probe.SrFrozen, 3).Add(" д.е.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            // Wic and ef come from earlier sections; water density is printed from a fixed literal
            // 1.
            Log.Tab().Add("Wic = ").Add(Probe.WicFrozen, 3).Add(" д.е.").NewLine();
            Log.Tab().Add("Ww = ").Add(Probe.WwFrozen, 3).Add(" д.е.").NewLine();
            Log.Tab().Add("ef = ").Add(Probe.EFrozen, 3).Add(" д.е.").NewLine();
            Log.Tab().Add("ρs = ").Add(Probe.Ps, 3).Add(" г/см³.").NewLine();
            Log.Tab().Add("ρw = ").Add(1d, 3).Add(" г/см³.").NewLine();
            Log.NewLine().NewLine();
        }

        private void Log_ef()
        {
            Log.Add("Коэффициент пористости:").NewLine();
            Log.Tab().Add("ef = ").Add(Probe.EFrozen, 3).Add(" д.е.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            Log.Tab().Add("ρs = ").Add(Probe.Ps, 3).Add(" г/см³.").NewLine();
            Log.Tab().Add("ρd,f = ").Add(Probe.PdFrozen, 3).Add(" г/см³.").NewLine();
            Log.NewLine().NewLine();
        }

        private void Log_Pdf()
        {
            Log.Add("Плотность мерзлого грунта в сухом состоянии:").NewLine();
            Log.Tab().Add("ρd,f = ").Add(Probe.PdFrozen, 3).Add(" г/см³.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            Log.Tab().Add("ρf = ").Add(Probe.PFrozen, 3).Add(" г/см³.").NewLine();
            Log.Tab().Add("Wtot = ").Add(Probe.WtotFrozen).Add(" д.е.").NewLine();
            Log.NewLine().NewLine();
        }

        private void Log_Wic()
        {
            Log.Add("Влажность за счет льда-цемента:").NewLine();
            // Wm is also listed in Log_Wi, and a Ww section comes earlier, from Log_Ww.
            Log.Tab().Add("Wic = ").Add(Probe.WicFrozen, 3).Add(" д.е.").NewLine();
            Log.Add("Данные, используемые при расчете:").NewLine();
            Log.Tab().Add("Wm = ").Add(Probe.WmFrozen).Add(" д.е.").NewLine();
            Log.Tab().Add("Ww = ").Add(Probe.WwFrozen, 3).Add(" д.е.").NewLine();
            Log.NewLine().NewLine();
        }
    }
}
