/*
 * Holds a name, a notation and a value in readonly fields, which DataContractSerializer writes as
 * an EkModule element; any field left null is omitted from the XML.
 */
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes.Experiments;

[DataContract(Name = "EkModule", Namespace = "")]
internal sealed class CompressionEkModuleXmlAdapter
{
	[DataMember(Name = "Name", EmitDefaultValue = false)]
	private readonly string _name;

	[DataMember(Name = "Notation", EmitDefaultValue = false)]
	private readonly string _notation;

	[DataMember(Name = "Value", EmitDefaultValue = false)]
	private readonly string _value;

	public CompressionEkModuleXmlAdapter(string name, string notation, string value)
	{
		_name = name;
		_notation = notation;
		_value = value;
	}
}
