using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Data;

namespace Options.UI.ParamsGroups {
	/// <summary>
	/// Коллекция, содержащая группы параметров, используемые при вычислении автоматических
	/// параметров в Грунтах (Геоакустика, Плотность скелета, Теплопроводность и т.д.)
	/// </summary>
	[CollectionDataContract(Name = "SoilParamGroups", ItemName = "SoilParamGroup", Namespace = "")]
	public sealed class SoilParamGroups : ParamsGroups<SoilParamGroup, SoilParamGroups, SoilProbeParams> {
		/// <summary>
		/// Miner, H2o, Ro and Rosk appear in all three default groups. The last group lists
		/// every parameter from the first two plus more.
		/// </summary>
		protected override IEnumerable<SoilParamGroup> DefaultsParamGroups() {
			yield return SoilParamGroup.Create(Properties.Resources.GroupDefaults_Base,
					SoilProbeParams.Miner,
					SoilProbeParams.H2o,
					SoilProbeParams.Ro,
					SoilProbeParams.Rosk,
					SoilProbeParams.Grunt,
					SoilProbeParams.Por,
					SoilProbeParams.Sr);
			yield return SoilParamGroup.Create(Properties.Resources.GroupDefaults_Glu,
					SoilProbeParams.Miner,
					SoilProbeParams.H2o,
					SoilProbeParams.Ro,
					SoilProbeParams.Rosk);
			yield return SoilParamGroup.Create(Properties.Resources.GroupDefaults_All,
					SoilProbeParams.Miner,
					SoilProbeParams.H2o,
					SoilProbeParams.Ro,
					SoilProbeParams.Rosk,
					SoilProbeParams.Grunt,
					SoilProbeParams.Por,
					SoilProbeParams.Sr,
					SoilProbeParams.Vodorastvg,
					SoilProbeParams.Depth,
					SoilProbeParams.Ee,
					SoilProbeParams.C);
		}
	}
}
