using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Options.UI.ParamsGroups {
	/// <summary>
	/// Коллекция, содержащая группы параметров, используемые при вычислении ИГЭ
	/// (Геоакустика, Пучинистость и прочие...)
	/// </summary>
	[CollectionDataContract(Name = "IgeParamsGroups", ItemName = "IgeParamGroup", Namespace = "")]
	public sealed class IgeParamsGroups : ParamsGroups<IgeParamsGroup, IgeParamsGroups, IParamHolder> {
		/// <summary>
		/// Each default group gets a fresh Guid every time the defaults are built, so SetDefault
		/// never brings back the old ids. n, ρ, Ip and φ appear in several
		/// groups. That is allowed, because duplicates are only checked within a single group.
		/// </summary>
		protected override IEnumerable<IgeParamsGroup> DefaultsParamGroups() {
			yield return IgeParamsGroup.Create("Базовые параметры",
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Ip),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.N),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.P),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Fi));

			yield return IgeParamsGroup.Create("Информация",
					new IgeParamHolder(Common.Data.IgeParams.IgeNumber),
					new IgeParamHolder(Common.Data.IgeParams.CountProb));

			// This group and the first hold soil-probe holders, the others IGE holders. Both types are
			// declared as KnownType on IgeParamsGroup so that they can be serialized.
			yield return IgeParamsGroup.Create("Пучинистость",
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.N),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.P),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Miner),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.H2o),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.C),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.E),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Ip),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Fi));

			yield return IgeParamsGroup.Create("Промерзание/Оттаивание",
					new IgeParamHolder(Common.Data.IgeParams.ThermalConductivityFrozen),
					new IgeParamHolder(Common.Data.IgeParams.ThermalConductivityThawed),
					new IgeParamHolder(Common.Data.IgeParams.HeatCapacityFrozen),
					new IgeParamHolder(Common.Data.IgeParams.HeatCapacityThawed),
					new IgeParamHolder(Common.Data.IgeParams.ThawingDepth),
					new IgeParamHolder(Common.Data.IgeParams.FreezingDepth),
					new IgeParamHolder(Common.Data.IgeParams.FreezingTemperature));
		}
	}
}
