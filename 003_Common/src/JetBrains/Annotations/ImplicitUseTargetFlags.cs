using System;

namespace JetBrains.Annotations
{
	/// <summary>
	/// Values are bits, so targets can be combined; WithMembers equals 3.
	/// </summary>
	[Flags]
	public enum ImplicitUseTargetFlags
	{
		/// <summary>
		/// Default equals Itself, which is 1, so members are not covered unless Members is set.
		/// </summary>
		Default = Itself,
		Itself = 1,
		/// <summary>Members of entity marked with attribute are considered used.</summary>
		Members = 2,
		/// <summary>Entity marked with attribute and all its members considered used.</summary>
		WithMembers = Itself | Members
	}
}
