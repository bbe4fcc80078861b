using System.Linq;

namespace Sybedor.Iges
{
	/// <summary>
	/// Represents a collection of <see cref="Ige"/> entities.
	/// Inherits from <see cref="Sybedor.Common.GeoSyncCollection{Ige}"/>.
	/// </summary>
	/// <seealso cref="Sybedor.Common.GeoSyncCollection{T}"/>
	/// <seealso cref="Ige"/>
	public sealed class IgeCollection : 
		Sybedor.Common.GeoSyncCollection<Ige>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IgeCollection"/> class.
		/// </summary>
		public IgeCollection()
		{
		}
	}
}
