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
		/// AllSchemes is 63, which sets bits 8, 16 and 32 beyond the three defined schemes, so
		/// comparing a combination to it by equality fails unless those bits are set too.
		/// </summary>
		AllSchemes = 63,
		// Names the other parts use.
		KnAndKv = 64,
		None = 0,
		OnlyKn = 65
	}
}
