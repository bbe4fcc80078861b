namespace Sybedor.Calculates.Frozen
{
	/// <summary>
	/// Термическое состояние грунтов.
	/// </summary>
	public enum TemperatureState
	{
		/// <summary>
		/// Мёрзлый грунт.
		/// </summary>
		Frozen = 0,

		/// <summary>
		/// Охлаждённый грунт.
		/// </summary>
		Cooled = 1,
	}
}
