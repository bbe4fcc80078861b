/*
 * Exposes normative values read from the Normatives table of _ige, with one read-only property per
 * soil probe parameter. Each property checks the probe families in one fixed priority order: Kp,
 * Kv, Kzv, Np, Nv, Nzv. It takes the first family whose ValidCount is above zero, reads that
 * family's SoilProbeParams key, and then reads a NormParam column. Three properties read
 * NormParam.МаксУсрелОсадкиOt and all the others read NormParam.Мин. Nothing is cached, so each
 * get re-tests the counts and repeats the lookup against the current state of _ige.
 */
using Common.Data;
using Sybedor.Iges;
using JetBrains.Annotations;

namespace Reports.Models.IgeReport
{
	public partial class IgeInfo
	{
		/// <summary>
		/// The family is chosen by order, not by size. With ValidCountKp = 2 and ValidCountKv = 5,
		/// the Kp branch still wins and KpT023 is read. With ValidCountKp = 0 and ValidCountKv = 3,
		/// the Kv branch is taken and KvT023 is read. If all six counts are zero or less, the
		/// result is null. A null _ige also gives null, because ?. short-circuits both indexers of
		/// the chain.
		/// </summary>
		public double? MaxShiftT023 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT023][NormParam.МаксУсрелОсадкиOt]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT023][NormParam.МаксУсрелОсадкиOt]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT023][NormParam.МаксУсрелОсадкиOt]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT023][NormParam.МаксУсрелОсадкиOt]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT023][NormParam.МаксУсрелОсадкиOt]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT023][NormParam.МаксУсрелОсадкиOt]
									: null;

		/// <summary>
		/// This uses the same priority chain and the same МаксУсрелОсадкиOt column as MaxShiftT023,
		/// but with T033 keys. Once a branch is chosen, the lower-priority families are never
		/// consulted, whatever the chosen family's table holds.
		/// </summary>
		public double? MaxShiftT033 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT033][NormParam.МаксУсрелОсадкиOt]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT033][NormParam.МаксУсрелОсадкиOt]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT033][NormParam.МаксУсрелОсадкиOt]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT033][NormParam.МаксУсрелОсадкиOt]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT033][NormParam.МаксУсрелОсадкиOt]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT033][NormParam.МаксУсрелОсадкиOt]
									: null;

		/// <summary>
		/// This is the last of the three properties that read NormParam.МаксУсрелОсадкиOt. From
		/// here on, every property reads NormParam.Мин instead, with the same family order.
		/// </summary>
		public double? MaxShiftT053 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT053][NormParam.МаксУсрелОсадкиOt]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT053][NormParam.МаксУсрелОсадкиOt]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT053][NormParam.МаксУсрелОсадкиOt]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT053][NormParam.МаксУсрелОсадкиOt]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT053][NormParam.МаксУсрелОсадкиOt]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT053][NormParam.МаксУсрелОсадкиOt]
									: null;

		/// <summary>
		/// The counts are tested before _ige is touched. When every count is zero, the result is
		/// null without any table access. A null _ige only matters once some count is positive, and
		/// then it also yields null.
		/// </summary>
		public double? MinShiftC1 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpC1][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvC1][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvC1][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpC1][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvC1][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvC1][NormParam.Мин]
									: null;

		/// <summary>
		/// The key in each branch must carry the same family prefix as the count tested just above
		/// it. Pairing ValidCountNv with an Np key would report another family's value without any
		/// error.
		/// </summary>
		public double? MinShiftC2 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpC2][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvC2][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvC2][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpC2][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvC2][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvC2][NormParam.Мин]
									: null;

		/// <summary>
		/// All properties here share one priority order, so for a given set of counts each of them
		/// picks the same family. Values shown side by side therefore come from one family.
		/// </summary>
		public double? MinShiftC3 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpC3][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvC3][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvC3][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpC3][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvC3][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvC3][NormParam.Мин]
									: null;

		/// <summary>
		/// Fi1 values are looked up per family, exactly like the C properties, using the KpFi1 to
		/// NzvFi1 keys.
		/// </summary>
		public double? MinShiftFi1 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpFi1][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvFi1][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvFi1][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpFi1][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvFi1][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvFi1][NormParam.Мин]
									: null;

		/// <summary>
		/// The blank lines between the branches are layout only. Evaluation is the same nested
		/// conditional as in the other properties, with the same family order and the same null
		/// result when no count is positive.
		/// </summary>
		public double? MinShiftFi2 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpFi2][NormParam.Мин]

				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvFi2][NormParam.Мин]

					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvFi2][NormParam.Мин]

						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpFi2][NormParam.Мин]

							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvFi2][NormParam.Мин]

								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvFi2][NormParam.Мин]

									: null;

		/// <summary>
		/// Adding a probe family means inserting its branch at the same position in every chain in
		/// this file. Otherwise some properties would pick a different family than others for the
		/// same counts.
		/// </summary>
		public double? MinShiftFi3 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpFi3][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvFi3][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvFi3][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpFi3][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvFi3][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvFi3][NormParam.Мин]
									: null;

		/// <summary>
		/// TanFi1 is read from its own TanFi1 keys in the table, not computed from MinShiftFi1. The
		/// two values can therefore differ if the table holds them independently.
		/// </summary>
		public double? MinShiftTanFi1 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpTanFi1][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvTanFi1][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvTanFi1][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpTanFi1][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvTanFi1][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvTanFi1][NormParam.Мин]
									: null;

		/// <summary>
		/// This follows the same lookup as MinShiftTanFi1 but with the TanFi2 keys. Nothing relates
		/// it to MinShiftFi2 in this code.
		/// </summary>
		public double? MinShiftTanFi2 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpTanFi2][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvTanFi2][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvTanFi2][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpTanFi2][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvTanFi2][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvTanFi2][NormParam.Мин]
									: null;

		/// <summary>
		/// This reads the TanFi3 keys with the usual family order. A null result can mean either
		/// that no count is positive or that _ige is null; callers cannot tell which.
		/// </summary>
		public double? MinShiftTanFi3 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpTanFi3][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvTanFi3][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvTanFi3][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpTanFi3][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvTanFi3][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvTanFi3][NormParam.Мин]
									: null;

		/// <summary>
		/// This starts a series of T-suffixed keys ending in 1, which runs through MinShiftT051.
		/// The properties of this series differ only in the key suffix, and each reads the Мин
		/// column.
		/// </summary>
		public double? MinShiftT00251 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT00251][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT00251][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT00251][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT00251][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT00251][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT00251][NormParam.Мин]
									: null;

		/// <summary>
		/// Each get walks the chain again. If the ValidCount values change between two reads, the
		/// same property may switch families.
		/// </summary>
		public double? MinShiftT0051 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT0051][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT0051][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT0051][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT0051][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT0051][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT0051][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T00751 keys. Only one Normatives lookup happens per get: the one in the
		/// branch that is taken.
		/// </summary>
		public double? MinShiftT00751 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT00751][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT00751][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT00751][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT00751][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT00751][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT00751][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T011 keys. The outer Normatives index is the family-specific key, and the
		/// inner one is the NormParam column.
		/// </summary>
		public double? MinShiftT011 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT011][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT011][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT011][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT011][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT011][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT011][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T01251 keys with the same order. Example: with ValidCountKp = 0,
		/// ValidCountKv = 0 and ValidCountKzv = 4, the result is the Мин entry for KzvT01251.
		/// </summary>
		public double? MinShiftT01251 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT01251][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT01251][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT01251][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT01251][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT01251][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT01251][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T0151 keys. The Nzv branch is reached only when all five earlier counts
		/// are zero or less.
		/// </summary>
		public double? MinShiftT0151 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT0151][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT0151][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT0151][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT0151][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT0151][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT0151][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T021 keys. If the Kp and Np counts are both positive, Kp is always chosen,
		/// because it is tested first.
		/// </summary>
		public double? MinShiftT021 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT021][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT021][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT021][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT021][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT021][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT021][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T031 keys. The last branch returns null explicitly, so the property never
		/// falls through to any default reading.
		/// </summary>
		public double? MinShiftT031 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT031][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT031][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT031][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT031][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT031][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT031][NormParam.Мин]
									: null;

		/// <summary>
		/// This closes the series ending in 1 and uses the T051 keys with the Мин column.
		/// </summary>
		public double? MinShiftT051 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT051][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT051][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT051][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT051][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT051][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT051][NormParam.Мин]
									: null;

		/// <summary>
		/// This starts the parallel series ending in 2, which runs through MinShiftT052. Its steps
		/// match the series ending in 1, and only the key suffix changes.
		/// </summary>
		public double? MinShiftT00252 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT00252][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT00252][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT00252][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT00252][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT00252][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT00252][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T0052 keys. It is structured like MinShiftT0051, so a change to the family
		/// order must be made in both.
		/// </summary>
		public double? MinShiftT0052 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT0052][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT0052][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT0052][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT0052][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT0052][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT0052][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T00752 keys with the same six-family priority and the same null result
		/// when no count is positive.
		/// </summary>
		public double? MinShiftT00752 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT00752][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT00752][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT00752][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT00752][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT00752][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT00752][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T012 keys. Example: with ValidCountNp = 1 and all earlier counts at zero,
		/// the result is the Мин entry for NpT012.
		/// </summary>
		public double? MinShiftT012 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT012][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT012][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT012][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT012][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT012][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT012][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T01252 keys. As everywhere in this file, the lookup goes through ?. on
		/// _ige only, not on the intermediate table.
		/// </summary>
		public double? MinShiftT01252 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT01252][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT01252][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT01252][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT01252][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT01252][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT01252][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T0152 keys. Example: with only ValidCountNv positive, the result is the
		/// Мин entry for NvT0152.
		/// </summary>
		public double? MinShiftT0152 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT0152][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT0152][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT0152][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT0152][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT0152][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT0152][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T022 keys and follows the same priority. Its pair in the series ending in
		/// 1 is MinShiftT021.
		/// </summary>
		public double? MinShiftT022 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT022][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT022][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT022][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT022][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT022][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT022][NormParam.Мин]
									: null;

		/// <summary>
		/// This uses the T032 keys. Nzv is reached only after Kp, Kv, Kzv, Np and Nv all have
		/// counts of zero or less.
		/// </summary>
		public double? MinShiftT032 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT032][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT032][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT032][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT032][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT032][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT032][NormParam.Мин]
									: null;

		/// <summary>
		/// This is the last property of the series ending in 2 and uses the T052 keys. Its pair in
		/// the series ending in 1 is MinShiftT051, which shares the same chain structure.
		/// </summary>
		public double? MinShiftT052 =>
			ValidCountKp > 0
				? _ige?.Normatives[SoilProbeParams.KpT052][NormParam.Мин]
				: ValidCountKv > 0
					? _ige?.Normatives[SoilProbeParams.KvT052][NormParam.Мин]
					: ValidCountKzv > 0
						? _ige?.Normatives[SoilProbeParams.KzvT052][NormParam.Мин]
						: ValidCountNp > 0
							? _ige?.Normatives[SoilProbeParams.NpT052][NormParam.Мин]
							: ValidCountNv > 0
								? _ige?.Normatives[SoilProbeParams.NvT052][NormParam.Мин]
								: ValidCountNzv > 0
									? _ige?.Normatives[SoilProbeParams.NzvT052][NormParam.Мин]
									: null;
	}
}
