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
		/// never brings back the old ids. n, ρ, Remark and φ appear in several
		/// groups. That is allowed, because duplicates are only checked within a single group.
		/// </summary>
		protected override IEnumerable<IgeParamsGroup> DefaultsParamGroups() {
			yield return IgeParamsGroup.Create("Базовые параметры",
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Ip),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.N),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.P),
					new IgeParamHolder(Common.Data.IgeParams.AlphaProp),
					new IgeParamHolder(Common.Data.IgeParams.LjAuto),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Fi));

			yield return IgeParamsGroup.Create("Информация",
					new IgeParamHolder(Common.Data.IgeParams.Remark),
					new IgeParamHolder(Common.Data.IgeParams.DescriptionRus),
					new IgeParamHolder(Common.Data.IgeParams.DescriptionEng),
					new IgeParamHolder(Common.Data.IgeParams.OsnNagr),
					new IgeParamHolder(Common.Data.IgeParams.GruntType),
					new IgeParamHolder(Common.Data.IgeParams.GruntCategory),
					new IgeParamHolder(Common.Data.IgeParams.GruntCategoryEng),
					new IgeParamHolder(Common.Data.IgeParams.IgeNumber),
					new IgeParamHolder(Common.Data.IgeParams.GeoNumberRus),
					new IgeParamHolder(Common.Data.IgeParams.GeoNumberEng),
					new IgeParamHolder(Common.Data.IgeParams.CountProb),
					new IgeParamHolder(Common.Data.IgeParams.IW),
					new IgeParamHolder(Common.Data.IgeParams.Thikness),
					new IgeParamHolder(Common.Data.IgeParams.OGE));

			// This group mixes soil-probe holders with IGE holders. Both types are declared as
			// KnownType on IgeParamsGroup so that they can be serialized.
			yield return IgeParamsGroup.Create("Пучинистость",
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.N),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.P),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Miner),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.H2o),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.KorroziaArm),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.C),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Ch),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Vodorastvg),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Cgc),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Graf2),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.E),
					new IgeParamHolder(Common.Data.IgeParams.I),
					new IgeParamHolder(Common.Data.IgeParams.Ll),
					new IgeParamHolder(Common.Data.IgeParams.TIp),
					new IgeParamHolder(Common.Data.IgeParams.TIs),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Ip),
					new IgeParamHolder(Common.Data.IgeParams.Freezing),
					new IgeParamHolder(Common.Data.IgeParams.Defrosting),
					new IgeParamHolder(Common.Data.IgeParams.Lp),
					new IgeParamHolder(Common.Data.IgeParams.Remark),
					new SoilProbeParamHolder(Common.Data.SoilProbeParams.Fi));

			yield return IgeParamsGroup.Create("Промерзание/Оттаивание",
					new IgeParamHolder(Common.Data.IgeParams.Class),
					new IgeParamHolder(Common.Data.IgeParams.Geoakust),
					new IgeParamHolder(Common.Data.IgeParams.KAgr),
					new IgeParamHolder(Common.Data.IgeParams.Isg),
					new IgeParamHolder(Common.Data.IgeParams.IkrAkg),
					new IgeParamHolder(Common.Data.IgeParams.Ek),
					new IgeParamHolder(Common.Data.IgeParams.ViDpPi),
					new IgeParamHolder(Common.Data.IgeParams.Remarkgf),
					new IgeParamHolder(Common.Data.IgeParams.Osadka),
					new IgeParamHolder(Common.Data.IgeParams.Watergf3),
					new IgeParamHolder(Common.Data.IgeParams.Watergf6),
					new IgeParamHolder(Common.Data.IgeParams.Watergf12),
					new IgeParamHolder(Common.Data.IgeParams.Akg),
					new IgeParamHolder(Common.Data.IgeParams.Remakvarg),
					new IgeParamHolder(Common.Data.IgeParams.Poterisj),
					new IgeParamHolder(Common.Data.IgeParams.PoterUpor),
					new IgeParamHolder(Common.Data.IgeParams.Pi),
					new IgeParamHolder(Common.Data.IgeParams.Class2),
					new IgeParamHolder(Common.Data.IgeParams.Geoexpres),
					new IgeParamHolder(Common.Data.IgeParams.ThermalConductivityFrozen),
					new IgeParamHolder(Common.Data.IgeParams.ThermalConductivityThawed),
					new IgeParamHolder(Common.Data.IgeParams.HeatCapacityFrozen),
					new IgeParamHolder(Common.Data.IgeParams.HeatCapacityThawed),
					new IgeParamHolder(Common.Data.IgeParams.IceContent),
					new IgeParamHolder(Common.Data.IgeParams.ThawingDepth),
					new IgeParamHolder(Common.Data.IgeParams.Watergf15),
					new IgeParamHolder(Common.Data.IgeParams.FreezingDepth),
					new IgeParamHolder(Common.Data.IgeParams.Watergf18),
					new IgeParamHolder(Common.Data.IgeParams.FreezingTemperature));
		}
	}
}
