/*
 * Reads a tab-separated triaxial compression log and turns selected rows into measure records. The
 * first line gives the column names, and every value is looked up by name, so the older column set
 * (stress, deformations in mm and cm3, one pore pressure) and the newer one (top and bottom pore
 * pressures, strains) are both read by the same code, with the newer columns overriding the older
 * ones when both exist. ImportTriaxMeasures is lazy; Import enumerates it fully and turns any
 * failure into one import exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Common.Utils;
using Sybedor.Exceptions;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;

namespace Sybedor.Experiments.Mechanical.TriaxCompression.Importers
{
	public sealed class TriaxCompressionLogImporter
	{
		// The device writes its logs in the Russian culture (comma decimal separator), as the ASIS
		// log readers read them.
		private static readonly CultureInfo LogCulture = CultureInfo.GetCultureInfo("ru-RU");

		private IEnumerable<TriaxCompressionMeasureTableDataRecord> ImportTriaxMeasures(string filePath)
		{
			using (var reader = new StreamReader(filePath))
			{
				string line;
				
				// An empty file yields no records, while an empty first line is rejected.
				if ((line = reader.ReadLine()) != null)
				{
					if (string.IsNullOrEmpty(line))
					{
						throw new TriaxCompressionImportException("Не удалось импортировать файл!");
					}
					
					// Парсим заголовки
					var headers = line.Split('\t').ToArray();
					
					while ((line = reader.ReadLine()) != null)
					{
						var parts = line.Split('\t');
						
						// Находим индекс столбца Action
						var actionIndex = Array.IndexOf(headers, "Action");
						// A row with fewer fields than the header throws here, and Import reports
						// it as an import failure.
						var action = actionIndex != -1 ? parts[actionIndex] : null;
						
						// Проверяем столбец Action_Changed, если это новый формат
						var actionChangedIndex = Array.IndexOf(headers, "Action_Changed");
						var actionChanged = actionChangedIndex != -1 ? parts[actionChangedIndex] : null;
						
						// Если запись соответствует критериям
						if ((action != null && action.Contains("WaitLimit")) || 
						    (actionChanged != null && actionChanged.Contains("True")))
						{
							var measureTableDataRecord = new TriaxCompressionMeasureTableDataRecord();
							
							// Старый формат
							var sigma1Idx = Array.IndexOf(headers, "VerticalPress_MPa");
							// Values are parsed with the log's culture, so they read the same on every
							// machine.
							measureTableDataRecord.Sigma1 = sigma1Idx != -1 ? double.Parse(parts[sigma1Idx], LogCulture) : (double?)null;
							
							var deltaHIdx = Array.IndexOf(headers, "VerticalDeformation_mm");
							measureTableDataRecord.DeltaH = deltaHIdx != -1 ? double.Parse(parts[deltaHIdx], LogCulture) : (double?)null;
							
							var deltaVIdx = Array.IndexOf(headers, "VolumeDeformation_cm3");
							measureTableDataRecord.DeltaV = deltaVIdx != -1 ? double.Parse(parts[deltaVIdx], LogCulture) : (double?)null;
							
							var uIdx = Array.IndexOf(headers, "PorePress_MPa");
							measureTableDataRecord.U = uIdx != -1 ? double.Parse(parts[uIdx], LogCulture) : (double?)null;
							
							// Новый формат
							var topPorePressIdx = Array.IndexOf(headers, "TopPorePress_MPa");
							var bottomPorePressIdx = Array.IndexOf(headers, "BottomPorePress_MPa");
							
							if (topPorePressIdx != -1 && bottomPorePressIdx != -1)
							{
								// Unlike the older columns, which throw on bad text, these use
								// TryParse; U becomes the mean only when both values parse, so 0,2
								// and 0,4 give 0.3; otherwise the PorePress value stays.
								if (double.TryParse(parts[topPorePressIdx], NumberStyles.Float | NumberStyles.AllowThousands, LogCulture, out var topPorePress) && 
								    double.TryParse(parts[bottomPorePressIdx], NumberStyles.Float | NumberStyles.AllowThousands, LogCulture, out var bottomPorePress))
								{
									// Среднее поровое давление
									measureTableDataRecord.U = (topPorePress + bottomPorePress) / 2;
								}
							}
							
							// VerticalStrain
							var verticalStrainIdx = Array.IndexOf(headers, "VerticalStrain");
							if (verticalStrainIdx != -1 && double.TryParse(parts[verticalStrainIdx], NumberStyles.Float | NumberStyles.AllowThousands, LogCulture, out var verticalStrain))
							{
								// A readable strain replaces the millimetre deformation, leaving
								// DeltaH null so that only E1Prop carries the vertical result.
								measureTableDataRecord.DeltaH = null;  // Новый формат
								measureTableDataRecord.E1Prop = verticalStrain;
							}
							
							// VolumeStrain
							var volumeStrainIdx = Array.IndexOf(headers, "VolumeStrain");
							if (volumeStrainIdx != -1 && double.TryParse(parts[volumeStrainIdx], NumberStyles.Float | NumberStyles.AllowThousands, LogCulture, out var volumeStrain))
							{
								measureTableDataRecord.DeltaV = null;  // Новый формат
								measureTableDataRecord.EvProp = volumeStrain;
							}
							
							yield return measureTableDataRecord;
						}
					}
				}
			}
		}
		
		public TriaxCompressionMeasureTableDataRecord[] Import(string filePath)
		{
			try
			{
				// ToArray forces the whole file to be read inside the try, so errors from opening,
				// reading and parsing are all caught here.
				return ImportTriaxMeasures(filePath).ToArray();
			}
			catch (Exception e)
			{
				// Only the message is kept; the original exception and its type are dropped.
				throw new TriaxCompressionImportException(e.Message);
			}
		}
	}
}
