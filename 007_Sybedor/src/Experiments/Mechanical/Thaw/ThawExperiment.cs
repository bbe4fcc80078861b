using Sybedor.Exceptions;
using Sybedor.LabDevices.DeformationCorrection;
using Sybedor.Properties;
using System.Collections.Generic;
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Experiments.Mechanical.Thaw
{
	/// <summary>
	/// Thaw and compressibility test; Ath and M are the intercept and slope of relative compression
	/// against load.
	/// </summary>
	public sealed class ThawExperiment : BaseExperiment<ThawExperiment.ExperimentData>
	{
		#region Вычисление коэффиициентов А и m

		/// <summary>
		/// Cache flag; nothing here clears it when measurements change, so callers must call
		/// QueryRecalculateCoefficients.
		/// </summary>
		bool _isCalculated;

		double? _ath;

		double? _m;

		/// <summary>
		/// Loads within 0.002% of each other count as equal; for 1.0 the band is 0.99998 to
		/// 1.00002.
		/// </summary>
		const double RelativePressureError = 0.00002;

		static int ComparePressures(double pressure1, double pressure2)
		{
			// The tolerance scales with pressure2, so for a zero pressure2 only an exact match
			// counts as equal, and for a negative one the band is inverted.
			if (pressure1 < pressure2 * (1 - RelativePressureError))
			{
				return -1;
			}
			if (pressure1 > pressure2 * (1 + RelativePressureError))
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Метод, производящий расчет по результатам измерений
		/// </summary>
		Trend CalcExperimentResults()
		{
			// Список измерений
			var measurements = Measurements;
			// Индекс первого значимого измерения				
			int firstActMeasurement = 0;

			// Индекс первого значимого измерения				
			for (int i = 1; i < measurements.Count; i++)
			{
				// The fit starts at the second of the first two consecutive steps with equal load;
				// if none are equal it starts at index 0.
				if (ComparePressures(measurements[i - 1].Load, measurements[i].Load) == 0)
				{
					firstActMeasurement = i;
					break;
				}
			}
			// Предыдущее значимое измерение
			Measurement prevMeasurement = null;
			// Значимые данные измерений
			var measrueData = new List<Point2D>(measurements.Count);

			// Цикл, в котором заполняется массив значимых данных измерений
			for (int i = firstActMeasurement; i < measurements.Count; i++)
			{
				// Одно измерение
				var measurement = measurements[i];

				// Only a strictly rising run of loads is used; the first drop or repeat ends the
				// fit.
				if (prevMeasurement != null)
				{
					// Если обнаружен спад давления, то цикл прерывается
					if (measurement.Load <= prevMeasurement.Load)
					{
						break;
					}
				}

				// Предыдущее измерение
				prevMeasurement = measurement;

				// Расчслитанное относительное сжатие
				var relativeCompression = measurement.GetRelativeCompression(this);

				// Steps without a computable compression are skipped but still set the load the
				// next step must exceed.
				if (relativeCompression != null)
				{
					measrueData.Add(new Point2D
					{
						X = measurement.Load,
						Y = relativeCompression.Value
					});
				}

			}

			// Возвращается тренд относительного сжатия прибора
			return LinearRegression.SquareRegression(measrueData);
		}
		
		/// <summary>
		/// Вычисляет коэффиициенты А и m
		/// </summary>
		void CalculateCoefficients()
		{
			// Если коэффициенты уже были вычислены, то их не нужно вычислять заново
			if (_isCalculated)
			{
				return;
			}
			
			// Тренд, обработанный по результатам эксперимента
			var trend = CalcExperimentResults();

			// Если тренд построен
			if (trend != null)
			{
				// Сохраняется коэффициент Ath
				_ath = trend.Intercept;
				// Сохраняется коэффициент m
				_m = trend.Slope;
			}
			else
			{
				// Сохраняется коэффициента Ath
				_ath = null;
				// Сохраняется коэффициента m
				_m = null;
			}
			// Коэффиценты уже вычислены
			_isCalculated = true;
		}
		
		#endregion

		#region Вычисление относительной деформации

		/// <summary>
		/// Метод, вычисляющий среднее показаний приборов с учетом поправок
		/// </summary>
		/// <param name="measurement">Измерение</param>
		/// <returns>Среднее показаний приборов</returns>
		public double? GetIndicationAverage(Measurement measurement)
		{
			// Если измерений нет, то относительное сжатие тоже не определяется
			if (measurement == null)
			{
				return null;
			}
			// Если оба прибора "молчат", то и сжатие посчитать невозможно
			if (measurement.Indication1 == null && measurement.Indication2 == null)
			{
				return null;
			}
			// Давление, действующее на образец
			var pressure = measurement.Load;
			// Корректировка прибора
			var correction = GetCorrection(DeviceCorrections, pressure) + GetCorrection(RingCorrections, pressure);
			// Возвращается среднее показаний прибора
			return measurement.Indication1 == null ? measurement.Indication2 - correction : 
				measurement.Indication2 == null ? measurement.Indication1 - correction : 
				(measurement.Indication1.Value + measurement.Indication2.Value) / 2 - correction;
		}
		
		/// <summary>
		/// Метод, возвращающий корректировку деформации
		/// </summary>
		/// <param name="corrections">Поправки деформации</param>
		/// <param name="pressure">Нагрузка</param>
		static double GetCorrection(IEnumerable<DeformationCorrectionItem> corrections, double pressure)
		{
			// A negative load or an interpolation returning null gives zero correction.
			return corrections == null || pressure < 0
				? 0 : 
				LinearInterpolation.Calculate(corrections, pressure, false) ?? 0;
		}

		/// <summary>
		/// Метод, возвращающий относительное сжатие грунта
		/// </summary>
		/// <param name="indicationAverage">Средние показания приборов</param>
		/// <returns>Результативное относительное сжатие</returns>
		public double? GetRelativeCompression(double indicationAverage)
		{
			// Если не задана высота, то значит точка нулевого сжатия еще
			// неизвестна и точку вычислить нельзя
			return RingHeight == null
				? null
				: (RingHeight.Value > 0
					? indicationAverage / (RingHeight.Value * 10)
					: (double?)null);
		}
		
		#endregion
		
		public override string TypeName
		{
			get
			{
				return "Коэффициенты оттаивания и сжимаемости";
			}
		}

		#region Данные

		public string RingName
		{
			get
			{
				return Data.RingName;
			}
			set
			{
				Data.RingName = value;
			}
		}

		public double? RingHeight
		{
			get
			{
				return Data.RingHeight;
			}
			set
			{
				Data.RingHeight = value;
			}
		}

		public string DeviceMark
		{
			get
			{
				return Data.DeviceMark;
			}
			set
			{
				Data.DeviceMark = value;
			}
		}

		public List<DeformationCorrectionItem> DeviceCorrections
		{
			get
			{
				return Data.DeviceCorrections ?? (Data.DeviceCorrections = new List<DeformationCorrectionItem>());
			}
			set
			{
				Data.DeviceCorrections = value;
			}
		}

		public List<DeformationCorrectionItem> RingCorrections
		{
			get
			{
				return Data.RingCorrections ?? (Data.RingCorrections = new List<DeformationCorrectionItem>());
			}
			set
			{
				Data.RingCorrections = value;
			}
		}

		public List<Measurement> Measurements
		{
			get
			{
				return Data.Measurements ?? (Data.Measurements = new List<Measurement>());
			}
		}

		public double? Ath
		{
			get
			{
				// In manual mode the stored value is returned and the calculation is skipped.
				if (ManualInput)
				{
					return Data.Ath;
				}
				CalculateCoefficients();
				return _ath;
			}
			set
			{
				if (!ManualInput)
				{
					throw new SybedorException(Resources.AttemptToEstablishEstimatedValueOfManualEntry);
				}
				Data.Ath = value;
			}
		}

		public double? M
		{
			get
			{
				if (ManualInput)
				{
					return Data.M;
				}
				CalculateCoefficients();
				return _m;
			}
			set
			{
				if (!ManualInput)
				{
					throw new SybedorException(Resources.AttemptToEstablishEstimatedValueOfManualEntry);
				}
				Data.M = value;
			}
		}

		public void QueryRecalculateCoefficients()
		{
			_isCalculated = false;
		}

		/// <summary>
		/// Copies whatever is cached, which is null if neither Ath nor M has been read since the
		/// last reset.
		/// </summary>
		public void CopyCalcedValueToManual()
		{
			Data.Ath = _ath;
			Data.M = _m;
		}
		
		#endregion
		
		[XmlType("ExperimentData")]
		public sealed class ExperimentData : BaseExperimentData
		{
			[XmlElement(ElementName = "RingName")]
			public string RingName
			{
				get;
				set;
			}

			[XmlElement(ElementName = "RingHeight")]
			public double? RingHeight
			{
				get;
				set;
			}
			
			[XmlArray("RingCorrections")]
			[XmlArrayItem("DeformationCorrectionItem")]
			public List<DeformationCorrectionItem> RingCorrections
			{
				get;
				set;
			}

			[XmlElement(ElementName = "DeviceMark")]
			public string DeviceMark
			{
				get;
				set;
			}

			[XmlArray("DeviceCorrections")]
			[XmlArrayItem("DeformationCorrectionItem")]
			public List<DeformationCorrectionItem> DeviceCorrections
			{
				get;
				set;
			}

			[XmlArray("Measurements")]
			[XmlArrayItem("MeasurementData")]
			public List<Measurement> Measurements
			{
				get;
				set;
			}

			[XmlElement(ElementName = "ThawCoefficient")]
			public double? Ath
			{
				get;
				set;
			}

			[XmlElement(ElementName = "CompressibilityCoefficient")]
			public double? M
			{
				get;
				set;
			}
		}
	}
}
