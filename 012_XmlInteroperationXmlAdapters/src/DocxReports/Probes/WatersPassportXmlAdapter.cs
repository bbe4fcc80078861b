/*
 * Wraps a project's water probes as a WaterPassport report element, with one
 * WaterPassportXmlAdapter per probe, all sharing the same water horizon collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Sybedor.Probes;
using Sybedor.WaterHorizons;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes;

[DataContract(Name = "WaterPassport", Namespace = "")]
internal sealed class WatersPassportXmlAdapter : BaseReportXmlAdapter
{
	[DataMember(Name = "Probes")]
	private readonly WaterPassportXmlAdapter[] _probes;

	public WatersPassportXmlAdapter(string projectName, string projectDescription, IEnumerable<WaterProbe> probes, WaterHorizonCollection waterHorizColl) : base(projectName, projectDescription)
	{
		// ToArray builds every probe adapter here, so later changes to the probes sequence are not
		// seen.
		_probes = probes.Select((WaterProbe probe) => new WaterPassportXmlAdapter(probe, waterHorizColl)).ToArray();
	}
}
