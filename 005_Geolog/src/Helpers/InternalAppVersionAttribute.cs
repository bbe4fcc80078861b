using System;
using System.Reflection;

namespace Geolog.Helpers
{
    /// <summary>
    /// Внутренняя версия приложения, задаваемая для сборки
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class InternalAppVersionAttribute : Attribute
	{
        /// <summary>
        /// Read through reflection on the assembly; it applies only to assemblies.
        /// </summary>
        private readonly uint _version;

        public InternalAppVersionAttribute(uint version)
		{
			_version = version;
		}

		/// <summary>
		/// Версия обработчика внутренней версии приложения
		/// </summary>
		public uint Version
		{
			get { return _version; }
		}
	}
}
