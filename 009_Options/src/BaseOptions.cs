/*
 * Tracks a stored format version against the subclass's LocalVersion, so saved options of another
 * version can be detected and reset.
 */
using System.Runtime.Serialization;

namespace Options
{
	[DataContract(Name = "BaseOptions", Namespace = "")]
	public abstract class BaseOptions
	{
		[DataMember(EmitDefaultValue = false, Name = "Version")]
		private uint _version;

		protected abstract uint LocalVersion { get; }

		public bool IsVersionChanged => LocalVersion != _version;

		public void UpdateVersion()
		{
			_version = LocalVersion;
		}
	}
}
