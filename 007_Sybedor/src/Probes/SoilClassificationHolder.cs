/*
 * Lazily computes and caches four soil classification results for one probe, rebuilding each only
 * on its first read after being marked stale. Each cached value wraps a recalculation method that
 * copies the probe's current properties into a SoilParams and passes it to a classification
 * factory or calculator. UpdateClassification marks all four stale at once. Callers must therefore
 * invoke it after changing the probe, or the public members keep returning results built from
 * older data. The full and SP classifications share one parameter collection, while the
 * dispersive-type and Tbf variants use smaller subsets of the probe's data.
 */
using Sybedor.Calculates.SoilClassification;
using Sybedor.Experiments.GranAnalysis.Ga;
using System;
using Common.Utils;
using DispersiveSoil = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil;

namespace Sybedor.Probes
{
	public sealed class SoilClassificationHolder
	{
		private readonly SoilProbe _probe;

		private readonly CachedValue<SoilClassificationObj>    _classification;
		private readonly CachedValue<SpSoilClassificationObj>  _spclassification;
		private readonly CachedValue<DispersiveSoil.Types>     _dispersiveSoilType;
		private readonly CachedValue<SoilClassificationObj>    _classificationForTbf;

		/// <summary>
		/// Holds one lazily computed value. It starts stale, so the first Value read runs the
		/// delegate, and RecalcValue only sets the stale flag, deferring the work to the next read.
		/// </summary>
		private sealed class CachedValue<T>
		{
			public T Value
			{
				get
				{
					// A null result is cached like any other and is not recomputed. If the
					// delegate throws, the flag stays set, so the next read retries.
					if (_needUpdate)
					{
						_cachedValue = _recalcValue.Invoke();
						_needUpdate = false;
					}
					return _cachedValue;
				}
			}

			public CachedValue(Func<T> recalcValue)
			{
				_recalcValue = recalcValue;
				_needUpdate = true;
			}

			public void RecalcValue()
			{
				_needUpdate = true;
			}

			T _cachedValue;
			bool _needUpdate;
			readonly Func<T> _recalcValue;
		}

		/// <summary>
		/// Builds a fresh SoilParams on every call. Nullable sub-results are read through ?., so a
		/// missing test leaves its parameter null instead of throwing.
		/// </summary>
		private SoilParams CollectParams()
		{
			var soilParams = new SoilParams
			{
				SoilType = _probe.Type,
				RockyType = _probe.RockSoilType,
				GenesisType = _probe.GenesisType,
				Rcw = _probe.RcW,
				Pd = _probe.Pd,
				N = _probe.N,
				Kwr = _probe.Kwr?.Result.Value,
				Ksof = _probe.Ksof,
				Qsr = _probe.Qsr?.Result.Value,
				St = _probe.St,
				L = _probe.L,
				Ek = _probe.Compression?.Ek.Value,
				Emk = _probe.Compression?.EkMk.Value,
				Ocr = _probe.Ocr,
				Fl = _probe.Fl,
				TriaxCu = _probe.NotDrainShiftResistance,
				Sr = _probe.Sr,
				E = _probe.E,
				Id = _probe.Id,
				Ip = _probe.Ip,
				Il = _probe.Il,
				IlLess2 = _probe.IlLess2,
				Kwrt = _probe.Kwrt?.Result.Value,
				Kfr = _probe.Kfr?.Result.Value,
				Esw = _probe.Eswo,
				Esl = _probe.Compression?.SigPr.Value,
				Ddp = _probe.Ddp?.Result.Value,
				Das = _probe.Das?.Result.Value,
				Kf = _probe.Kf?.Result.Value,
				Efh = _probe.Efh?.Result.Value,
				//frozen
				Frozen = _probe.Frozen,
				PdFrozen = _probe.PdFrozen,
				SrFrozen = _probe.SrFrozen,
				T = _probe.T,
				Tbf = _probe.TbFrozen,
				Ii = _probe.IiFrozen,
				Itot = _probe.ItotFrozen,
				Wtot = _probe.WtotFrozen?.Result.Value,
				FrozenSoilCryogenicTexture = _probe.FrozenSoilCryogenicTexture

			};
			// Chemistry degrees and salinization types are set only when chemistry data exists;
			// otherwise they keep their SoilParams defaults.
			if (_probe.Chemistry != null) 
			 {
			 	soilParams.Dgyp = _probe.Chemistry.DegreeGypsum.ResultManual;
			 	soilParams.Dsal = _probe.Chemistry.DegreeSalinity;
			 	soilParams.SalinizationType = _probe.Chemistry.Salinization.SalinizationTypeResult;
			 	soilParams.FrozenSalinizationType = _probe.Chemistry.Salinization.FrozenSalinizationTypeResult;
			 }

			if (_probe.Ir != null)
			{
				soilParams.Ir = _probe.Ir.Result.Value;
				soilParams.IrOrganicSubstance = _probe.Ir.OrganicSubstance;
			}
			var gran = _probe.Gran;
			// Grain-size fractions are used only when their sum equals 100 within 1e-7. For
			// example, a sum of 99.5 leaves every diameter parameter, Cu and the shell and
			// particle data unset.
			if (gran != null && MathUtils.Equals(gran.Sum, 100, 0.0000001))
			{
				soilParams.GranIgnoreFractionsMore2 = new GranIgnoreFractionsMore2
				{
					DiameterFrom1To2 = gran.DiameterFrom1To2.Value,
					DiameterFrom05To1 = gran.DiameterFrom05To1.Value,
					DiameterFrom025To05 = gran.DiameterFrom025To05.Value,
					DiameterFrom01To025 = gran.DiameterFrom01To025.Value,
					DiameterFrom005To01 = gran.DiameterFrom005To01.Value,
					DiameterLess005 = gran.DiameterLess005
				};
				soilParams.DiameterFrom005To2 = gran.DiameterFrom005To2;
				soilParams.DiameterMore01 = gran.DiameterMore01;
				soilParams.DiameterMore025 = gran.DiameterMore025;
				soilParams.DiameterMore05 = gran.DiameterMore05;
				soilParams.DiameterLess2 = gran.DiameterLess2;
				soilParams.DiameterMore2 = gran.DiameterMore2;
				soilParams.DiameterFrom2To10 = gran.DiameterFrom2To10;
				soilParams.DiameterFrom10To200 = gran.DiameterFrom10To200;
				soilParams.DiameterMore10 = gran.DiameterMore10;
				soilParams.DiameterMore200 = gran.DiameterMore200.Value;
				soilParams.Cu = gran.Cu;
				soilParams.ShellQuantity = gran.ShellQuantity;
				soilParams.LargeSoilParticlesType = gran.LargeSoilParticlesType;
			}
			return soilParams;
		}

		private SpSoilClassificationObj RecalcSpClassification()
		{
			var param = CollectParams();

			return SpSoilClassificationObj.Create(param);
		}

		private SoilClassificationObj RecalcClassification()
		{
			var param = CollectParams();

			return SoilClassificationObj.Create(param);
		}

		/// <summary>
		/// Uses only the soil type, Ip, Ir and the coarse fractions, so unrelated probe changes do
		/// not alter this result. It still recomputes whenever UpdateClassification runs.
		/// </summary>
		private DispersiveSoil.Types RecalcDispersiveType()
		{
			var param = new SoilParams
			{
				SoilType = _probe.Type,
				Ip = _probe.Ip
			};
			if (_probe.Ir != null)
			{
				param.Ir = _probe.Ir.Result.Value;
				param.IrOrganicSubstance = _probe.Ir.OrganicSubstance;
			}

			var gran = _probe.Gran;
			if (gran != null && MathUtils.Equals(gran.Sum, 100, 0.0000001))
			{
				param.DiameterMore2 = gran.DiameterMore2;
				param.DiameterMore10 = gran.DiameterMore10;
				param.DiameterMore200 = gran.DiameterMore200.Value;
				param.ShellQuantity = gran.ShellQuantity;
				param.LargeSoilParticlesType = gran.LargeSoilParticlesType;
			}

			return SoilClassificationObj.CalcDispersiveSoilType(param);
		}

		/// <summary>
		/// Unlike the other builders, this one passes DiameterMore2 from Gran without the
		/// sum-equals-100 check, so it is set even for an incomplete analysis.
		/// </summary>
		private SoilClassificationObj RecalcClassificationForTbf()
		{
			var param = new SoilParams
			{
				SoilType = _probe.Type,
				RockyType = _probe.RockSoilType,
				DiameterMore2 = _probe.Gran?.DiameterMore2,
				Ip = _probe.Ip,
				Ddp = _probe.Ddp?.Result.Value
			};
			var ir = _probe.Ir;
			if (ir != null)
			{
				param.Ir = ir.Result.Value;
				param.IrOrganicSubstance = ir.OrganicSubstance;
			}

			return SoilClassificationObj.Create(param);
		}

		/// <summary>
		/// Nothing is computed here. The delegates capture this instance, so each recomputation
		/// reads _probe as it is when the value is first accessed, not as it was at construction.
		/// </summary>
		public SoilClassificationHolder(SoilProbe probe)
		{
			_probe = probe;
			_classification       = new CachedValue<SoilClassificationObj>(RecalcClassification);
			_spclassification     = new CachedValue<SpSoilClassificationObj>(RecalcSpClassification);
			_dispersiveSoilType   = new CachedValue<DispersiveSoil.Types>(RecalcDispersiveType);
			_classificationForTbf = new CachedValue<SoilClassificationObj>(RecalcClassificationForTbf);
		}

		/// <summary>
		/// All four values derive from the probe, so they are invalidated together, and each
		/// recomputes on its next access.
		/// </summary>
		public void UpdateClassification()
		{
			_classification.RecalcValue();
			_spclassification.RecalcValue();
			_dispersiveSoilType.RecalcValue();
			_classificationForTbf.RecalcValue();
		}

		public SoilClassificationObj SoilClassification => _classification.Value;

		/// <summary>
		/// Yields null when the classification factory returned null, rather than throwing.
		/// </summary>
		public string ClassificationString => _classification.Value?.ClassificationString;

		public string SpClassificationString => _spclassification.Value?.ClassificationString;

		public DispersiveSoil.Types GetDispersiveSoilType() => _dispersiveSoilType.Value;

		public SoilClassificationObj GetClassificationForTbf() => _classificationForTbf.Value;
	}
}
