using System.Runtime.Serialization;
using System.Windows.Media;

namespace Options.UI.ParamDisplayOpt {
	/// <summary>
	/// Класс, хранящий настойки отображения колонки (например точность для числовых данных и т.д.)
	/// </summary>
	[DataContract(Name = "ColumnUI", Namespace = "")]
	public sealed class ColumnUI : IColumnUIOption {
		#region Fields

		public const int DefaultPrecision = 3;

		#endregion

		/// <summary>
		/// Defaults to 3 digits and a transparent colour.
		/// </summary>
		public ColumnUI(int precision = DefaultPrecision) {
			Precision = precision;
			Color = Colors.Transparent;
		}

		/// <summary>
		/// EmitDefaultValue = false, and constructors do not run during deserialization. So a
		/// stored Precision of 0 is omitted, and a missing Precision is read back as 0, not
		/// DefaultPrecision.
		/// </summary>
		[DataMember(Name = "Color", EmitDefaultValue = false)]
		public Color Color { get; set; }
		[DataMember(Name = "Precision", EmitDefaultValue = false)]
		public int Precision { get; set; }
	}
}
