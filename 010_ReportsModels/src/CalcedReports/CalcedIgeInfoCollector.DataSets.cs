/*
 * Turns the probes of one Ige into the rows of the "ProbeByIgeDataSet" table and into the Ep1 and
 * Ep2 parameters. The probes are filtered through _probeFilter, sorted by the comparer chosen for
 * _sortingType and fixed in one list, which both passes read in the same order. The first pass
 * sets the ShiftName member, takes the module range, counts rejections and fills GeneralStatistics
 * accumulators. Between the passes, one shared SafetyStatistics object turns each compression and
 * Mk sample into design values and safety ratios. The second pass joins those results with entries
 * read from Ige.Normatives and with each probe's own formatted values.
 */
namespace Reports.Models.CalcedReports
{
	using System.Collections.Generic;
	using System;
	using System.Linq;
	using Common.Utils;
	using Sybedor.Probes;
	using Common.Data;

	public sealed partial class CalcedIgeInfoCollector:BaseIgeCollector
	{
		#region BaseIgeCollector

		/// <summary>
		/// Fills the "ProbeByIgeDataSet" table with one row per probe in the layer. Every row
		/// carries the same layer-wide counts and statistics next to that probe's own values. A
		/// first pass over the probes gathers counts and statistics, and a second pass builds the
		/// rows.
		/// </summary>
		protected override void InitDataSets()
		{
			// Rows handed to AddDataSet. The list ends up with either the single blank row of the
			// empty case or one row per filtered probe, never both, because with no probes the
			// second pass adds nothing.
			var lst = new List<CalcedIgeInfo>();
			// A null _probeFilter lets every probe of Ige.ProbesInside through; otherwise the
			// filter receives the probe and this Ige and decides alone. The comparer comes from
			// BaseProbeByIgeCollector for the current _sortingType. OrderBy is a stable sort, so
			// probes the comparer holds equal keep their ProbesInside order. ToList fixes the
			// result once, so both passes walk the same probes in the same order, and the row
			// numbers given in the second pass follow that order.
			var lstPrbs = this.Ige.ProbesInside.Where(prb => _probeFilter == null || _probeFilter(prb, Ige))
				.OrderBy(prb => prb, BaseProbeByIgeCollector.GetProbesComparer(_sortingType)).ToList();
			// Only the empty test below reads this. On a materialized list, Count() returns the
			// list's own Count.
			var cntPrbs = lstPrbs.Count();

			// With no probes of the layer passing the filter, a single blank row is registered so
			// the report still has one row to bind to.
			if (cntPrbs == 0)
			{
				// A default CalcedIgeInfo with every field at its initial value. The method does
				// not return after this branch. The first pass, the statistics blocks and the
				// second pass are still reached, but they run over an empty list. Ep1 and Ep2 are
				// therefore still added, both null. The final AddDataSet call also receives this
				// same list, which still holds only the blank row.
				lst.Add(new CalcedIgeInfo());
				AddDataSet<CalcedIgeInfo>("ProbeByIgeDataSet", lst);
			}

			//----  Подсчет кол-ва данных до отбраковки
			int cntGranDiamLess0005 = 0;
			// Counters of accepted granulometry values for the fractions whose count and
			// statistics are built in this method rather than read from Ige.Normatives. Where one
			// is incremented, the value is non-null, non-zero by MathUtils.IsNotZero and not
			// flagged as excluded on the scratch row. The second pass copies these counters into
			// the matching Count columns of every row.
			int cntGranDiamFrom005To0005 = 0;
			int cntGranDiamFrom05To2 = 0;
			int cntGranDiamMore10 = 0;

			// One counter per shear scheme: the number of filtered probes whose matching Shift
			// property is non-null. Each counter only grows. cntShiftMax keeps the highest count
			// reached so far, so the current leader can only be replaced by a strictly larger
			// count.
			int cntShiftKp = 0;
			int cntShiftKv = 0;
			int cntShiftKzv = 0;
			int cntShiftNp = 0;
			int cntShiftNv = 0;
			int cntShiftNzv = 0;
			// Starts at 0, so the first non-null scheme met in the first pass always takes the
			// lead with a count of 1.
			int cntShiftMax = 0;

			//---  Гранулометрия
			var gsADiamLess0005 = new GeneralStatistics();
			// One accumulator for each fraction that is handled locally. Values go in through Add
			// during the first pass. The second pass reads Mean, Max, Min, StandardDeviation and
			// VariationCoefficient from them into the Normative, Max, Min, Average and Variation
			// columns of each row.
			var gsADiamFrom005To0005 = new GeneralStatistics();
			var gsADiamFrom05To2 = new GeneralStatistics();
			var gsADiamMore10 = new GeneralStatistics();
			//  ----  Сжимаемость одометра
			var gs000P = new GeneralStatistics();
			// Compression accumulators, one for each compression value a row carries (E000P
			// through E300P, and E300Pw). Only accepted values enter them. Each one later feeds
			// its own columns and its own SafetyStatistics block before the second pass.
			var gs100P = new GeneralStatistics();
			var gs150P = new GeneralStatistics();
			var gs200P = new GeneralStatistics();
			var gs250P = new GeneralStatistics();
			var gs300P = new GeneralStatistics();
			var gs300Pw = new GeneralStatistics();

			// Mk is handled like the compression values: its values are accumulated here and then
			// given design values and safety ratios through safetyStat. Ek and EkMk, by contrast,
			// take everything from Ige.Normatives.
			var gsAMk = new GeneralStatistics();
			// A single SafetyStatistics serves all eight samples, the seven compression values and
			// Mk. At any moment it holds only the sample it was last initialized with.
			var safetyStat = new SafetyStatistics();

			// The module range reported as Ep1 and Ep2. Both stay null until a probe's Compression
			// supplies a ModuleRange.
			double? nmin = null;
			double? nmax = null;

			// Rejection counters, one per parameter. Each is incremented when a probe's scratch
			// row flags that parameter as excluded, under the value test of its block. They are
			// totals over the whole filtered list, and the second pass copies them unchanged into
			// the ExlCount columns of every row.
			int cntExcl_DiameterLess0005 = 0;
			int cntExcl_DiameterFrom005To0005 = 0;
			int cntExcl_DiameterFrom005To01 = 0;
			int cntExcl_DiameterFrom01To025 = 0;
			int cntExcl_DiameterFrom025To05 = 0;
			int cntExcl_DiameterFrom05To2 = 0;
			int cntExcl_DiameterFrom2To5 = 0;
			int cntExcl_DiameterFrom5To10 = 0;
			int cntExcl_DiameterMore10 = 0;
			int cntExcl_W = 0;
			int cntExcl_Wl = 0;
			int cntExcl_Wp = 0;
			int cntExcl_Ip = 0;
			int cntExcl_Il = 0;
			int cntExcl_P = 0;
			int cntExcl_Pd = 0;
			int cntExcl_Ps = 0;
			int cntExcl_E = 0;
			int cntExcl_N = 0;
			int cntExcl_Sr = 0;
			int cntExcl_Ir = 0;
			int cntExcl_Ddp = 0;
			int cntExcl_Ad = 0;
			int cntExcl_Aw = 0;
			int cntExcl_KfMin = 0;
			int cntExcl_KfMax = 0;
			int cntExcl_Pmin = 0;
			int cntExcl_Pmax = 0;
			int cntExcl_GaCu = 0;
			int cntExcl_Wopt = 0;
			int cntExcl_PdMax = 0;
			int cntExcl_ShiftFi = 0;
			int cntExcl_ShiftC = 0;
			int cntExcl_E000P = 0;
			int cntExcl_E100P = 0;
			int cntExcl_E150P = 0;
			int cntExcl_E200P = 0;
			int cntExcl_E250P = 0;
			int cntExcl_E300P = 0;
			int cntExcl_E300Pw = 0;
			int cntExcl_Kf = 0;
			int cntExcl_Mk = 0;
			int cntExcl_Ek = 0;
			int cntExcl_EkMk = 0;
			int cntExcl_SigPr = 0;
			int cntExcl_Kfr = 0;
			int cntExcl_Humus = 0;
			int cntExcl_Kwrt = 0;

			// First pass. Each probe is read once to update the shear scheme counts, pick up the
			// module range, count rejections and feed the accumulators. No row is produced here.
			foreach (var prb in lstPrbs)
			{
				// Counts the probes that have each shear-test scheme. ShiftName follows the scheme
				// whose count first goes above the current maximum. On a tie the scheme that
				// reached that count earlier keeps the lead. Example: Kp on probes 1 and 2 and Kv
				// on probes 2 and 3 gives "Kp", because Kv only equals 2 and never exceeds it.
				if (prb.ShiftKp != null)
				{
					// Within one probe, the schemes are checked in the fixed order Kp, Kv, Kzv,
					// Np, Nv, Nzv, so this order also settles ties that the same probe creates.
					// Example: when the first probe carries both Kv and Np, Kv rises to 1 and
					// takes the lead, and Np reaching 1 does not exceed it. ShiftName is written
					// only when a count rises above cntShiftMax. This method never resets it, so
					// with no shear data at all it keeps whatever value it held when the method
					// began.
					cntShiftKp++;
					if (cntShiftKp > cntShiftMax)
					{
						cntShiftMax = cntShiftKp;
						ShiftName = "Kp";
					}
				}
				if (prb.ShiftKv != null)
				{
					cntShiftKv++;
					if (cntShiftKv > cntShiftMax)
					{
						cntShiftMax = cntShiftKv;
						// The lead can move to another scheme later. Example: probe 1 has Kp and
						// probes 2 and 3 have Kv. Kp leads at 1, Kv reaching 1 on probe 2 does not
						// pass it, and Kv reaching 2 on probe 3 does, so ShiftName ends as "Kv".
						ShiftName = "Kv";
					}
				}
				if (prb.ShiftKzv != null)
				{
					cntShiftKzv++;
					if (cntShiftKzv > cntShiftMax)
					{
						cntShiftMax = cntShiftKzv;
						ShiftName = "Kzv";
					}
				}
				if (prb.ShiftNp != null)
				{
					cntShiftNp++;
					if (cntShiftNp > cntShiftMax)
					{
						cntShiftMax = cntShiftNp;
						ShiftName = "Np";
					}
				}
				if (prb.ShiftNv != null)
				{
					cntShiftNv++;
					if (cntShiftNv > cntShiftMax)
					{
						cntShiftMax = cntShiftNv;
						ShiftName = "Nv";
					}
				}
				if (prb.ShiftNzv != null)
				{
					cntShiftNzv++;
					if (cntShiftNzv > cntShiftMax)
					{
						cntShiftMax = cntShiftNzv;
						// Nzv is checked last in each probe. It can take the lead only with a
						// count strictly above the running maximum at that moment, including any
						// maximum raised by an earlier scheme on the same probe.
						ShiftName = "Nzv";
					}
				}

				// The module range is taken from the first probe that has one. Later probes never
				// change it, so Ep1 and Ep2 describe that probe's range only.
				if (nmin==null || nmax==null)
				{
					// The null-conditional access yields null both when the probe has no
					// Compression and when its ModuleRange is null. Either way this probe is
					// skipped and the next one is tried.
					var E1 = prb.Compression?.ModuleRange;
					if(E1!=null)
					{
						// Both bounds are copied together from the same probe. Should the copied
						// range hold a null bound, the outer test stays true, and the next probe
						// with a range replaces both bounds again.
						nmin = E1.Item1;
						nmax = E1.Item2;
					}
				}

				// This is a scratch row, filled only to read each value and its exclusion flag. It
				// is never added to the table.
				var exclDataPrb = new CalcedIgeInfo();
				// InitProbeData fills the scratch row from the probe, including the IsExluded
				// flags. The flags exist only on a CalcedIgeInfo, so the first pass needs this row
				// to tell accepted values from excluded ones. The second pass calls InitProbeData
				// again on the real row, so each probe is read into a row twice in one call of
				// this method.
				this.InitProbeData(exclDataPrb, prb);

				//  ---Гранулометрия
				var val = exclDataPrb.DiameterLess0005;
				// Null and zero values are neither counted as excluded nor added to the
				// statistics, so a zero fraction does not pull the mean down.
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					// A flagged value is only counted as rejected. It never reaches the
					// accumulator, so it changes neither the mean nor the count of this fraction.
					if(exclDataPrb.IsExludedDiameterLess0005)
					{
						cntExcl_DiameterLess0005 ++;
					}
					else
					{
						cntGranDiamLess0005 ++;
						// The accepted sample is read again, this time from prb.Gran, and that
						// value is the one added to the accumulator. The scratch row's value has
						// only decided whether the probe passes. The other locally handled
						// fractions add the scratch row's value directly.
						val = prb.Gran.DiameterLess0005;
						gsADiamLess0005.Add(val.Value);
					}
				}
				// The next locally handled fraction, under the same rule: null and zero values are
				// skipped, flagged values are counted as rejected, and the rest are counted and
				// accumulated.
				val = exclDataPrb.DiameterFrom005To0005;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					if(exclDataPrb.IsExludedDiameterFrom005To0005)
					{
						cntExcl_DiameterFrom005To0005 ++ ;
					}
					else
					{
						// Each accepted probe adds one sample, the sum of its two sub-fractions.
						// Example: 3.0 and 5.0 from one probe give a sample of 8.0 and a count of 1.
						cntGranDiamFrom005To0005 ++;
						gsADiamFrom005To0005.Add(val.Value);
					}
				}
				// For this fraction only rejections are counted here. Its report statistics come
				// from Ige.Normatives further down.
				val = exclDataPrb.DiameterFrom005To01;
				// All three conditions must hold, so a flagged value that is null, or zero by
				// IsNotZero, is not counted as rejected. Accepted values of this fraction are
				// neither counted nor accumulated in this method.
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value) && exclDataPrb.IsExludedDiameterFrom005To01)
				{
						cntExcl_DiameterFrom005To01 ++;
				}
				val = exclDataPrb.DiameterFrom01To025;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value) && exclDataPrb.IsExludedDiameterFrom01To025)
				{
						cntExcl_DiameterFrom01To025 ++;
				}
				val = exclDataPrb.DiameterFrom025To05;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value) && exclDataPrb.IsExludedDiameterFrom025To05)
				{
					cntExcl_DiameterFrom025To05 ++;
				}
				val = exclDataPrb.DiameterFrom05To2;
				// The From05To2 fraction is handled locally like the two finer ones above. Its
				// accepted values feed cntGranDiamFrom05To2 and gsADiamFrom05To2, which later fill
				// its Count, Normative, Max, Min, Average and Variation columns.
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value) )
				{
					if(exclDataPrb.IsExludedDiameterFrom05To2)
					{
						cntExcl_DiameterFrom05To2 ++;
					}
					else
					{
						// As with the finer fraction, each accepted probe adds one sample: the sum
						// of its 0.5–1 and 1–2 sub-fractions.
						cntGranDiamFrom05To2 ++;
						gsADiamFrom05To2.Add(val.Value);
					}
				}
				// The fractions from here to the end of this group follow the rejection-only rule
				// of the From005To01 block. Only a non-null, non-zero, flagged value increments a
				// counter.
				val = exclDataPrb.DiameterFrom2To5;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value) && exclDataPrb.IsExludedDiameterFrom2To5)
				{
					cntExcl_DiameterFrom2To5 ++;
				}
				val = exclDataPrb.DiameterFrom5To10;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value) && exclDataPrb.IsExludedDiameterFrom5To10)
				{
					cntExcl_DiameterFrom5To10 ++;
				}
				val = exclDataPrb.DiameterMore10;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value) && exclDataPrb.IsExludedDiameterMore10)
				{
					cntExcl_DiameterMore10 ++;
				}

				//  ---Физ/механ свойства
				val = exclDataPrb.E000P;
				// Compression values at each load step have no entry read from Ige.Normatives.
				// Their statistics are built here from the accepted values only.
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					// Example for one load step over five probes, with E000P values 2.1, 0, null,
					// 3.4 (flagged) and 2.9. gs000P receives 2.1 and 2.9, cntExcl_E000P becomes 1,
					// and the zero and the null are counted nowhere. The rows then show CountE000P
					// as 2 and ExlCountE000P as 1.
					if(exclDataPrb.IsExludedE000P)
					{
						cntExcl_E000P ++;
					}
					else
					{
						gs000P.Add(exclDataPrb.E000P.Value);
					}
				}
				// E100P through E300Pw repeat the E000P block, each with its own flag, counter and
				// accumulator. A value rejected at one load step does not remove the same probe's
				// values at the other load steps.
				val = exclDataPrb.E100P;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					if(exclDataPrb.IsExludedE100P)
					{
						cntExcl_E100P ++;
					}
					else
					{
						gs100P.Add(exclDataPrb.E100P.Value);
					}
				}
				val = exclDataPrb.E150P;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					if(exclDataPrb.IsExludedE150P)
					{
						cntExcl_E150P ++;
					}
					else
					{
						gs150P.Add(exclDataPrb.E150P.Value);
					}
				}
				val = exclDataPrb.E200P;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					if(exclDataPrb.IsExludedE200P)
					{
						cntExcl_E200P ++;
					}
					else
					{
						gs200P.Add(exclDataPrb.E200P.Value);
					}
				}
				val = exclDataPrb.E250P;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					if(exclDataPrb.IsExludedE250P)
					{
						cntExcl_E250P ++;
					}
					else
					{
						gs250P.Add(exclDataPrb.E250P.Value);
					}
				}
				val = exclDataPrb.E300P;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					if(exclDataPrb.IsExludedE300P)
					{
						cntExcl_E300P ++;
					}
					else
					{
						gs300P.Add(exclDataPrb.E300P.Value);
					}
				}
				val = exclDataPrb.E300Pw;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					if(exclDataPrb.IsExludedE300Pw)
					{
						cntExcl_E300Pw ++;
					}
					else
					{
						gs300Pw.Add(exclDataPrb.E300Pw.Value);
					}
				}
				val = exclDataPrb.Mk;
				if (val != null && Common.Utils.MathUtils.IsNotZero(val.Value))
				{
					// Mk follows the compression rule: null and zero values are skipped, flagged
					// values counted, the rest accumulated. gsAMk is the last sample handed to
					// safetyStat before the second pass.
					if(exclDataPrb.IsExludedMk)
					{
						cntExcl_Mk ++;
					}
					else
					{
						gsAMk.Add(exclDataPrb.Mk.Value);
					}
				}

				// Unlike the blocks above, these checks have no zero test, so an excluded value of
				// 0 is still counted as rejected. Only the rejection count is gathered, because
				// the statistics come from Ige.Normatives.
				val = exclDataPrb.W;
				// val is read only by the null test. Among non-null values, the flag alone
				// decides, and a null value is never counted even when its flag is set.
				if (val != null && exclDataPrb.IsExludedW)
				{
					cntExcl_W ++;
				}
				val = exclDataPrb.Wl;
				if (val != null && exclDataPrb.IsExludedWl)
				{
					cntExcl_Wl ++;
				}
				val = exclDataPrb.Wp;
				if (val != null && exclDataPrb.IsExludedWp)
				{
					cntExcl_Wp ++;
				}
				val = exclDataPrb.Ip;
				if (val != null && exclDataPrb.IsExludedIp)
				{
					cntExcl_Ip ++;
				}
				val = exclDataPrb.Il;
				if (val != null && exclDataPrb.IsExludedIl)
				{
					cntExcl_Il ++;
				}
				val = exclDataPrb.P;
				if (val != null && exclDataPrb.IsExludedP)
				{
					cntExcl_P ++;
				}
				val = exclDataPrb.Pd;
				if (val != null && exclDataPrb.IsExludedPd)
				{
					cntExcl_Pd ++;
				}
				val = exclDataPrb.Ps;
				if (val != null && exclDataPrb.IsExludedPs)
				{
					cntExcl_Ps ++;
				}
				// E here is a parameter of its own, separate from the compression values above.
				// Its statistics are read from Ige.Normatives under CalcedIgeE; only its
				// rejections are counted here.
				val = exclDataPrb.E;
				if (val != null && exclDataPrb.IsExludedE)
				{
					cntExcl_E ++;
				}
				val = exclDataPrb.N;
				if (val != null && exclDataPrb.IsExludedN)
				{
					cntExcl_N ++;
				}
				val = exclDataPrb.Sr;
				if (val != null && exclDataPrb.IsExludedSr)
				{
					cntExcl_Sr ++;
				}
				val = exclDataPrb.Ir;
				if (val != null && exclDataPrb.IsExludedIr)
				{
					cntExcl_Ir ++;
				}
				val = exclDataPrb.Ddp;
				if (val != null && exclDataPrb.IsExludedDdp)
				{
					cntExcl_Ddp ++;
				}
				val = exclDataPrb.Ad;
				if (val != null && exclDataPrb.IsExludedAd)
				{
					cntExcl_Ad ++;
				}
				val = exclDataPrb.Aw;
				if (val != null && exclDataPrb.IsExludedAw)
				{
					cntExcl_Aw ++;
				}
				// KfMin and KfMax are counted separately from Kf further down. Each has its own
				// flag, its own counter and its own Normatives entry.
				val = exclDataPrb.KfMin;
				if (val != null && exclDataPrb.IsExludedKfMin)
				{
					cntExcl_KfMin ++;
				}
				val = exclDataPrb.KfMax;
				if (val != null && exclDataPrb.IsExludedKfMax)
				{
					cntExcl_KfMax ++;
				}
				val = exclDataPrb.Pmin;
				if (val != null && exclDataPrb.IsExludedPmin)
				{
					cntExcl_Pmin ++;
				}
				val = exclDataPrb.Pmax;
				if (val != null && exclDataPrb.IsExludedPmax)
				{
					cntExcl_Pmax ++;
				}
				val = exclDataPrb.GaCu;
				if (val != null && exclDataPrb.IsExludedGaCu)
				{
					cntExcl_GaCu ++;
				}
				val = exclDataPrb.Wopt;
				if (val != null && exclDataPrb.IsExludedWopt)
				{
					cntExcl_Wopt ++;
				}
				val = exclDataPrb.Pdmax;
				// The scratch row calls this value Pdmax, while its flag, its counter and its
				// Normatives key use PdMax or Pdmax. All of them refer to the same parameter in
				// this method.
				if (val != null && exclDataPrb.IsExludedPdMax)
				{
					cntExcl_PdMax ++;
				}
				// The shear rejections are counted from the scratch row's ShiftFi and ShiftC
				// values. ShiftName is not consulted here, so these counts do not depend on which
				// scheme is selected after the loop.
				val = exclDataPrb.ShiftFi;
				if (val != null && exclDataPrb.IsExludedShiftFi)
				{
					cntExcl_ShiftFi++;
				}
				val = exclDataPrb.ShiftC;
				if (val != null && exclDataPrb.IsExludedShiftC)
				{
					cntExcl_ShiftC++;
				}
				val = exclDataPrb.Kf;
				if (val != null && exclDataPrb.IsExludedKf)
				{
					cntExcl_Kf ++;
				}
				// Ek and EkMk are parameters separate from Mk. Their rejection counts are gathered
				// here, but their statistics come from Ige.Normatives, unlike Mk, whose statistics
				// are built locally.
				val = exclDataPrb.Ek;
				if (val != null && exclDataPrb.IsExludedEk)
				{
					cntExcl_Ek ++;
				}
				val = exclDataPrb.EkMk;
				if (val != null && exclDataPrb.IsExludedEkMk)
				{
					cntExcl_EkMk ++;
				}
				val = exclDataPrb.SigPr;
				if (val != null && exclDataPrb.IsExludedSigPr)
				{
					cntExcl_SigPr ++;
				}
				val = exclDataPrb.Kfr;
				if (val != null && exclDataPrb.IsExludedKfr)
				{
					cntExcl_Kfr ++;
				}
				val = exclDataPrb.Humus;
				if (val != null && exclDataPrb.IsExludedHumus)
				{
					cntExcl_Humus ++;
				}
				// Kwrt is the last parameter of the first pass. Once the loop ends, every counter
				// and accumulator above is final, and every row of the second pass reads them
				// unchanged.
				val = exclDataPrb.Kwrt;
				if (val != null && exclDataPrb.IsExludedKwrt)
				{
					cntExcl_Kwrt ++;
				}
			}

			// Both stay null when no probe has a module range.
			AddParam("Ep1", nmin);
			AddParam("Ep2", nmax);

			//  ---- Выбор параметров среза
			SoilProbeParams? shiftFiParam = null;
			// Every branch below sets both keys together, so a non-null shiftFiParam means
			// shiftCParam has a value too. The second pass relies on this: it tests only
			// shiftFiParam before reading shiftCParam.Value.
			SoilProbeParams? shiftCParam = null;
			// ShiftName is compared with ordinal string equality. When it matches none of the six
			// names, both keys stay null. In that case every shear column keeps its default,
			// except CountShiftFi and CountShiftC, which are set to 0.
			if (ShiftName == "Kp")
			{
				// Kp is the only scheme that maps to the unsuffixed CalcedIgeShiftFi and
				// CalcedIgeShiftC keys. The other schemes use keys that carry their own name.
				shiftFiParam = SoilProbeParams.CalcedIgeShiftFi;
				shiftCParam = SoilProbeParams.CalcedIgeShiftC;
			}
			else if (ShiftName == "Kv")
			{
				shiftFiParam = SoilProbeParams.CalcedIgeShiftKvFi;
				shiftCParam = SoilProbeParams.CalcedIgeShiftKvC;
			}
			else if (ShiftName == "Kzv")
			{
				shiftFiParam = SoilProbeParams.CalcedIgeShiftKzvFi;
				shiftCParam = SoilProbeParams.CalcedIgeShiftKzvC;
			}
			else if (ShiftName == "Np")
			{
				shiftFiParam = SoilProbeParams.CalcedIgeShiftNpFi;
				shiftCParam = SoilProbeParams.CalcedIgeShiftNpC;
			}
			else if (ShiftName == "Nv")
			{
				shiftFiParam = SoilProbeParams.CalcedIgeShiftNvFi;
				shiftCParam = SoilProbeParams.CalcedIgeShiftNvC;
			}
			else if (ShiftName == "Nzv")
			{
				shiftFiParam = SoilProbeParams.CalcedIgeShiftNzvFi;
				shiftCParam = SoilProbeParams.CalcedIgeShiftNzvC;
			}

			// Twelve results per sample: six design values from CalculatedValue and six safety
			// ratios from SafetyRatio, one for each Alpha level A085, A090, A095, A0975, A098 and
			// A099. They are worked out once here and copied into every row of the second pass.
			double? asCalced000P085 = null;
			double? asCalced000P090 = null;
			double? asCalced000P095 = null;
			double? asCalced000P0975 = null;
			double? asCalced000P098 = null;
			double? asCalced000P099 = null;
			double? asSafetyK000P085 = null;
			double? asSafetyK000P090 = null;
			double? asSafetyK000P095 = null;
			double? asSafetyK000P0975 = null;
			double? asSafetyK000P098 = null;
			double? asSafetyK000P099 = null;
			// Design values and safety ratios for each load step are worked out here, because
			// Ige.Normatives holds none for compression. The block runs only when the sample has
			// both a mean and a variation coefficient. Otherwise all twelve values stay null and
			// their report cells stay empty.
			if(gs000P.Mean != null && gs000P.VariationCoefficient != null)
			{
				// safetyStat is one shared object. Each block re-initializes it with its own
				// count, mean and variation before reading results, so the blocks must keep this
				// initialize-then-read order.
				safetyStat.Initialize(gs000P.Count, (double)gs000P.Mean, (double)gs000P.VariationCoefficient, false);
				// CalculatedValue fills the Calced columns and SafetyRatio the SafetyK columns of
				// this load step. The Alpha level is the only argument; the sample is the one just
				// given to Initialize.
				asCalced000P085 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A085);
				asCalced000P090 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A090);
				asCalced000P095 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A095);
				asCalced000P0975 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A0975);
				asCalced000P098 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A098);
				asCalced000P099 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A099);
				asSafetyK000P085 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A085);
				asSafetyK000P090 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A090);
				asSafetyK000P095 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A095);
				asSafetyK000P0975 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A0975);
				asSafetyK000P098 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A098);
				asSafetyK000P099 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A099);
			}

			// E100P block. The results of the previous block are already held in their own locals,
			// so initializing safetyStat again here cannot change them.
			double? asCalced100P085 = null;
			double? asCalced100P090 = null;
			double? asCalced100P095 = null;
			double? asCalced100P0975 = null;
			double? asCalced100P098 = null;
			double? asCalced100P099 = null;
			double? asSafetyK100P085 = null;
			double? asSafetyK100P090 = null;
			double? asSafetyK100P095 = null;
			double? asSafetyK100P0975 = null;
			double? asSafetyK100P098 = null;
			double? asSafetyK100P099 = null;
			if(gs100P.Mean != null && gs100P.VariationCoefficient != null)
			{
				// Passes this sample's count, mean and variation coefficient. The casts to double
				// are safe only because the test above has already ruled out null for both values.
				safetyStat.Initialize(gs100P.Count, (double)gs100P.Mean, (double)gs100P.VariationCoefficient, false);
				asCalced100P085 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A085);
				asCalced100P090 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A090);
				asCalced100P095 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A095);
				asCalced100P0975 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A0975);
				asCalced100P098 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A098);
				asCalced100P099 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A099);
				asSafetyK100P085 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A085);
				asSafetyK100P090 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A090);
				asSafetyK100P095 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A095);
				asSafetyK100P0975 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A0975);
				asSafetyK100P098 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A098);
				asSafetyK100P099 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A099);
			}

			// E150P block. When gs150P has no mean or no variation, only this block is skipped.
			// Its twelve locals stay null, while the other load steps may still be filled.
			double? asCalced150P085 = null;
			double? asCalced150P090 = null;
			double? asCalced150P095 = null;
			double? asCalced150P0975 = null;
			double? asCalced150P098 = null;
			double? asCalced150P099 = null;
			double? asSafetyK150P085 = null;
			double? asSafetyK150P090 = null;
			double? asSafetyK150P095 = null;
			double? asSafetyK150P0975 = null;
			double? asSafetyK150P098 = null;
			double? asSafetyK150P099 = null;
			if(gs150P.Mean != null && gs150P.VariationCoefficient != null)
			{
				safetyStat.Initialize(gs150P.Count, (double)gs150P.Mean, (double)gs150P.VariationCoefficient, false);
				asCalced150P085 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A085);
				asCalced150P090 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A090);
				asCalced150P095 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A095);
				asCalced150P0975 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A0975);
				asCalced150P098 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A098);
				asCalced150P099 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A099);
				asSafetyK150P085 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A085);
				asSafetyK150P090 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A090);
				asSafetyK150P095 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A095);
				asSafetyK150P0975 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A0975);
				asSafetyK150P098 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A098);
				asSafetyK150P099 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A099);
			}

			double? asCalced200P085 = null;
			double? asCalced200P090 = null;
			double? asCalced200P095 = null;
			double? asCalced200P0975 = null;
			double? asCalced200P098 = null;
			double? asCalced200P099 = null;
			double? asSafetyK200P085 = null;
			double? asSafetyK200P090 = null;
			double? asSafetyK200P095 = null;
			double? asSafetyK200P0975 = null;
			double? asSafetyK200P098 = null;
			double? asSafetyK200P099 = null;
			if(gs200P.Mean != null && gs200P.VariationCoefficient != null)
			{
				safetyStat.Initialize(gs200P.Count, (double)gs200P.Mean, (double)gs200P.VariationCoefficient, false);
				asCalced200P085 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A085);
				asCalced200P090 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A090);
				asCalced200P095 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A095);
				asCalced200P0975 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A0975);
				asCalced200P098 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A098);
				asCalced200P099 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A099);
				asSafetyK200P085 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A085);
				asSafetyK200P090 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A090);
				asSafetyK200P095 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A095);
				asSafetyK200P0975 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A0975);
				asSafetyK200P098 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A098);
				asSafetyK200P099 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A099);
			}

			double? asCalced250P085 = null;
			double? asCalced250P090 = null;
			double? asCalced250P095 = null;
			double? asCalced250P0975 = null;
			double? asCalced250P098 = null;
			double? asCalced250P099 = null;
			double? asSafetyK250P085 = null;
			double? asSafetyK250P090 = null;
			double? asSafetyK250P095 = null;
			double? asSafetyK250P0975 = null;
			double? asSafetyK250P098 = null;
			double? asSafetyK250P099 = null;
			if(gs250P.Mean != null && gs250P.VariationCoefficient != null)
			{
				safetyStat.Initialize(gs250P.Count, (double)gs250P.Mean, (double)gs250P.VariationCoefficient, false);
				asCalced250P085 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A085);
				asCalced250P090 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A090);
				asCalced250P095 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A095);
				asCalced250P0975 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A0975);
				asCalced250P098 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A098);
				asCalced250P099 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A099);
				asSafetyK250P085 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A085);
				asSafetyK250P090 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A090);
				asSafetyK250P095 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A095);
				asSafetyK250P0975 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A0975);
				asSafetyK250P098 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A098);
				asSafetyK250P099 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A099);
			}

			double? asCalced300P085 = null;
			double? asCalced300P090 = null;
			double? asCalced300P095 = null;
			double? asCalced300P0975 = null;
			double? asCalced300P098 = null;
			double? asCalced300P099 = null;
			double? asSafetyK300P085 = null;
			double? asSafetyK300P090 = null;
			double? asSafetyK300P095 = null;
			double? asSafetyK300P0975 = null;
			double? asSafetyK300P098 = null;
			double? asSafetyK300P099 = null;
			if(gs300P.Mean != null && gs300P.VariationCoefficient != null)
			{
				safetyStat.Initialize(gs300P.Count, (double)gs300P.Mean, (double)gs300P.VariationCoefficient, false);
				asCalced300P085 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A085);
				asCalced300P090 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A090);
				asCalced300P095 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A095);
				asCalced300P0975 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A0975);
				asCalced300P098 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A098);
				asCalced300P099 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A099);
				asSafetyK300P085 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A085);
				asSafetyK300P090 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A090);
				asSafetyK300P095 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A095);
				asSafetyK300P0975 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A0975);
				asSafetyK300P098 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A098);
				asSafetyK300P099 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A099);
			}

			// E300Pw gets its own block and its own locals, marked by a trailing W, kept apart
			// from the E300P results. Its columns are filled from these locals only.
			double? asCalced300P085W = null;
			double? asCalced300P090W = null;
			double? asCalced300P095W = null;
			double? asCalced300P0975W = null;
			double? asCalced300P098W = null;
			double? asCalced300P099W = null;
			double? asSafetyK300P085W = null;
			double? asSafetyK300P090W = null;
			double? asSafetyK300P095W = null;
			double? asSafetyK300P0975W = null;
			double? asSafetyK300P098W = null;
			double? asSafetyK300P099W = null;
			if(gs300Pw.Mean != null && gs300Pw.VariationCoefficient != null)
			{
				safetyStat.Initialize(gs300Pw.Count, (double)gs300Pw.Mean, (double)gs300Pw.VariationCoefficient, false);
				asCalced300P085W = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A085);
				asCalced300P090W = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A090);
				asCalced300P095W = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A095);
				asCalced300P0975W = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A0975);
				asCalced300P098W = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A098);
				asCalced300P099W = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A099);
				asSafetyK300P085W = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A085);
				asSafetyK300P090W = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A090);
				asSafetyK300P095W = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A095);
				asSafetyK300P0975W = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A0975);
				asSafetyK300P098W = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A098);
				asSafetyK300P099W = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A099);
			}

			// The same design-value calculation, applied to the Mk sample.
			double? asCalcedMk085 = null;
			double? asCalcedMk090 = null;
			double? asCalcedMk095 = null;
			double? asCalcedMk0975 = null;
			double? asCalcedMk098 = null;
			double? asCalcedMk099 = null;
			double? asSafetyKMk085 = null;
			double? asSafetyKMk090 = null;
			double? asSafetyKMk095 = null;
			double? asSafetyKMk0975 = null;
			double? asSafetyKMk098 = null;
			double? asSafetyKMk099 = null;
			if(gsAMk.Mean != null && gsAMk.VariationCoefficient != null)
			{
				// The Mk initialization is the last one. Nothing after this block reads
				// safetyStat, so its final state holds the Mk sample.
				safetyStat.Initialize(gsAMk.Count, (double)gsAMk.Mean, (double)gsAMk.VariationCoefficient, false);
				asCalcedMk085 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A085);
				asCalcedMk090 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A090);
				asCalcedMk095 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A095);
				asCalcedMk0975 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A0975);
				asCalcedMk098 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A098);
				asCalcedMk099 = safetyStat.CalculatedValue(SafetyStatistics.Alpha.A099);
				asSafetyKMk085 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A085);
				asSafetyKMk090 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A090);
				asSafetyKMk095 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A095);
				asSafetyKMk0975 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A0975);
				asSafetyKMk098 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A098);
				asSafetyKMk099 = safetyStat.SafetyRatio(SafetyStatistics.Alpha.A099);
			}

			// Second pass. p numbers the rows 1, 2, 3… in probe order, so ProbeId is a position,
			// not a stored identifier.
			int p = 0;
			// Second pass over the same list and in the same order. Each iteration builds one
			// complete row.
			foreach (var prb in lstPrbs)
			{
				// A fresh row for every probe. Any field not assigned below keeps the default of
				// CalcedIgeInfo: the shear statistics when no scheme was chosen, and Hole when the
				// probe has none.
				var cInfo = new CalcedIgeInfo();
				// Every row gets the same layer-wide values below. Only the probe-specific fields
				// set near the end differ from row to row.
				cInfo.IgeId = 0;
				// Pre-increment, so the first row gets ProbeId 1 and the last gets the number of
				// filtered probes. IgeId, set just above, is 0 in every row.
				cInfo.ProbeId = ++p;
				//  ---- Гранулометрия
				cInfo.CountDiameterLess0005 = cntGranDiamLess0005;
				cInfo.CountDiameterFrom005To0005 = cntGranDiamFrom005To0005;
				// Ige.Normatives is indexed first by parameter and then by NormParam key. Its
				// results go straight into nullable columns here, and further down some are
				// multiplied by 100, where a null stays null.
				cInfo.CountDiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.CountNormative0];
				cInfo.CountDiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.CountNormative0];
				cInfo.CountDiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.CountNormative0];
				cInfo.CountDiameterFrom05To2 = cntGranDiamFrom05To2;
				cInfo.CountDiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.CountNormative0];
				cInfo.CountDiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.CountNormative0];
				cInfo.CountDiameterMore10 = cntGranDiamMore10;

				//  ---- Физ/механ свойства
				cInfo.CountW = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.CountNormative0];
				cInfo.CountWl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.CountNormative0];
				cInfo.CountWp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.CountNormative0];
				cInfo.CountIp = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.CountNormative0];
				cInfo.CountIl = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.CountNormative0];
				cInfo.CountP = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.CountNormative0];
				cInfo.CountPd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.CountNormative0];
				cInfo.CountPs = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.CountNormative0];
				cInfo.CountE = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.CountNormative0];
				cInfo.CountN = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.CountNormative0];
				cInfo.CountSr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.CountNormative0];
				cInfo.CountIr = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.CountNormative0];
				cInfo.CountDdp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.CountNormative0];
				cInfo.CountAd = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.CountNormative0];
				cInfo.CountAw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.CountNormative0];
				cInfo.CountKfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.CountNormative0];
				cInfo.CountKfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.CountNormative0];
				cInfo.CountPmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.CountNormative0];
				cInfo.CountPmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.CountNormative0];
				cInfo.CountGaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.CountNormative0];
				cInfo.CountWopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.CountNormative0];
				cInfo.CountPdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.CountNormative0];
				// The shear counts default to 0 when no scheme was selected. When one was, the
				// normative count is truncated to a whole number, and null stays null.
				cInfo.CountShiftFi = 0.0;
				cInfo.CountShiftC = 0.0;
				if (shiftFiParam != null)
				{
					// Example: a CountNormative0 of 5.0 becomes 5, and one of 4.9 becomes 4,
					// because the int cast drops the fraction. The Fi and C counts come from the
					// two keys of the same selected scheme.
					var cntShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.CountNormative0];
					var cntShiftC = Ige.Normatives[shiftCParam.Value][NormParam.CountNormative0];
					// The (double?)null branch keeps the conditional nullable, so the int result
					// is widened back to a double and the column receives a whole number or null.
					cInfo.CountShiftFi = cntShiftFi == null ? (double?)null : (int)cntShiftFi.Value;
					cInfo.CountShiftC = cntShiftC == null ? (double?)null : (int)cntShiftC.Value;
				}
				// Compression and Mk counts are the number of accepted samples after exclusion,
				// not the number of probes.
				cInfo.CountE000P = gs000P.Count;
				cInfo.CountE100P = gs100P.Count;
				cInfo.CountE150P = gs150P.Count;
				cInfo.CountE200P = gs200P.Count;
				cInfo.CountE250P = gs250P.Count;
				cInfo.CountE300P = gs300P.Count;
				cInfo.CountE300Pw = gs300Pw.Count;
				// Kf sits among locally counted values but reads its count from Ige.Normatives,
				// like every other non-compression parameter apart from Mk.
				cInfo.CountKf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.CountNormative0];
				cInfo.CountMk = gsAMk.Count;
				cInfo.CountEk = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.CountNormative0];
				cInfo.CountEkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.CountNormative0];
				cInfo.CountSigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.CountNormative0];
				cInfo.CountKwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.CountNormative0];
				cInfo.CountKfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.CountNormative0];
				cInfo.CountHumus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.CountNormative0];

				//  ---- Гранулометрия
				cInfo.ExlCountDiameterLess0005 = cntExcl_DiameterLess0005;
				cInfo.ExlCountDiameterFrom005To0005 = cntExcl_DiameterFrom005To0005;
				cInfo.ExlCountDiameterFrom005To01 = cntExcl_DiameterFrom005To01;
				cInfo.ExlCountDiameterFrom01To025 = cntExcl_DiameterFrom01To025;
				cInfo.ExlCountDiameterFrom025To05 = cntExcl_DiameterFrom025To05;
				cInfo.ExlCountDiameterFrom05To2 = cntExcl_DiameterFrom05To2;
				cInfo.ExlCountDiameterFrom2To5 = cntExcl_DiameterFrom2To5;
				cInfo.ExlCountDiameterFrom5To10 = cntExcl_DiameterFrom5To10;
				cInfo.ExlCountDiameterMore10 = cntExcl_DiameterMore10;

				//  ---- Физ/механ свойства
				cInfo.ExlCountW = cntExcl_W;
				cInfo.ExlCountWl = cntExcl_Wl;
				cInfo.ExlCountWp = cntExcl_Wp;
				cInfo.ExlCountIp = cntExcl_Ip;
				cInfo.ExlCountIl = cntExcl_Il;
				cInfo.ExlCountP = cntExcl_P;
				cInfo.ExlCountPd = cntExcl_Pd;
				cInfo.ExlCountPs = cntExcl_Ps;
				cInfo.ExlCountE = cntExcl_E;
				cInfo.ExlCountN = cntExcl_N;
				cInfo.ExlCountSr = cntExcl_Sr;
				cInfo.ExlCountIr = cntExcl_Ir;
				cInfo.ExlCountDdp = cntExcl_Ddp;
				cInfo.ExlCountAd = cntExcl_Ad;
				cInfo.ExlCountAw = cntExcl_Aw;
				cInfo.ExlCountKfMin = cntExcl_KfMin;
				cInfo.ExlCountKfMax = cntExcl_KfMax;
				cInfo.ExlCountPmin = cntExcl_Pmin;
				cInfo.ExlCountPmax = cntExcl_Pmax;
				cInfo.ExlCountGaCu = cntExcl_GaCu;
				cInfo.ExlCountWopt = cntExcl_Wopt;
				cInfo.ExlCountPdMax = cntExcl_PdMax;
				// The shear rejection counts are copied even when no scheme was selected, unlike
				// the shear statistics, which keep their defaults in that case.
				cInfo.ExlCountShiftFi = cntExcl_ShiftFi;
				cInfo.ExlCountShiftC = cntExcl_ShiftC;
				cInfo.ExlCountE000P = cntExcl_E000P;
				cInfo.ExlCountE100P = cntExcl_E100P;
				cInfo.ExlCountE150P = cntExcl_E150P;
				cInfo.ExlCountE200P = cntExcl_E200P;
				cInfo.ExlCountE250P = cntExcl_E250P;
				cInfo.ExlCountE300P = cntExcl_E300P;
				cInfo.ExlCountE300Pw = cntExcl_E300Pw;
				cInfo.ExlCountKf = cntExcl_Kf;
				cInfo.ExlCountMk = cntExcl_Mk;
				cInfo.ExlCountEk = cntExcl_Ek;
				cInfo.ExlCountEkMk = cntExcl_EkMk;
				cInfo.ExlCountSigPr = cntExcl_SigPr;
				cInfo.ExlCountKwrt = cntExcl_Kwrt;
				cInfo.ExlCountKfr = cntExcl_Kfr;
				cInfo.ExlCountHumus = cntExcl_Humus;

				//  ---- Гранулометрия
				cInfo.NormativeDiameterLess0005 = gsADiamLess0005.Mean;
				cInfo.NormativeDiameterFrom005To0005 = gsADiamFrom005To0005.Mean;
				cInfo.NormativeDiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.CountNormative1];
				cInfo.NormativeDiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.CountNormative1];
				cInfo.NormativeDiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.CountNormative1];
				cInfo.NormativeDiameterFrom05To2 = gsADiamFrom05To2.Mean;
				cInfo.NormativeDiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.CountNormative1];
				cInfo.NormativeDiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.CountNormative1];
				cInfo.NormativeDiameterMore10 = gsADiamMore10.Mean;

				//  ---- Физ/механ свойства
				cInfo.NormativeW = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.CountNormative1] * 100.0;
				cInfo.NormativeWl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.CountNormative1] * 100.0;
				cInfo.NormativeWp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.CountNormative1] * 100.0;
				cInfo.NormativeIp = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.CountNormative1] * 100.0;
				cInfo.NormativeIl = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.CountNormative1];
				cInfo.NormativeP = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.CountNormative1];
				cInfo.NormativePd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.CountNormative1];
				cInfo.NormativePs = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.CountNormative1];
				cInfo.NormativeE = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.CountNormative1];
				cInfo.NormativeN = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.CountNormative1];
				cInfo.NormativeSr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.CountNormative1];
				cInfo.NormativeIr = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.CountNormative1];
				cInfo.NormativeDdp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.CountNormative1];
				cInfo.NormativeAd = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.CountNormative1];
				cInfo.NormativeAw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.CountNormative1];
				cInfo.NormativeKfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.CountNormative1];
				cInfo.NormativeKfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.CountNormative1];
				cInfo.NormativePmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.CountNormative1];
				cInfo.NormativePmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.CountNormative1];
				cInfo.NormativeGaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.CountNormative1];
				cInfo.NormativeWopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.CountNormative1];
				cInfo.NormativePdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.CountNormative1];
				// The shear columns are written only when a scheme was selected. Otherwise they
				// keep the defaults of CalcedIgeInfo.
				if (shiftFiParam != null)
				{
					// Fi and C are read under the keys of the selected scheme, so the report shows
					// the statistics of that one scheme only.
					cInfo.NormativeShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.CountNormative1];
					cInfo.NormativeShiftC = Ige.Normatives[shiftCParam.Value][NormParam.CountNormative1];
				}
				// Compression normatives are the local means of the accepted values.
				// Ige.Normatives is not read for them, and each one is null or set independently
				// of the other load steps.
				cInfo.NormativeE000P = gs000P.Mean;
				cInfo.NormativeE100P = gs100P.Mean;
				cInfo.NormativeE150P = gs150P.Mean;
				cInfo.NormativeE200P = gs200P.Mean;
				cInfo.NormativeE250P = gs250P.Mean;
				cInfo.NormativeE300P = gs300P.Mean;
				cInfo.NormativeE300Pw = gs300Pw.Mean;
				cInfo.NormativeKf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.CountNormative1];
				// The Mk normative is the local mean, while Ek and EkMk below read theirs from
				// Ige.Normatives.
				cInfo.NormativeMk = gsAMk.Mean;
				cInfo.NormativeEk = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.CountNormative1];
				cInfo.NormativeEkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.CountNormative1];
				cInfo.NormativeSigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.CountNormative1];
				cInfo.NormativeKwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.CountNormative1];
				cInfo.NormativeKfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.CountNormative1];
				cInfo.NormativeHumus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.CountNormative1];

				//  ---- Гранулометрия
				cInfo.MaxDiameterLess0005 = gsADiamLess0005.Max;
				cInfo.MaxDiameterFrom005To0005 = gsADiamFrom005To0005.Max;
				cInfo.MaxDiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.MaxNormative];
				cInfo.MaxDiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.MaxNormative];
				cInfo.MaxDiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.MaxNormative];
				cInfo.MaxDiameterFrom05To2 = gsADiamFrom05To2.Max;
				cInfo.MaxDiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.MaxNormative];
				cInfo.MaxDiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.MaxNormative];
				cInfo.MaxDiameterMore10 = gsADiamMore10.Max;

				//  ---- Физ/механ свойства
				cInfo.MaxW = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.MaxNormative] * 100.0;
				cInfo.MaxWl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.MaxNormative] * 100.0;
				cInfo.MaxWp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.MaxNormative] * 100.0;
				cInfo.MaxIp = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.MaxNormative] * 100.0;
				cInfo.MaxIl = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.MaxNormative];
				cInfo.MaxP = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.MaxNormative];
				cInfo.MaxPd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.MaxNormative];
				cInfo.MaxPs = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.MaxNormative];
				cInfo.MaxE = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.MaxNormative];
				cInfo.MaxN = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.MaxNormative];
				cInfo.MaxSr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.MaxNormative];
				cInfo.MaxIr = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.MaxNormative];
				cInfo.MaxDdp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.MaxNormative];
				cInfo.MaxAd = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.MaxNormative];
				cInfo.MaxAw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.MaxNormative];
				cInfo.MaxKfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.MaxNormative];
				cInfo.MaxKfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.MaxNormative];
				cInfo.MaxPmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.MaxNormative];
				cInfo.MaxPmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.MaxNormative];
				cInfo.MaxGaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.MaxNormative];
				cInfo.MaxWopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.MaxNormative];
				cInfo.MaxPdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.MaxNormative];
				if (shiftFiParam != null)
				{
					cInfo.MaxShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.MaxNormative];
					cInfo.MaxShiftC = Ige.Normatives[shiftCParam.Value][NormParam.MaxNormative];
				}
				cInfo.MaxE000P = gs000P.Max;
				cInfo.MaxE100P = gs100P.Max;
				cInfo.MaxE150P = gs150P.Max;
				cInfo.MaxE200P = gs200P.Max;
				cInfo.MaxE250P = gs250P.Max;
				cInfo.MaxE300P = gs300P.Max;
				cInfo.MaxE300Pw = gs300Pw.Max;
				cInfo.MaxKf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.MaxNormative];
				cInfo.MaxMk = gsAMk.Max;
				cInfo.MaxEk = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.MaxNormative];
				cInfo.MaxEkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.MaxNormative];
				cInfo.MaxSigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.MaxNormative];
				cInfo.MaxKwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.MaxNormative];
				cInfo.MaxKfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.MaxNormative];
				cInfo.MaxHumus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.MaxNormative];

				//  ---- Гранулометрия
				cInfo.MinDiameterLess0005 = gsADiamLess0005.Min;
				cInfo.MinDiameterFrom005To0005 = gsADiamFrom005To0005.Min;
				cInfo.MinDiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.MinNormative];
				cInfo.MinDiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.MinNormative];
				cInfo.MinDiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.MinNormative];
				cInfo.MinDiameterFrom05To2 = gsADiamFrom05To2.Min;
				cInfo.MinDiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.MinNormative];
				cInfo.MinDiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.MinNormative];
				cInfo.MinDiameterMore10 = gsADiamMore10.Min;

				//  ---- Физ/механ свойства
				cInfo.MinW = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.MinNormative] * 100.0;
				cInfo.MinWl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.MinNormative] * 100.0;
				cInfo.MinWp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.MinNormative] * 100.0;
				cInfo.MinIp = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.MinNormative] * 100.0;
				cInfo.MinIl = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.MinNormative];
				cInfo.MinP = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.MinNormative];
				cInfo.MinPd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.MinNormative];
				cInfo.MinPs = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.MinNormative];
				cInfo.MinE = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.MinNormative];
				cInfo.MinN = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.MinNormative];
				cInfo.MinSr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.MinNormative];
				cInfo.MinIr = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.MinNormative];
				cInfo.MinDdp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.MinNormative];
				cInfo.MinAd = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.MinNormative];
				cInfo.MinAw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.MinNormative];
				cInfo.MinKfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.MinNormative];
				cInfo.MinKfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.MinNormative];
				cInfo.MinPmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.MinNormative];
				cInfo.MinPmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.MinNormative];
				cInfo.MinGaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.MinNormative];
				cInfo.MinWopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.MinNormative];
				cInfo.MinPdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.MinNormative];
				if (shiftFiParam != null)
				{
					cInfo.MinShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.MinNormative];
					cInfo.MinShiftC = Ige.Normatives[shiftCParam.Value][NormParam.MinNormative];
				}
				cInfo.MinE000P = gs000P.Min;
				cInfo.MinE100P = gs100P.Min;
				cInfo.MinE150P = gs150P.Min;
				cInfo.MinE200P = gs200P.Min;
				cInfo.MinE250P = gs250P.Min;
				cInfo.MinE300P = gs300P.Min;
				cInfo.MinE300Pw = gs300Pw.Min;
				cInfo.MinKf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.MinNormative];
				cInfo.MinMk = gsAMk.Min;
				cInfo.MinEk = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.MinNormative];
				cInfo.MinEkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.MinNormative];
				cInfo.MinSigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.MinNormative];
				cInfo.MinKwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.MinNormative];
				cInfo.MinKfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.MinNormative];
				cInfo.MinHumus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.MinNormative];

				//  ---- Гранулометрия
				cInfo.AverageDiameterLess0005 = gsADiamLess0005.StandardDeviation;
				cInfo.AverageDiameterFrom005To0005 = gsADiamFrom005To0005.StandardDeviation;
				cInfo.AverageDiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.StandartDeviationNormal];
				cInfo.AverageDiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.StandartDeviationNormal];
				cInfo.AverageDiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.StandartDeviationNormal];
				cInfo.AverageDiameterFrom05To2 = gsADiamFrom05To2.StandardDeviation;
				cInfo.AverageDiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.StandartDeviationNormal];
				cInfo.AverageDiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.StandartDeviationNormal];
				cInfo.AverageDiameterMore10 = gsADiamMore10.StandardDeviation;

				//  ---- Физ/механ свойства
				cInfo.AverageW = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.StandartDeviationNormal] * 100.0;
				cInfo.AverageWl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.StandartDeviationNormal] * 100.0;
				cInfo.AverageWp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.StandartDeviationNormal] * 100.0;
				cInfo.AverageIp = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.StandartDeviationNormal] * 100.0;
				cInfo.AverageIl = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.StandartDeviationNormal];
				cInfo.AverageP = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.StandartDeviationNormal];
				cInfo.AveragePd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.StandartDeviationNormal];
				cInfo.AveragePs = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.StandartDeviationNormal];
				cInfo.AverageE = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.StandartDeviationNormal];
				cInfo.AverageN = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.StandartDeviationNormal];
				cInfo.AverageSr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.StandartDeviationNormal];
				cInfo.AverageIr = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.StandartDeviationNormal];
				cInfo.AverageDdp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.StandartDeviationNormal];
				cInfo.AverageAd = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.StandartDeviationNormal];
				cInfo.AverageAw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.StandartDeviationNormal];
				cInfo.AverageKfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.StandartDeviationNormal];
				cInfo.AverageKfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.StandartDeviationNormal];
				cInfo.AveragePmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.StandartDeviationNormal];
				cInfo.AveragePmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.StandartDeviationNormal];
				cInfo.AverageGaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.StandartDeviationNormal];
				cInfo.AverageWopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.StandartDeviationNormal];
				cInfo.AveragePdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.StandartDeviationNormal];
				if (shiftFiParam != null)
				{
					cInfo.AverageShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.StandartDeviationNormal];
					cInfo.AverageShiftC = Ige.Normatives[shiftCParam.Value][NormParam.StandartDeviationNormal];
				}
				cInfo.AverageE000P = gs000P.StandardDeviation;
				cInfo.AverageE100P = gs100P.StandardDeviation;
				cInfo.AverageE150P = gs150P.StandardDeviation;
				cInfo.AverageE200P = gs200P.StandardDeviation;
				cInfo.AverageE250P = gs250P.StandardDeviation;
				cInfo.AverageE300P = gs300P.StandardDeviation;
				cInfo.AverageE300Pw = gs300Pw.StandardDeviation;
				cInfo.AverageKf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.StandartDeviationNormal];
				cInfo.AverageMk = gsAMk.StandardDeviation;
				cInfo.AverageEk = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.StandartDeviationNormal];
				cInfo.AverageEkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.StandartDeviationNormal];
				cInfo.AverageSigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.StandartDeviationNormal];
				cInfo.AverageKwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.StandartDeviationNormal];
				cInfo.AverageKfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.StandartDeviationNormal];
				cInfo.AverageHumus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.StandartDeviationNormal];

				//  ---- Гранулометрия
				cInfo.VariationDiameterLess0005 = gsADiamLess0005.VariationCoefficient;
				cInfo.VariationDiameterFrom005To0005 = gsADiamFrom005To0005.VariationCoefficient;
				cInfo.VariationDiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.VariationCoefficientNormal];
				cInfo.VariationDiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.VariationCoefficientNormal];
				cInfo.VariationDiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.VariationCoefficientNormal];
				cInfo.VariationDiameterFrom05To2 = gsADiamFrom05To2.VariationCoefficient;
				cInfo.VariationDiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.VariationCoefficientNormal];
				cInfo.VariationDiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.VariationCoefficientNormal];
				cInfo.VariationDiameterMore10 = gsADiamMore10.VariationCoefficient;

				//  ---- Физ/механ свойства
				cInfo.VariationW = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.VariationCoefficientNormal];
				cInfo.VariationWl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.VariationCoefficientNormal];
				cInfo.VariationWp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.VariationCoefficientNormal];
				cInfo.VariationIp = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.VariationCoefficientNormal];
				cInfo.VariationIl = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.VariationCoefficientNormal];
				cInfo.VariationP = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.VariationCoefficientNormal];
				cInfo.VariationPd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.VariationCoefficientNormal];
				cInfo.VariationPs = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.VariationCoefficientNormal];
				cInfo.VariationE = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.VariationCoefficientNormal];
				cInfo.VariationN = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.VariationCoefficientNormal];
				cInfo.VariationSr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.VariationCoefficientNormal];
				cInfo.VariationIr = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.VariationCoefficientNormal];
				cInfo.VariationDdp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.VariationCoefficientNormal];
				cInfo.VariationAd = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.VariationCoefficientNormal];
				cInfo.VariationAw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.VariationCoefficientNormal];
				cInfo.VariationKfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.VariationCoefficientNormal];
				cInfo.VariationKfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.VariationCoefficientNormal];
				cInfo.VariationPmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.VariationCoefficientNormal];
				cInfo.VariationPmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.VariationCoefficientNormal];
				cInfo.VariationGaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.VariationCoefficientNormal];
				cInfo.VariationWopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.VariationCoefficientNormal];
				cInfo.VariationPdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.VariationCoefficientNormal];
				if (shiftFiParam != null)
				{
					cInfo.VariationShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.VariationCoefficientNormal];
					cInfo.VariationShiftC = Ige.Normatives[shiftCParam.Value][NormParam.VariationCoefficientNormal];
				}
				cInfo.VariationE000P = gs000P.VariationCoefficient;
				cInfo.VariationE100P = gs100P.VariationCoefficient;
				cInfo.VariationE150P = gs150P.VariationCoefficient;
				cInfo.VariationE200P = gs200P.VariationCoefficient;
				cInfo.VariationE250P = gs250P.VariationCoefficient;
				cInfo.VariationE300P = gs300P.VariationCoefficient;
				cInfo.VariationE300Pw = gs300Pw.VariationCoefficient;
				cInfo.VariationKf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.VariationCoefficientNormal];
				// This is the same VariationCoefficient that decided, before the second pass,
				// whether the Mk design values and safety ratios were computed at all.
				cInfo.VariationMk = gsAMk.VariationCoefficient;
				cInfo.VariationEk = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.VariationCoefficientNormal];
				cInfo.VariationEkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.VariationCoefficientNormal];
				cInfo.VariationSigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.VariationCoefficientNormal];
				cInfo.VariationKwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.VariationCoefficientNormal];
				cInfo.VariationKfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.VariationCoefficientNormal];
				cInfo.VariationHumus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.VariationCoefficientNormal];


				//  ---- Гранулометрия
				cInfo.Calced085DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.NormativeFor085];
				cInfo.Calced085DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.NormativeFor085];
				cInfo.Calced085DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.NormativeFor085];
				cInfo.Calced085DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.NormativeFor085];
				cInfo.Calced085DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.NormativeFor085];

				//  ---- Физ/механ свойства
				cInfo.Calced085W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.NormativeFor085] * 100.0;
				cInfo.Calced085Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.NormativeFor085] * 100.0;
				cInfo.Calced085Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.NormativeFor085] * 100.0;
				cInfo.Calced085Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.NormativeFor085] * 100.0;
				cInfo.Calced085Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.NormativeFor085];
				cInfo.Calced085P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.NormativeFor085];
				cInfo.Calced085Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.NormativeFor085];
				cInfo.Calced085Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.NormativeFor085];
				cInfo.Calced085E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.NormativeFor085];
				cInfo.Calced085N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.NormativeFor085];
				cInfo.Calced085Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.NormativeFor085];
				cInfo.Calced085Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.NormativeFor085];
				cInfo.Calced085Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.NormativeFor085];
				cInfo.Calced085Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.NormativeFor085];
				cInfo.Calced085Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.NormativeFor085];
				cInfo.Calced085KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.NormativeFor085];
				cInfo.Calced085KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.NormativeFor085];
				cInfo.Calced085Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.NormativeFor085];
				cInfo.Calced085Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.NormativeFor085];
				cInfo.Calced085GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.NormativeFor085];
				cInfo.Calced085Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.NormativeFor085];
				cInfo.Calced085PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.NormativeFor085];
				if (shiftFiParam != null)
				{
					cInfo.Calced085ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.NormativeFor085];
					cInfo.Calced085ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.NormativeFor085];
				}
				// The compression design values come from the safetyStat blocks above and are null
				// when their sample had no mean or variation.
				cInfo.Calced085E000P = asCalced000P085;
				cInfo.Calced085E100P = asCalced100P085;
				cInfo.Calced085E150P = asCalced150P085;
				cInfo.Calced085E200P = asCalced200P085;
				cInfo.Calced085E250P = asCalced250P085;
				cInfo.Calced085E300P = asCalced300P085;
				cInfo.Calced085E300Pw = asCalced300P085W;
				// Kf reads its design value from Ige.Normatives, while the compression and Mk
				// entries around it take the locals worked out before the second pass.
				cInfo.Calced085Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.NormativeFor085];
				cInfo.Calced085Mk = asCalcedMk085;
				cInfo.Calced085Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.NormativeFor085];
				cInfo.Calced085EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.NormativeFor085];
				cInfo.Calced085SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.NormativeFor085];
				cInfo.Calced085Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.NormativeFor085];
				cInfo.Calced085Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.NormativeFor085];
				cInfo.Calced085Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.NormativeFor085];


				//  ---- Гранулометрия
				cInfo.Calced090DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.NormativeFor090];
				cInfo.Calced090DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.NormativeFor090];
				cInfo.Calced090DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.NormativeFor090];
				cInfo.Calced090DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.NormativeFor090];
				cInfo.Calced090DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.NormativeFor090];

				//  ---- Физ/механ свойства
				cInfo.Calced090W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.NormativeFor090] * 100.0;
				cInfo.Calced090Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.NormativeFor090] * 100.0;
				cInfo.Calced090Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.NormativeFor090] * 100.0;
				cInfo.Calced090Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.NormativeFor090] * 100.0;
				cInfo.Calced090Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.NormativeFor090];
				cInfo.Calced090P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.NormativeFor090];
				cInfo.Calced090Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.NormativeFor090];
				cInfo.Calced090Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.NormativeFor090];
				cInfo.Calced090E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.NormativeFor090];
				cInfo.Calced090N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.NormativeFor090];
				cInfo.Calced090Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.NormativeFor090];
				cInfo.Calced090Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.NormativeFor090];
				cInfo.Calced090Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.NormativeFor090];
				cInfo.Calced090Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.NormativeFor090];
				cInfo.Calced090Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.NormativeFor090];
				cInfo.Calced090KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.NormativeFor090];
				cInfo.Calced090KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.NormativeFor090];
				cInfo.Calced090Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.NormativeFor090];
				cInfo.Calced090Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.NormativeFor090];
				cInfo.Calced090GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.NormativeFor090];
				cInfo.Calced090Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.NormativeFor090];
				cInfo.Calced090PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.NormativeFor090];
				if (shiftFiParam != null)
				{
					cInfo.Calced090ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.NormativeFor090];
					cInfo.Calced090ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.NormativeFor090];
				}
				// Each load step takes its own local, so a step whose sample had no mean or
				// variation shows an empty design value while the others are filled.
				cInfo.Calced090E000P = asCalced000P090;
				cInfo.Calced090E100P = asCalced100P090;
				cInfo.Calced090E150P = asCalced150P090;
				cInfo.Calced090E200P = asCalced200P090;
				cInfo.Calced090E250P = asCalced250P090;
				cInfo.Calced090E300P = asCalced300P090;
				cInfo.Calced090E300Pw = asCalced300P090W;
				cInfo.Calced090Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.NormativeFor090];
				cInfo.Calced090Mk = asCalcedMk090;
				cInfo.Calced090Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.NormativeFor090];
				cInfo.Calced090EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.NormativeFor090];
				cInfo.Calced090SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.NormativeFor090];
				cInfo.Calced090Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.NormativeFor090];
				cInfo.Calced090Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.NormativeFor090];
				cInfo.Calced090Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.NormativeFor090];


				//  ---- Гранулометрия
				cInfo.Calced095DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.NormativeFor095];
				cInfo.Calced095DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.NormativeFor095];
				cInfo.Calced095DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.NormativeFor095];
				cInfo.Calced095DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.NormativeFor095];
				cInfo.Calced095DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.NormativeFor095];

				//  ---- Физ/механ свойства
				cInfo.Calced095W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.NormativeFor095] * 100.0;
				cInfo.Calced095Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.NormativeFor095] * 100.0;
				cInfo.Calced095Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.NormativeFor095] * 100.0;
				cInfo.Calced095Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.NormativeFor095] * 100.0;
				cInfo.Calced095Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.NormativeFor095];
				cInfo.Calced095P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.NormativeFor095];
				cInfo.Calced095Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.NormativeFor095];
				cInfo.Calced095Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.NormativeFor095];
				cInfo.Calced095E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.NormativeFor095];
				cInfo.Calced095N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.NormativeFor095];
				cInfo.Calced095Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.NormativeFor095];
				cInfo.Calced095Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.NormativeFor095];
				cInfo.Calced095Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.NormativeFor095];
				cInfo.Calced095Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.NormativeFor095];
				cInfo.Calced095Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.NormativeFor095];
				cInfo.Calced095KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.NormativeFor095];
				cInfo.Calced095KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.NormativeFor095];
				cInfo.Calced095Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.NormativeFor095];
				cInfo.Calced095Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.NormativeFor095];
				cInfo.Calced095GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.NormativeFor095];
				cInfo.Calced095Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.NormativeFor095];
				cInfo.Calced095PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.NormativeFor095];
				if (shiftFiParam != null)
				{
					cInfo.Calced095ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.NormativeFor095];
					cInfo.Calced095ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.NormativeFor095];
				}
				cInfo.Calced095E000P = asCalced000P095;
				cInfo.Calced095E100P = asCalced100P095;
				cInfo.Calced095E150P = asCalced150P095;
				cInfo.Calced095E200P = asCalced200P095;
				cInfo.Calced095E250P = asCalced250P095;
				cInfo.Calced095E300P = asCalced300P095;
				cInfo.Calced095E300Pw = asCalced300P095W;
				cInfo.Calced095Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.NormativeFor095];
				cInfo.Calced095Mk = asCalcedMk095;
				cInfo.Calced095Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.NormativeFor095];
				cInfo.Calced095EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.NormativeFor095];
				cInfo.Calced095SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.NormativeFor095];
				cInfo.Calced095Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.NormativeFor095];
				cInfo.Calced095Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.NormativeFor095];
				cInfo.Calced095Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.NormativeFor095];


				//  ---- Гранулометрия
				cInfo.Calced0975DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.NormativeFor0995];
				cInfo.Calced0975DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.NormativeFor0995];
				cInfo.Calced0975DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.NormativeFor0995];
				cInfo.Calced0975DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.NormativeFor0995];
				cInfo.Calced0975DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.NormativeFor0995];

				//  ---- Физ/механ свойства
				cInfo.Calced0975W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.NormativeFor0995] * 100.0;
				cInfo.Calced0975Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.NormativeFor0995] * 100.0;
				cInfo.Calced0975Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.NormativeFor0995] * 100.0;
				cInfo.Calced0975Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.NormativeFor0995] * 100.0;
				cInfo.Calced0975Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.NormativeFor0995];
				cInfo.Calced0975P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.NormativeFor0995];
				cInfo.Calced0975Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.NormativeFor0995];
				cInfo.Calced0975Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.NormativeFor0995];
				cInfo.Calced0975E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.NormativeFor0995];
				cInfo.Calced0975N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.NormativeFor0995];
				cInfo.Calced0975Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.NormativeFor0995];
				cInfo.Calced0975Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.NormativeFor0995];
				cInfo.Calced0975Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.NormativeFor0995];
				cInfo.Calced0975Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.NormativeFor0995];
				cInfo.Calced0975Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.NormativeFor0995];
				cInfo.Calced0975KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.NormativeFor0995];
				cInfo.Calced0975KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.NormativeFor0995];
				cInfo.Calced0975Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.NormativeFor0995];
				cInfo.Calced0975Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.NormativeFor0995];
				cInfo.Calced0975GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.NormativeFor0995];
				cInfo.Calced0975Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.NormativeFor0995];
				cInfo.Calced0975PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.NormativeFor0995];
				if (shiftFiParam != null)
				{
					cInfo.Calced0975ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.NormativeFor0995];
					cInfo.Calced0975ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.NormativeFor0995];
				}
				// The compression design values in these columns come from the A0975 Alpha level
				// computed before the second pass.
				cInfo.Calced0975E000P = asCalced000P0975;
				cInfo.Calced0975E100P = asCalced100P0975;
				cInfo.Calced0975E150P = asCalced150P0975;
				cInfo.Calced0975E200P = asCalced200P0975;
				cInfo.Calced0975E250P = asCalced250P0975;
				cInfo.Calced0975E300P = asCalced300P0975;
				cInfo.Calced0975E300Pw = asCalced300P0975W;
				cInfo.Calced0975Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.NormativeFor0995];
				cInfo.Calced0975Mk = asCalcedMk0975;
				cInfo.Calced0975Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.NormativeFor0995];
				cInfo.Calced0975EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.NormativeFor0995];
				cInfo.Calced0975SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.NormativeFor0995];
				cInfo.Calced0975Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.NormativeFor0995];
				cInfo.Calced0975Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.NormativeFor0995];
				cInfo.Calced0975Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.NormativeFor0995];


				//  ---- Гранулометрия
				cInfo.Calced098DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.NormativeFor098];
				cInfo.Calced098DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.NormativeFor098];
				cInfo.Calced098DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.NormativeFor098];
				cInfo.Calced098DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.NormativeFor098];
				cInfo.Calced098DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.NormativeFor098];

				//  ---- Физ/механ свойства
				cInfo.Calced098W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.NormativeFor098] * 100.0;
				cInfo.Calced098Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.NormativeFor098] * 100.0;
				cInfo.Calced098Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.NormativeFor098] * 100.0;
				cInfo.Calced098Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.NormativeFor098] * 100.0;
				cInfo.Calced098Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.NormativeFor098];
				cInfo.Calced098P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.NormativeFor098];
				cInfo.Calced098Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.NormativeFor098];
				cInfo.Calced098Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.NormativeFor098];
				cInfo.Calced098E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.NormativeFor098];
				cInfo.Calced098N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.NormativeFor098];
				cInfo.Calced098Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.NormativeFor098];
				cInfo.Calced098Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.NormativeFor098];
				cInfo.Calced098Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.NormativeFor098];
				cInfo.Calced098Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.NormativeFor098];
				cInfo.Calced098Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.NormativeFor098];
				cInfo.Calced098KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.NormativeFor098];
				cInfo.Calced098KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.NormativeFor098];
				cInfo.Calced098Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.NormativeFor098];
				cInfo.Calced098Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.NormativeFor098];
				cInfo.Calced098GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.NormativeFor098];
				cInfo.Calced098Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.NormativeFor098];
				cInfo.Calced098PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.NormativeFor098];
				if (shiftFiParam != null)
				{
					cInfo.Calced098ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.NormativeFor098];
					cInfo.Calced098ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.NormativeFor098];
				}
				cInfo.Calced098E000P = asCalced000P098;
				cInfo.Calced098E100P = asCalced100P098;
				cInfo.Calced098E150P = asCalced150P098;
				cInfo.Calced098E200P = asCalced200P098;
				cInfo.Calced098E250P = asCalced250P098;
				cInfo.Calced098E300P = asCalced300P098;
				cInfo.Calced098E300Pw = asCalced300P098W;
				cInfo.Calced098Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.NormativeFor098];
				cInfo.Calced098Mk = asCalcedMk098;
				cInfo.Calced098Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.NormativeFor098];
				cInfo.Calced098EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.NormativeFor098];
				cInfo.Calced098SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.NormativeFor098];
				cInfo.Calced098Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.NormativeFor098];
				cInfo.Calced098Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.NormativeFor098];
				cInfo.Calced098Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.NormativeFor098];


				//  ---- Гранулометрия
				cInfo.Calced099DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.NormativeFor099];
				cInfo.Calced099DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.NormativeFor099];
				cInfo.Calced099DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.NormativeFor099];
				cInfo.Calced099DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.NormativeFor099];
				cInfo.Calced099DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.NormativeFor099];

				//  ---- Физ/механ свойства
				cInfo.Calced099W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.NormativeFor099] * 100.0;
				cInfo.Calced099Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.NormativeFor099] * 100.0;
				cInfo.Calced099Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.NormativeFor099] * 100.0;
				cInfo.Calced099Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.NormativeFor099] * 100.0;
				cInfo.Calced099Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.NormativeFor099];
				cInfo.Calced099P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.NormativeFor099];
				cInfo.Calced099Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.NormativeFor099];
				cInfo.Calced099Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.NormativeFor099];
				cInfo.Calced099E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.NormativeFor099];
				cInfo.Calced099N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.NormativeFor099];
				cInfo.Calced099Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.NormativeFor099];
				cInfo.Calced099Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.NormativeFor099];
				cInfo.Calced099Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.NormativeFor099];
				cInfo.Calced099Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.NormativeFor099];
				cInfo.Calced099Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.NormativeFor099];
				cInfo.Calced099KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.NormativeFor099];
				cInfo.Calced099KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.NormativeFor099];
				cInfo.Calced099Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.NormativeFor099];
				cInfo.Calced099Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.NormativeFor099];
				cInfo.Calced099GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.NormativeFor099];
				cInfo.Calced099Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.NormativeFor099];
				cInfo.Calced099PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.NormativeFor099];
				if (shiftFiParam != null)
				{
					cInfo.Calced099ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.NormativeFor099];
					cInfo.Calced099ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.NormativeFor099];
				}
				cInfo.Calced099E000P = asCalced000P099;
				cInfo.Calced099E100P = asCalced100P099;
				cInfo.Calced099E150P = asCalced150P099;
				cInfo.Calced099E200P = asCalced200P099;
				cInfo.Calced099E250P = asCalced250P099;
				cInfo.Calced099E300P = asCalced300P099;
				cInfo.Calced099E300Pw = asCalced300P099W;
				cInfo.Calced099Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.NormativeFor099];
				cInfo.Calced099Mk = asCalcedMk099;
				cInfo.Calced099Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.NormativeFor099];
				cInfo.Calced099EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.NormativeFor099];
				cInfo.Calced099SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.NormativeFor099];
				cInfo.Calced099Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.NormativeFor099];
				cInfo.Calced099Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.NormativeFor099];
				cInfo.Calced099Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.NormativeFor099];


				//  ---- Гранулометрия
				cInfo.SafetyK085DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.SafetyK085];
				cInfo.SafetyK085DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.SafetyK085];
				cInfo.SafetyK085DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.SafetyK085];
				cInfo.SafetyK085DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.SafetyK085];
				cInfo.SafetyK085DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.SafetyK085];

				//  ---- Физ/механ свойства
				cInfo.SafetyK085W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.SafetyK085];
				cInfo.SafetyK085Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.SafetyK085];
				cInfo.SafetyK085Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.SafetyK085];
				cInfo.SafetyK085Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.SafetyK085];
				cInfo.SafetyK085Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.SafetyK085];
				cInfo.SafetyK085P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.SafetyK085];
				cInfo.SafetyK085Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.SafetyK085];
				cInfo.SafetyK085Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.SafetyK085];
				cInfo.SafetyK085E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.SafetyK085];
				cInfo.SafetyK085N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.SafetyK085];
				cInfo.SafetyK085Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.SafetyK085];
				cInfo.SafetyK085Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.SafetyK085];
				cInfo.SafetyK085Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.SafetyK085];
				cInfo.SafetyK085Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.SafetyK085];
				cInfo.SafetyK085Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.SafetyK085];
				cInfo.SafetyK085KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.SafetyK085];
				cInfo.SafetyK085KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.SafetyK085];
				cInfo.SafetyK085Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.SafetyK085];
				cInfo.SafetyK085Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.SafetyK085];
				cInfo.SafetyK085GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.SafetyK085];
				cInfo.SafetyK085Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.SafetyK085];
				cInfo.SafetyK085PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.SafetyK085];
				if (shiftFiParam != null)
				{
					cInfo.SafetyK085ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.SafetyK085];
					cInfo.SafetyK085ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.SafetyK085];
				}
				// Null when that sample's block was skipped, so a load step with no mean or
				// variation shows no safety ratio.
				cInfo.SafetyK085E000P = asSafetyK000P085;
				cInfo.SafetyK085E100P = asSafetyK100P085;
				cInfo.SafetyK085E150P = asSafetyK150P085;
				cInfo.SafetyK085E200P = asSafetyK200P085;
				cInfo.SafetyK085E250P = asSafetyK250P085;
				cInfo.SafetyK085E300P = asSafetyK300P085;
				cInfo.SafetyK085E300Pw = asSafetyK300P085W;
				cInfo.SafetyK085Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.SafetyK085];
				cInfo.SafetyK085Mk = asSafetyKMk085;
				cInfo.SafetyK085Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.SafetyK085];
				cInfo.SafetyK085EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.SafetyK085];
				cInfo.SafetyK085SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.SafetyK085];
				cInfo.SafetyK085Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.SafetyK085];
				cInfo.SafetyK085Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.SafetyK085];
				cInfo.SafetyK085Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.SafetyK085];


				//  ---- Гранулометрия
				cInfo.SafetyK090DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.SafetyK090];
				cInfo.SafetyK090DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.SafetyK090];
				cInfo.SafetyK090DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.SafetyK090];
				cInfo.SafetyK090DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.SafetyK090];
				cInfo.SafetyK090DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.SafetyK090];

				//  ---- Физ/механ свойства
				cInfo.SafetyK090W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.SafetyK090];
				cInfo.SafetyK090Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.SafetyK090];
				cInfo.SafetyK090Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.SafetyK090];
				cInfo.SafetyK090Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.SafetyK090];
				cInfo.SafetyK090Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.SafetyK090];
				cInfo.SafetyK090P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.SafetyK090];
				cInfo.SafetyK090Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.SafetyK090];
				cInfo.SafetyK090Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.SafetyK090];
				cInfo.SafetyK090E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.SafetyK090];
				cInfo.SafetyK090N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.SafetyK090];
				cInfo.SafetyK090Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.SafetyK090];
				cInfo.SafetyK090Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.SafetyK090];
				cInfo.SafetyK090Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.SafetyK090];
				cInfo.SafetyK090Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.SafetyK090];
				cInfo.SafetyK090Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.SafetyK090];
				cInfo.SafetyK090KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.SafetyK090];
				cInfo.SafetyK090KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.SafetyK090];
				cInfo.SafetyK090Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.SafetyK090];
				cInfo.SafetyK090Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.SafetyK090];
				cInfo.SafetyK090GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.SafetyK090];
				cInfo.SafetyK090Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.SafetyK090];
				cInfo.SafetyK090PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.SafetyK090];
				if (shiftFiParam != null)
				{
					cInfo.SafetyK090ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.SafetyK090];
					cInfo.SafetyK090ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.SafetyK090];
				}
				cInfo.SafetyK090E000P = asSafetyK000P090;
				cInfo.SafetyK090E100P = asSafetyK100P090;
				cInfo.SafetyK090E150P = asSafetyK150P090;
				cInfo.SafetyK090E200P = asSafetyK200P090;
				cInfo.SafetyK090E250P = asSafetyK250P090;
				cInfo.SafetyK090E300P = asSafetyK300P090;
				cInfo.SafetyK090E300Pw = asSafetyK300P090W;
				cInfo.SafetyK090Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.SafetyK090];
				cInfo.SafetyK090Mk = asSafetyKMk090;
				cInfo.SafetyK090Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.SafetyK090];
				cInfo.SafetyK090EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.SafetyK090];
				cInfo.SafetyK090SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.SafetyK090];
				cInfo.SafetyK090Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.SafetyK090];
				cInfo.SafetyK090Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.SafetyK090];
				cInfo.SafetyK090Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.SafetyK090];


				//  ---- Гранулометрия
				cInfo.SafetyK095DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.SafetyK095];
				cInfo.SafetyK095DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.SafetyK095];
				cInfo.SafetyK095DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.SafetyK095];
				cInfo.SafetyK095DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.SafetyK095];
				cInfo.SafetyK095DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.SafetyK095];

				//  ---- Физ/механ свойства
				cInfo.SafetyK095W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.SafetyK095];
				cInfo.SafetyK095Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.SafetyK095];
				cInfo.SafetyK095Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.SafetyK095];
				cInfo.SafetyK095Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.SafetyK095];
				cInfo.SafetyK095Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.SafetyK095];
				cInfo.SafetyK095P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.SafetyK095];
				cInfo.SafetyK095Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.SafetyK095];
				cInfo.SafetyK095Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.SafetyK095];
				cInfo.SafetyK095E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.SafetyK095];
				cInfo.SafetyK095N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.SafetyK095];
				cInfo.SafetyK095Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.SafetyK095];
				cInfo.SafetyK095Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.SafetyK095];
				cInfo.SafetyK095Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.SafetyK095];
				cInfo.SafetyK095Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.SafetyK095];
				cInfo.SafetyK095Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.SafetyK095];
				cInfo.SafetyK095KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.SafetyK095];
				cInfo.SafetyK095KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.SafetyK095];
				cInfo.SafetyK095Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.SafetyK095];
				cInfo.SafetyK095Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.SafetyK095];
				cInfo.SafetyK095GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.SafetyK095];
				cInfo.SafetyK095Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.SafetyK095];
				cInfo.SafetyK095PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.SafetyK095];
				if (shiftFiParam != null)
				{
					cInfo.SafetyK095ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.SafetyK095];
					cInfo.SafetyK095ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.SafetyK095];
				}
				cInfo.SafetyK095E000P = asSafetyK000P095;
				cInfo.SafetyK095E100P = asSafetyK100P095;
				cInfo.SafetyK095E150P = asSafetyK150P095;
				cInfo.SafetyK095E200P = asSafetyK200P095;
				cInfo.SafetyK095E250P = asSafetyK250P095;
				cInfo.SafetyK095E300P = asSafetyK300P095;
				cInfo.SafetyK095E300Pw = asSafetyK300P095W;
				cInfo.SafetyK095Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.SafetyK095];
				cInfo.SafetyK095Mk = asSafetyKMk095;
				cInfo.SafetyK095Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.SafetyK095];
				cInfo.SafetyK095EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.SafetyK095];
				cInfo.SafetyK095SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.SafetyK095];
				cInfo.SafetyK095Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.SafetyK095];
				cInfo.SafetyK095Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.SafetyK095];
				cInfo.SafetyK095Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.SafetyK095];


				//  ---- Гранулометрия
				cInfo.SafetyK0975DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.SafetyK0995];
				cInfo.SafetyK0975DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.SafetyK0995];
				cInfo.SafetyK0975DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.SafetyK0995];
				cInfo.SafetyK0975DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.SafetyK0995];
				cInfo.SafetyK0975DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.SafetyK0995];

				//  ---- Физ/механ свойства
				cInfo.SafetyK0975W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.SafetyK0995];
				cInfo.SafetyK0975Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.SafetyK0995];
				cInfo.SafetyK0975Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.SafetyK0995];
				cInfo.SafetyK0975Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.SafetyK0995];
				cInfo.SafetyK0975Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.SafetyK0995];
				cInfo.SafetyK0975P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.SafetyK0995];
				cInfo.SafetyK0975Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.SafetyK0995];
				cInfo.SafetyK0975Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.SafetyK0995];
				cInfo.SafetyK0975E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.SafetyK0995];
				cInfo.SafetyK0975N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.SafetyK0995];
				cInfo.SafetyK0975Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.SafetyK0995];
				cInfo.SafetyK0975Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.SafetyK0995];
				cInfo.SafetyK0975Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.SafetyK0995];
				cInfo.SafetyK0975Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.SafetyK0995];
				cInfo.SafetyK0975Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.SafetyK0995];
				cInfo.SafetyK0975KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.SafetyK0995];
				cInfo.SafetyK0975KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.SafetyK0995];
				cInfo.SafetyK0975Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.SafetyK0995];
				cInfo.SafetyK0975Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.SafetyK0995];
				cInfo.SafetyK0975GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.SafetyK0995];
				cInfo.SafetyK0975Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.SafetyK0995];
				cInfo.SafetyK0975PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.SafetyK0995];
				if (shiftFiParam != null)
				{
					cInfo.SafetyK0975ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.SafetyK0995];
					cInfo.SafetyK0975ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.SafetyK0995];
				}
				// The compression and Mk safety ratios in these columns come from the A0975 Alpha
				// level.
				cInfo.SafetyK0975E000P = asSafetyK000P0975;
				cInfo.SafetyK0975E100P = asSafetyK100P0975;
				cInfo.SafetyK0975E150P = asSafetyK150P0975;
				cInfo.SafetyK0975E200P = asSafetyK200P0975;
				cInfo.SafetyK0975E250P = asSafetyK250P0975;
				cInfo.SafetyK0975E300P = asSafetyK300P0975;
				cInfo.SafetyK0975E300Pw = asSafetyK300P0975W;
				cInfo.SafetyK0975Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.SafetyK0995];
				cInfo.SafetyK0975Mk = asSafetyKMk0975;
				cInfo.SafetyK0975Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.SafetyK0995];
				cInfo.SafetyK0975EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.SafetyK0995];
				cInfo.SafetyK0975SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.SafetyK0995];
				cInfo.SafetyK0975Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.SafetyK0995];
				cInfo.SafetyK0975Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.SafetyK0995];
				cInfo.SafetyK0975Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.SafetyK0995];


				//  ---- Гранулометрия
				cInfo.SafetyK098DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.SafetyK098];
				cInfo.SafetyK098DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.SafetyK098];
				cInfo.SafetyK098DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.SafetyK098];
				cInfo.SafetyK098DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.SafetyK098];
				cInfo.SafetyK098DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.SafetyK098];

				//  ---- Физ/механ свойства
				cInfo.SafetyK098W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.SafetyK098];
				cInfo.SafetyK098Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.SafetyK098];
				cInfo.SafetyK098Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.SafetyK098];
				cInfo.SafetyK098Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.SafetyK098];
				cInfo.SafetyK098Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.SafetyK098];
				cInfo.SafetyK098P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.SafetyK098];
				cInfo.SafetyK098Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.SafetyK098];
				cInfo.SafetyK098Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.SafetyK098];
				cInfo.SafetyK098E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.SafetyK098];
				cInfo.SafetyK098N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.SafetyK098];
				cInfo.SafetyK098Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.SafetyK098];
				cInfo.SafetyK098Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.SafetyK098];
				cInfo.SafetyK098Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.SafetyK098];
				cInfo.SafetyK098Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.SafetyK098];
				cInfo.SafetyK098Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.SafetyK098];
				cInfo.SafetyK098KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.SafetyK098];
				cInfo.SafetyK098KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.SafetyK098];
				cInfo.SafetyK098Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.SafetyK098];
				cInfo.SafetyK098Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.SafetyK098];
				cInfo.SafetyK098GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.SafetyK098];
				cInfo.SafetyK098Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.SafetyK098];
				cInfo.SafetyK098PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.SafetyK098];
				if (shiftFiParam != null)
				{
					cInfo.SafetyK098ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.SafetyK098];
					cInfo.SafetyK098ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.SafetyK098];
				}
				cInfo.SafetyK098E000P = asSafetyK000P098;
				cInfo.SafetyK098E100P = asSafetyK100P098;
				cInfo.SafetyK098E150P = asSafetyK150P098;
				cInfo.SafetyK098E200P = asSafetyK200P098;
				cInfo.SafetyK098E250P = asSafetyK250P098;
				cInfo.SafetyK098E300P = asSafetyK300P098;
				cInfo.SafetyK098E300Pw = asSafetyK300P098W;
				cInfo.SafetyK098Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.SafetyK098];
				cInfo.SafetyK098Mk = asSafetyKMk098;
				cInfo.SafetyK098Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.SafetyK098];
				cInfo.SafetyK098EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.SafetyK098];
				cInfo.SafetyK098SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.SafetyK098];
				cInfo.SafetyK098Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.SafetyK098];
				cInfo.SafetyK098Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.SafetyK098];
				cInfo.SafetyK098Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.SafetyK098];


				//  ---- Гранулометрия
				cInfo.SafetyK099DiameterFrom005To01 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom005To01][NormParam.SafetyK099];
				cInfo.SafetyK099DiameterFrom01To025 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom01To025][NormParam.SafetyK099];
				cInfo.SafetyK099DiameterFrom025To05 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom025To05][NormParam.SafetyK099];
				cInfo.SafetyK099DiameterFrom2To5 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom2To5][NormParam.SafetyK099];
				cInfo.SafetyK099DiameterFrom5To10 = Ige.Normatives[SoilProbeParams.CalcedIgeDiameterFrom5To10][NormParam.SafetyK099];

				//  ---- Физ/механ свойства
				cInfo.SafetyK099W = Ige.Normatives[SoilProbeParams.CalcedIgeW][NormParam.SafetyK099];
				cInfo.SafetyK099Wl = Ige.Normatives[SoilProbeParams.CalcedIgeWl][NormParam.SafetyK099];
				cInfo.SafetyK099Wp = Ige.Normatives[SoilProbeParams.CalcedIgeWp][NormParam.SafetyK099];
				cInfo.SafetyK099Ip = Ige.Normatives[SoilProbeParams.CalcedIgeIp][NormParam.SafetyK099];
				cInfo.SafetyK099Il = Ige.Normatives[SoilProbeParams.CalcedIgeIl][NormParam.SafetyK099];
				cInfo.SafetyK099P = Ige.Normatives[SoilProbeParams.CalcedIgeP][NormParam.SafetyK099];
				cInfo.SafetyK099Pd = Ige.Normatives[SoilProbeParams.CalcedIgePd][NormParam.SafetyK099];
				cInfo.SafetyK099Ps = Ige.Normatives[SoilProbeParams.CalcedIgePs][NormParam.SafetyK099];
				cInfo.SafetyK099E = Ige.Normatives[SoilProbeParams.CalcedIgeE][NormParam.SafetyK099];
				cInfo.SafetyK099N = Ige.Normatives[SoilProbeParams.CalcedIgeN][NormParam.SafetyK099];
				cInfo.SafetyK099Sr = Ige.Normatives[SoilProbeParams.CalcedIgeSr][NormParam.SafetyK099];
				cInfo.SafetyK099Ir = Ige.Normatives[SoilProbeParams.CalcedIgeIr][NormParam.SafetyK099];
				cInfo.SafetyK099Ddp = Ige.Normatives[SoilProbeParams.CalcedIgeDdp][NormParam.SafetyK099];
				cInfo.SafetyK099Ad = Ige.Normatives[SoilProbeParams.CalcedIgeAd][NormParam.SafetyK099];
				cInfo.SafetyK099Aw = Ige.Normatives[SoilProbeParams.CalcedIgeAw][NormParam.SafetyK099];
				cInfo.SafetyK099KfMin = Ige.Normatives[SoilProbeParams.CalcedIgeKfMin][NormParam.SafetyK099];
				cInfo.SafetyK099KfMax = Ige.Normatives[SoilProbeParams.CalcedIgeKfMax][NormParam.SafetyK099];
				cInfo.SafetyK099Pmin = Ige.Normatives[SoilProbeParams.CalcedIgePmin][NormParam.SafetyK099];
				cInfo.SafetyK099Pmax = Ige.Normatives[SoilProbeParams.CalcedIgePmax][NormParam.SafetyK099];
				cInfo.SafetyK099GaCu = Ige.Normatives[SoilProbeParams.CalcedIgeGaCu][NormParam.SafetyK099];
				cInfo.SafetyK099Wopt = Ige.Normatives[SoilProbeParams.CalcedIgeWopt][NormParam.SafetyK099];
				cInfo.SafetyK099PdMax = Ige.Normatives[SoilProbeParams.CalcedIgePdmax][NormParam.SafetyK099];
				if (shiftFiParam != null)
				{
					cInfo.SafetyK099ShiftFi = Ige.Normatives[shiftFiParam.Value][NormParam.SafetyK099];
					cInfo.SafetyK099ShiftC = Ige.Normatives[shiftCParam.Value][NormParam.SafetyK099];
				}
				// The last safety ratios. After these, the row holds every value that is shared by
				// the whole table, and only the probe's own fields remain.
				cInfo.SafetyK099E000P = asSafetyK000P099;
				cInfo.SafetyK099E100P = asSafetyK100P099;
				cInfo.SafetyK099E150P = asSafetyK150P099;
				cInfo.SafetyK099E200P = asSafetyK200P099;
				cInfo.SafetyK099E250P = asSafetyK250P099;
				cInfo.SafetyK099E300P = asSafetyK300P099;
				cInfo.SafetyK099E300Pw = asSafetyK300P099W;
				cInfo.SafetyK099Kf = Ige.Normatives[SoilProbeParams.CalcedIgeKf][NormParam.SafetyK099];
				cInfo.SafetyK099Mk = asSafetyKMk099;
				cInfo.SafetyK099Ek = Ige.Normatives[SoilProbeParams.CalcedIgeEk][NormParam.SafetyK099];
				cInfo.SafetyK099EkMk = Ige.Normatives[SoilProbeParams.CalcedIgeEkMk][NormParam.SafetyK099];
				cInfo.SafetyK099SigPr = Ige.Normatives[SoilProbeParams.CalcedIgeSigPr][NormParam.SafetyK099];
				cInfo.SafetyK099Kwrt = Ige.Normatives[SoilProbeParams.CalcedIgeKwrt][NormParam.SafetyK099];
				cInfo.SafetyK099Kfr = Ige.Normatives[SoilProbeParams.CalcedIgeKfr][NormParam.SafetyK099];
				cInfo.SafetyK099Humus = Ige.Normatives[SoilProbeParams.CalcedIgeHumus][NormParam.SafetyK099];


				//  ---- Doping
				if (prb.Hole != null)
				{
					cInfo.Hole = prb.Hole.Name;
				}
				// True only when both Depth and its From are present. The From value itself is not
				// copied into the row here.
				cInfo.IsDepthFromExist = prb.Depth != null && prb.Depth.From != null;
				// Null when the probe has no Depth; otherwise To is taken as stored.
				cInfo.DepthTo = prb.Depth == null ? (double?)null : prb.Depth.To;
				// An empty string rather than null when the probe has no Depth.
				cInfo.InterfaceDepth = prb.Depth == null ? String.Empty : prb.Depth.InterfaceDepth;
				cInfo.Classification = prb.ClassificationHolder.ClassificationString;

				// Fills the probe's measured values into the row. This must run before the string
				// columns below, which format those values.
				this.InitProbeData(cInfo, prb);

				// Each measured value is formatted with the rounding for its parameter. Exclusion
				// handling is done by RoundToStringExludedResult.
				cInfo.StrDiameterLess0005 = this.RoundToStringExludedResult(cInfo.DiameterLess0005, SoilProbeParams.CalcedIgeDiameterLess0005);
				cInfo.StrDiameterFrom005To0005 = this.RoundToStringExludedResult(cInfo.DiameterFrom005To0005, SoilProbeParams.CalcedIgeDiameterFrom005To0005);
				cInfo.StrDiameterFrom005To01 = this.RoundToStringExludedResult(cInfo.DiameterFrom005To01, SoilProbeParams.CalcedIgeDiameterFrom005To01);
				cInfo.StrDiameterFrom01To025 = this.RoundToStringExludedResult(cInfo.DiameterFrom01To025, SoilProbeParams.CalcedIgeDiameterFrom01To025);
				cInfo.StrDiameterFrom025To05 = this.RoundToStringExludedResult(cInfo.DiameterFrom025To05, SoilProbeParams.CalcedIgeDiameterFrom025To05);
				cInfo.StrDiameterFrom05To2 = this.RoundToStringExludedResult(cInfo.DiameterFrom05To2, SoilProbeParams.CalcedIgeDiameterFrom05To2);
				cInfo.StrDiameterFrom2To5 = this.RoundToStringExludedResult(cInfo.DiameterFrom2To5, SoilProbeParams.CalcedIgeDiameterFrom2To5);
				cInfo.StrDiameterFrom5To10 = this.RoundToStringExludedResult(cInfo.DiameterFrom5To10, SoilProbeParams.CalcedIgeDiameterFrom5To10);
				cInfo.StrDiameterMore10 = this.RoundToStringExludedResult(cInfo.DiameterMore10, SoilProbeParams.CalcedIgeDiameterMore10);
				cInfo.StrW = this.RoundToStringExludedResult(cInfo.W, SoilProbeParams.CalcedIgeW);
				cInfo.StrWl = this.RoundToStringExludedResult(cInfo.Wl, SoilProbeParams.CalcedIgeWl);
				cInfo.StrWp = this.RoundToStringExludedResult(cInfo.Wp, SoilProbeParams.CalcedIgeWp);
				cInfo.StrIp = this.RoundToStringExludedResult(cInfo.Ip, SoilProbeParams.CalcedIgeIp);
				cInfo.StrIl = this.RoundToStringExludedResult(cInfo.Il, SoilProbeParams.CalcedIgeIl);
				// IlLess2 has its own rounding key, CalcedIgeIlLess2, separate from the one used
				// for Il.
				cInfo.StrIlLess2 = this.RoundToStringExludedResult(cInfo.IlLess2, SoilProbeParams.CalcedIgeIlLess2);
				cInfo.StrP = this.RoundToStringExludedResult(cInfo.P, SoilProbeParams.CalcedIgeP);
				cInfo.StrPd = this.RoundToStringExludedResult(cInfo.Pd, SoilProbeParams.CalcedIgePd);
				cInfo.StrPs = this.RoundToStringExludedResult(cInfo.Ps, SoilProbeParams.CalcedIgePs);
				cInfo.StrE = this.RoundToStringExludedResult(cInfo.E, SoilProbeParams.CalcedIgeE);
				cInfo.StrN = this.RoundToStringExludedResult(cInfo.N, SoilProbeParams.CalcedIgeN);
				cInfo.StrSr = this.RoundToStringExludedResult(cInfo.Sr, SoilProbeParams.CalcedIgeSr);
				cInfo.StrIr = this.RoundToStringExludedResult(cInfo.Ir, SoilProbeParams.CalcedIgeIr);
				cInfo.StrDdp = this.RoundToStringExludedResult(cInfo.Ddp, SoilProbeParams.CalcedIgeDdp);
				cInfo.StrAd = this.RoundToStringExludedResult(cInfo.Ad, SoilProbeParams.CalcedIgeAd);
				cInfo.StrAw = this.RoundToStringExludedResult(cInfo.Aw, SoilProbeParams.CalcedIgeAw);
				cInfo.StrKfMin = this.RoundToStringExludedResult(cInfo.KfMin, SoilProbeParams.CalcedIgeKfMin);
				cInfo.StrKfMax = this.RoundToStringExludedResult(cInfo.KfMax, SoilProbeParams.CalcedIgeKfMax);
				cInfo.StrPmin = this.RoundToStringExludedResult(cInfo.Pmin, SoilProbeParams.CalcedIgePmin);
				cInfo.StrPmax = this.RoundToStringExludedResult(cInfo.Pmax, SoilProbeParams.CalcedIgePmax);
				cInfo.StrGaCu = this.RoundToStringExludedResult(cInfo.GaCu, SoilProbeParams.CalcedIgeGaCu);
				cInfo.StrWopt = this.RoundToStringExludedResult(cInfo.Wopt, SoilProbeParams.CalcedIgeWopt);
				// The value comes from the row's Pdmax, and the rounding key from CalcedIgePdmax.
				cInfo.StrPdMax = this.RoundToStringExludedResult(cInfo.Pdmax, SoilProbeParams.CalcedIgePdmax);
				// The shear strings use the CalcedIgeShiftFi and CalcedIgeShiftC rounding keys
				// whichever scheme was selected, and they are filled even when no scheme was
				// selected.
				cInfo.StrShiftFi = this.RoundToStringExludedResult(cInfo.ShiftFi, SoilProbeParams.CalcedIgeShiftFi);
				cInfo.StrShiftC = this.RoundToStringExludedResult(cInfo.ShiftC, SoilProbeParams.CalcedIgeShiftC);
				// Compression and Mk values use a fixed rounding argument of 3 instead of a
				// per-parameter setting.
				cInfo.StrE000P = this.RoundToStringExludedResult(cInfo.E000P, 3);
				cInfo.StrE100P = this.RoundToStringExludedResult(cInfo.E100P, 3);
				cInfo.StrE150P = this.RoundToStringExludedResult(cInfo.E150P, 3);
				cInfo.StrE200P = this.RoundToStringExludedResult(cInfo.E200P, 3);
				cInfo.StrE250P = this.RoundToStringExludedResult(cInfo.E250P, 3);
				cInfo.StrE300P = this.RoundToStringExludedResult(cInfo.E300P, 3);
				cInfo.StrE300Pw = this.RoundToStringExludedResult(cInfo.E300Pw, 3);
				// Kf goes back to a rounding key of its own, after the compression values that use
				// the fixed argument.
				cInfo.StrKf = this.RoundToStringExludedResult(cInfo.Kf, SoilProbeParams.CalcedIgeKf);
				// Mk, like the compression values, takes the fixed argument 3.
				cInfo.StrMk = this.RoundToStringExludedResult(cInfo.Mk, 3);
				cInfo.StrEk = this.RoundToStringExludedResult(cInfo.Ek, SoilProbeParams.CalcedIgeEk);
				cInfo.StrEkMk = this.RoundToStringExludedResult(cInfo.EkMk, SoilProbeParams.CalcedIgeEkMk);
				cInfo.StrSigPr = this.RoundToStringExludedResult(cInfo.SigPr, SoilProbeParams.CalcedIgeSigPr);
				cInfo.StrKfr = this.RoundToStringExludedResult(cInfo.Kfr, SoilProbeParams.CalcedIgeKfr);
				cInfo.StrHumus = this.RoundToStringExludedResult(cInfo.Humus, SoilProbeParams.CalcedIgeHumus);
				cInfo.StrKwrt = this.RoundToStringExludedResult(cInfo.Kwrt, SoilProbeParams.CalcedIgeKwrt);

				// Rows are appended in probe order, so a row's position in the list matches its
				// ProbeId. The finished list is registered once the loop ends.
				lst.Add(cInfo);
			}
			// Registers the finished table under the same name as the placeholder row above.
			this.AddDataSet<CalcedIgeInfo>("ProbeByIgeDataSet", lst);
		}

		#endregion BaseIgeCollector
	}
}
