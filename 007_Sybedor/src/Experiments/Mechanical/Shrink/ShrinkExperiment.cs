/*
 * A shrinkage experiment that keeps its results Wp, Dh, Dd and Dv and the per-sample records in a
 * serializable ShrinkData, creating each on first access. Wp carries its own manual flag through a
 * dedicated flag holder, while the other three use the experiment itself as holder. OnDataChanged
 * reattaches these holders whenever Data is replaced, so that loaded results are bound again to
 * the current holders.
 */
using Sybedor.Experiments.Mechanical.Shrink.Calcs;
using System.Collections.Generic;
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Experiments.Mechanical.Shrink
{
	public sealed class ShrinkExperiment : BaseExperiment<ShrinkExperiment.ShrinkData>
	{
		private IsManualFlagHolder _wpIsManualFlagHolder = null;

		private IsManualFlagHolder WpIsManualFlagHolder
		{
			get
			{
				// This holder is created once and reused; it reads Wp's manual state from
				// WpManualInput and writes it into IsWpManualFlag.
				return _wpIsManualFlagHolder ?? (_wpIsManualFlagHolder = new IsManualFlagHolder(
					       () => WpManualInput, value => IsWpManualFlag = value));
			}
		}

		public override string TypeName
		{
			get
			{
				return "Усадка";
			}
		}

		protected override void OnDataChanged()
		{
			Wp.FlagHolder = WpIsManualFlagHolder;
			Dh.FlagHolder = this;
			Dd.FlagHolder = this;
			Dv.FlagHolder = this;
		}

		public ExpResultWithFlag<double?> Wp => Data.Wp ?? (Data.Wp = ExpResultWithFlag<double?>.Create(WpIsManualFlagHolder));
		
		public ExpResultWithFlag<double?> Dh => Data.Dh ?? (Data.Dh = ExpResultWithFlag<double?>.Create(this));

		public ExpResultWithFlag<double?> Dd => Data.Dd ?? (Data.Dd = ExpResultWithFlag<double?>.Create(this));

		public ExpResultWithFlag<double?> Dv => Data.Dv ?? (Data.Dv = ExpResultWithFlag<double?>.Create(this));

		public List<ShrinkExperimentData> ShrinkExperimentsData => Data.ShrinkExperimentsData 
			?? (Data.ShrinkExperimentsData = new List<ShrinkExperimentData>());

		/// <summary>
		/// Wp counts as manual when the whole experiment is in manual mode or its own flag is set.
		/// </summary>
		public bool WpManualInput => ManualInput || IsWpManualFlag;

		public bool IsWpManualFlag
		{
			get
			{
				return Data.WpIsManualFlag;
			}
			set
			{
				Data.WpIsManualFlag = value;
			}
		}

		public sealed class ShrinkData : BaseExperimentData
		{
			[XmlElement(ElementName = "Wp")]
			public ExpResultWithFlag<double?> Wp
			{
				get;
				set;
			}

			[XmlElement(ElementName = "Dh")]
			public ExpResultWithFlag<double?> Dh
			{
				get;
				set;
			}

			[XmlElement(ElementName = "Dd")]
			public ExpResultWithFlag<double?> Dd
			{
				get;
				set;
			}

			[XmlElement(ElementName = "Dv")]
			public ExpResultWithFlag<double?> Dv
			{
				get;
				set;
			}
			
			/// <summary>
			/// The sample list is stored under this element name; renaming it leaves the sample
			/// list of existing files unread.
			/// </summary>
			[XmlElement("ShrinkDataDataCollection")]
			public List<ShrinkExperimentData> ShrinkExperimentsData { get; set; }
			
			[XmlElement("WpIsManual")]
			public bool WpIsManualFlag { get; set; }
		}
	}
}
