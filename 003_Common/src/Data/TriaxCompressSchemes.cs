using System;
using Common.EnumExtensions;

namespace Common.Data
{
	/// <summary>
	/// Схема сжатия, определяет в каких опциях очередной эксперимент включен
	/// </summary>
	[Flags]
	public enum TriaxCompressSchemes
	{
		/// <summary>
		/// Values are single bits so schemes combine with bitwise OR.
		/// </summary>
		[EnumDescription("Неконсолидированно-недренированное сжатие")]
		Nn = 1,
		[EnumDescription("Консолидированно-недренированное сжатие")]
		Kn = 2,
		[EnumDescription("Консолидированно-дренированное сжатие")]
		Kd = 4,
		/// <summary>
		/// AllSchemes is the combination of the three defined schemes, so
		/// comparing a combination of all of them to it by equality succeeds.
		/// </summary>
		AllSchemes = Nn | Kn | Kd,
		// Names the other parts use.
		KnAndKv = 64,
		None = 0,
		OnlyKn = 65
	}
}
