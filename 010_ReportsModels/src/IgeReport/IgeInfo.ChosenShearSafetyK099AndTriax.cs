/*
 * Exposes nullable, read-only report values, each looked up in the `Normatives` table of `_ige`
 * with two keys: a parameter key and a statistic key. The shear values use K099 as the statistic
 * key. The triaxial C values use the Norma, Max, Min, Count, Avrg, V and quantile keys. Each
 * property walks a fixed chain of soil groups and reads the first group whose valid count is above
 * zero. The shear chain is Kp, Kv, Kzv, Np, Nv, Nzv; the triaxial C chain is Kd, Kn, Nn. Nothing
 * is cached, so every read re-checks the counts and re-indexes the table, and the result is null
 * when no count qualifies or `_ige` is null.
 */
using Common.Data;
using static Common.Data.NormParam;
using static Common.Data.SoilProbeParams;

namespace Reports.Models.IgeReport
{
	public partial class IgeInfo
	{
		#region Основные ри зарядке по паспорту

		/// <summary>
		/// Maps to the ShiftT0125_1 keys; the property name is the key suffix with its underscore
		/// dropped. Example: if ValidCountKp is 0 and ValidCountKv is 4, this returns
		/// Normatives[Kv_ShiftT0125_1][K099], even if Kzv or later groups have larger counts.
		/// </summary>
		public double? SafetyK099ShiftT01251 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT0125_1][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT0125_1][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT0125_1][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT0125_1][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT0125_1][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT0125_1][K099] : null;

		/// <summary>
		/// Same chain for ShiftT015_1. Only the counts decide which group is read; the value found
		/// is returned as is and never sends the chain on to the next group.
		/// </summary>
		public double? SafetyK099ShiftT0151 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT015_1][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT015_1][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT015_1][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT015_1][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT015_1][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT015_1][K099] : null;

		/// <summary>
		/// Same chain for ShiftT02_1. A negative count fails the `&gt; 0` test just like zero, so
		/// that group is skipped.
		/// </summary>
		public double? SafetyK099ShiftT021 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT02_1][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT02_1][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT02_1][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT02_1][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT02_1][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT02_1][K099] : null;

		/// <summary>
		/// Same chain for ShiftT03_1. All six keys in one property must share the same suffix;
		/// otherwise one group's count would be paired with another step's value.
		/// </summary>
		public double? SafetyK099ShiftT031 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT03_1][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT03_1][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT03_1][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT03_1][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT03_1][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT03_1][K099] : null;

		/// <summary>
		/// Last step of the _1 series, ShiftT05_1. In this file the _1 series has five steps
		/// starting at ShiftT0125, while the _2 and _3 series each have nine steps starting at
		/// ShiftT0025.
		/// </summary>
		public double? SafetyK099ShiftT051 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT05_1][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT05_1][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT05_1][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT05_1][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT05_1][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT05_1][K099] : null;

		/// <summary>
		/// First step of the _2 series, ShiftT0025_2. The group order matches the _1 series, so for
		/// the same element every step of every series reads the same group.
		/// </summary>
		public double? SafetyK099ShiftT00252 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT0025_2][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT0025_2][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT0025_2][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT0025_2][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT0025_2][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT0025_2][K099] : null;

		/// <summary>
		/// Same chain for ShiftT005_2. If `_ige` is null, the `?.` short-circuits both indexers and
		/// the property yields null, even when a count is positive.
		/// </summary>
		public double? SafetyK099ShiftT0052 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT005_2][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT005_2][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT005_2][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT005_2][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT005_2][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT005_2][K099] : null;

		/// <summary>
		/// Same chain for ShiftT0075_2. Example: if every count is 0, no branch matches and the
		/// final `: null` is returned without touching `_ige`.
		/// </summary>
		public double? SafetyK099ShiftT00752 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT0075_2][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT0075_2][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT0075_2][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT0075_2][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT0075_2][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT0075_2][K099] : null;

		/// <summary>
		/// Same chain for ShiftT01_2. The six conditions are tested left to right and stop at the
		/// first match, so Kp data always takes priority when present.
		/// </summary>
		public double? SafetyK099ShiftT012 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT01_2][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT01_2][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT01_2][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT01_2][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT01_2][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT01_2][K099] : null;

		/// <summary>
		/// Same chain for ShiftT0125_2. This parallels ShiftT0125_1 but reads the _2 key of each
		/// group.
		/// </summary>
		public double? SafetyK099ShiftT01252 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT0125_2][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT0125_2][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT0125_2][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT0125_2][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT0125_2][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT0125_2][K099] : null;

		/// <summary>
		/// Same chain for ShiftT015_2. Example: with only ValidCountNzv above zero, the first five
		/// tests fail and Normatives[Nzv_ShiftT015_2][K099] is returned.
		/// </summary>
		public double? SafetyK099ShiftT0152 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT015_2][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT015_2][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT015_2][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT015_2][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT015_2][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT015_2][K099] : null;

		/// <summary>
		/// Same chain for ShiftT02_2. Each read evaluates the counts again, so a value can change
		/// between reads if the counts or `_ige` change in between.
		/// </summary>
		public double? SafetyK099ShiftT022 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT02_2][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT02_2][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT02_2][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT02_2][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT02_2][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT02_2][K099] : null;

		/// <summary>
		/// Same chain for ShiftT03_2. Adding a new group means inserting its test into every
		/// property of this region in the same position, so the priority stays consistent.
		/// </summary>
		public double? SafetyK099ShiftT032 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT03_2][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT03_2][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT03_2][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT03_2][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT03_2][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT03_2][K099] : null;

		/// <summary>
		/// Last step of the _2 series, ShiftT05_2, following the same six-group order as every
		/// other shear step.
		/// </summary>
		public double? SafetyK099ShiftT052 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT05_2][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT05_2][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT05_2][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT05_2][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT05_2][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT05_2][K099] : null;

		/// <summary>
		/// First step of the _3 series, ShiftT0025_3. Apart from the suffix, it matches the _2
		/// series step for step.
		/// </summary>
		public double? SafetyK099ShiftT00253 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT0025_3][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT0025_3][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT0025_3][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT0025_3][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT0025_3][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT0025_3][K099] : null;

		/// <summary>
		/// Same chain for ShiftT005_3. Example: if ValidCountKp is 2 and ValidCountKv is 5, this
		/// returns the Kp entry, because Kp is tested first whatever the sizes.
		/// </summary>
		public double? SafetyK099ShiftT0053 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT005_3][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT005_3][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT005_3][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT005_3][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT005_3][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT005_3][K099] : null;

		/// <summary>
		/// Same chain for ShiftT0075_3. Only the parameter key changes from one group to the next;
		/// the statistic key stays K099 throughout.
		/// </summary>
		public double? SafetyK099ShiftT00753 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT0075_3][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT0075_3][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT0075_3][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT0075_3][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT0075_3][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT0075_3][K099] : null;

		/// <summary>
		/// Same chain for ShiftT01_3. The N-prefixed groups are read only when all three K-prefixed
		/// counts are zero or below.
		/// </summary>
		public double? SafetyK099ShiftT013 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT01_3][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT01_3][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT01_3][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT01_3][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT01_3][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT01_3][K099] : null;

		/// <summary>
		/// Same chain for ShiftT0125_3. Together with the matching _1 and _2 properties, this gives
		/// three values for the same step.
		/// </summary>
		public double? SafetyK099ShiftT01253 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT0125_3][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT0125_3][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT0125_3][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT0125_3][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT0125_3][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT0125_3][K099] : null;

		/// <summary>
		/// Same chain for ShiftT015_3. A positive Nv count is ignored if any earlier group already
		/// qualified.
		/// </summary>
		public double? SafetyK099ShiftT0153 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT015_3][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT015_3][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT015_3][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT015_3][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT015_3][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT015_3][K099] : null;

		/// <summary>
		/// Same chain for ShiftT02_3. The result is nullable, so a report that reads it must handle
		/// the case where no group has valid data.
		/// </summary>
		public double? SafetyK099ShiftT023 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT02_3][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT02_3][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT02_3][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT02_3][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT02_3][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT02_3][K099] : null;

		/// <summary>
		/// Same chain for ShiftT03_3. Example: with ValidCountNp at 1 and all earlier counts at 0,
		/// this reads Normatives[Np_ShiftT03_3][K099].
		/// </summary>
		public double? SafetyK099ShiftT033 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT03_3][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT03_3][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT03_3][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT03_3][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT03_3][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT03_3][K099] : null;

		/// <summary>
		/// Last shear step, ShiftT05_3. The triaxial C properties below use their own shorter chain
		/// of Kd, Kn and Nn instead of these six groups.
		/// </summary>
		public double? SafetyK099ShiftT053 =>
			ValidCountKp > 0 ? _ige?.Normatives[Kp_ShiftT05_3][K099] :
			ValidCountKv > 0 ? _ige?.Normatives[Kv_ShiftT05_3][K099] :
			ValidCountKzv > 0 ? _ige?.Normatives[Kzv_ShiftT05_3][K099] :
			ValidCountNp > 0 ? _ige?.Normatives[Np_ShiftT05_3][K099] :
			ValidCountNv > 0 ? _ige?.Normatives[Nv_ShiftT05_3][K099] :
			ValidCountNzv > 0 ? _ige?.Normatives[Nzv_ShiftT05_3][K099] : null;

		#endregion

		#region C-первичный

		/// <summary>
		///     Нормативное значение
		/// </summary>
		public double? NormativeTriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Norma] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Norma] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Norma] : null;

		/// <summary>
		///     Максимальное
		/// </summary>
		public double? MaxTriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Max] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Max] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Max] : null;

		/// <summary>
		///     Минимальное
		/// </summary>
		public double? MinTriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Min] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Min] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Min] : null;

		/// <summary>
		///     Количество столбцов
		/// </summary>
		public double? CountTriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Count] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Count] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Count] : null;

		/// <summary>
		///     Среднее
		/// </summary>
		public double? AverageTriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Avrg] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Avrg] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Avrg] : null;

		/// <summary>
		///     Вариация
		/// </summary>
		public double? VariationTriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][V] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][V] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][V] : null;

		/// <summary>
		///     0,85 Квант
		/// </summary>
		public double? Calced085TriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Kvant85] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Kvant85] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Kvant85] : null;

		/// <summary>
		///     0,90 Квант
		/// </summary>
		public double? Calced090TriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Kvant90] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Kvant90] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Kvant90] : null;

		/// <summary>
		///     0,95 Квант
		/// </summary>
		public double? Calced095TriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Kvant95] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Kvant95] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Kvant95] : null;

		/// <summary>
		///     0,975 Квант
		/// </summary>
		public double? Calced0975TriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Kvant975] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Kvant975] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Kvant975] : null;

		/// <summary>
		///     0,98 Квант
		/// </summary>
		public double? Calced098TriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Kvant98] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Kvant98] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Kvant98] : null;

		/// <summary>
		///     0,99 Квант
		/// </summary>
		public double? Calced099TriaxC =>
			ValidCountKd > 0 ? _ige?.Normatives[Kd][Kvant99] :
			ValidCountKn > 0 ? _ige?.Normatives[Kn][Kvant99] :
			ValidCountNn > 0 ? _ige?.Normatives[Nn][Kvant99] : null;

		#endregion
	}
}
