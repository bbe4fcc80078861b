/*
 * Computes total moisture of frozen soil for one parallel using two tares. One holds the frozen
 * sample, and the other holds the mixed portion, whose own moisture w is found by drying. The
 * total moisture k is the ratio of net frozen masses times 1+w, minus one.
 */
using Sybedor.LabDevices;
using static Sybedor.LabDevices.Buksa.BuksaTare;

namespace Sybedor.Experiments.PhysicalFrozen.Wtot
{
	public sealed class WtotParallel : IDeviceHolder<BuksaData>, IParallel
	{

		/// <summary>
		/// Both tares are created up front, so the tare null checks pass for a new parallel.
		/// </summary>
		public WtotParallel()
		{
			DeviceData = new BuksaData();
			MixedTare = new BuksaData();
		}



		#region DeviceData
		/// <summary>
		///    Буксы (данные о них)
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "BuksaTareData")]
		public BuksaData DeviceData { get; set; }
		#endregion

		#region FrozenGruntWeight
		/// <summary>
		///     Масса мерзлого грунта
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "FrozenGruntWeight")]
		public double? FrozenGruntWeight { get; set; }

		#endregion

		#region FrozenMixedGruntWeight
		/// <summary>
		///     Масса мерзлого грунта с СЭЗ
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "FrozenMixedGruntWeight")]
		public double? FrozenMixedGruntWeight { get; set; }
        #endregion

        #region MixedTare
        /// <summary>
        ///     Масса буксы с оплавленным грунтом
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "MixedGruntBuksa")]
        public BuksaData MixedTare { get; set; }
        #endregion

        #region MixedGruntWeight
        /// <summary>
        ///     Масса мерзлого грунта с оплавленным образцом (буксы)
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "MixedGruntWeight")]
        public double? MixedGruntWeight { get; set; }
        #endregion

        #region MixedDryGruntWeight
        /// <summary>
        ///     Масса грунта с СЭЗ после высушивания
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "MixedDryGruntWeight")]
        public double? MixedDryGruntWeight { get; set; }
        #endregion

        public double? CalcResult
        {
            get
            {
                if (DeviceData == null)
                {
                    return null;
                }

                if (MixedTare == null)
                {
                    return null;
                }

                var mg = DeviceData.Weight;            // m_g
                var m_mg = FrozenGruntWeight;		    // m_mg
                var m_mg_sez = FrozenMixedGruntWeight; // m_mg_sez

                // All three masses must be positive, and both loaded masses must exceed the tare.
                // A null mass makes these lifted comparisons false, so the result is null.
                if (!(0 < mg
                    && 0 < m_mg
                    && 0 < m_mg_sez
                    && m_mg > mg
                    && m_mg_sez > mg
                  ))
                {
                    return null;
                }

                // (mmg-mg)/(mmgsez-mg)
                var first = (m_mg - mg) / (m_mg_sez - mg);

                // 1+w
                var w = Sybedor.Calculates.Calc.W(MixedGruntWeight, MixedDryGruntWeight, MixedTare.Weight);
                // w comes from Calc.W over the mixed tare's wet and dried masses. A null w makes k
                // null, which fails the k >= 0 test and returns null.
                var second = 1.0 + w;

                // k = (mmg-mg)/(mmgsez-mg)*(1+w)-1
                var k = first * second - 1.0;

                // Example: tare 20, frozen 120 and with mixture 170 give 100/150; with w = 0.8,
                // 0.667·1.8 − 1 = 0.2. A negative k is treated as no result.
                if (k >= 0)
                {
                    return k;
                }
                else
                {
                    return null;
                }

            }
        }

        /// <summary>
        /// Exposes on its own the same moisture of the mixed portion that CalcResult uses.
        /// </summary>
        public double? WMixed
        {
            get
            {
                if (MixedTare == null)
                {
                    return null;
                }

                return Sybedor.Calculates.Calc.W(MixedGruntWeight, MixedDryGruntWeight, MixedTare.Weight);
            }
        }
	}
}
