/*
 * Exposes, for a report, per-quantity statistics from the _ige object as nullable doubles, plus
 * one block of plain settable values. Each computed property indexes _ige.Normatives twice: first
 * by a SoilProbeParams key that picks the quantity, then by a NormParam key that picks the
 * statistic. Nothing is cached, so each get repeats the lookup and a change to _ige or its tables
 * shows on the next read. The DeltaFrozen block is the exception: it holds whatever a caller last
 * assigned and never reads _ige.
 */
using System;
using Common.Data;
using Sybedor;
using JetBrains.Annotations;

namespace Reports.Models.IgeReport {
	public partial class IgeInfo {

		#region Os0

		#region CaCo3

		/// <summary>
		/// Reads the SafetyK099 entry from the Ksof table, not from the Caco3 table its neighbours
		/// use, so its value does not follow the Caco3 group despite sitting in it. Because ?.
		/// short-circuits the whole member and indexer chain, a null _ige gives null without
		/// calling either indexer. The ?. guards only _ige, so a null Normatives on a non-null _ige
		/// throws instead of giving null.
		/// </summary>
		public Double? SafetyK099Ksof => _ige?.Normatives
			[ SoilProbeParams.Ksof ]
			[ NormParam.SafetyK099 ];

		/// <summary>
		/// Opens the Caco3 group, where all eighteen properties pass the same SoilProbeParams.Caco3
		/// key and differ only in the NormParam key. Retargeting the group means editing that first
		/// key in every property. Example: with _ige null, NormativeCaCo3 is null; otherwise it is
		/// whatever Normatives[Caco3][Norm] yields.
		/// </summary>
		public Double? NormativeCaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Norm ];

		/// <summary>
		/// Count is returned as Double? like the other statistics, so a caller that prints it as a
		/// whole number has to convert it itself. A null here can come from a null _ige as well as
		/// from the table.
		/// </summary>
		public Double? CountCaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Count ];

		/// <summary>
		/// Max and Min are two independent lookups. Nothing here checks that Min is at most Max or
		/// that either lies near Average; each value passes through exactly as stored.
		/// </summary>
		public Double? MaxCaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Max ];

		public Double? MinCaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Min ];

		public Double? AverageCaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Average ];

		/// <summary>
		/// Variation is read straight from the table, not derived from Average or the bounds above,
		/// so these properties stay consistent only as far as the stored entries are.
		/// </summary>
		public Double? VariationCaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Variation ];

		/// <summary>
		/// From here on, Calced and SafetyK properties come in pairs that share a level suffix
		/// (085, 090, 095, 0975, 098, 099). Each member of a pair reads its own NormParam key, so
		/// neither value is computed from the other in this class.
		/// </summary>
		public Double? Calced085CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Calced085 ];

		public Double? SafetyK085CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.SafetyK085 ];

		public Double? Calced090CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Calced090 ];

		public Double? SafetyK090CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.SafetyK090 ];

		public Double? Calced095CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Calced095 ];

		public Double? SafetyK095CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.SafetyK095 ];

		public Double? Calced0975CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Calced0975 ];

		public Double? SafetyK0975CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.SafetyK0975 ];

		public Double? Calced098CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Calced098 ];

		public Double? SafetyK098CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.SafetyK098 ];

		public Double? Calced099CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.Calced099 ];

		/// <summary>
		/// Closes the Caco3 pairs. Its name matches the Ksof-based property at the top of the group
		/// except for the suffix, so the two are easy to confuse when binding report fields.
		/// </summary>
		public Double? SafetyK099CaCo3 => _ige?.Normatives
			[ SoilProbeParams.Caco3 ]
			[ NormParam.SafetyK099 ];

		#endregion

		#region Kwr

		/// <summary>
		/// The Kwr group repeats the Caco3 layout key for key, and only the SoilProbeParams
		/// argument changes. A property's name suffix tells which table it reads, so a wrong suffix
		/// silently binds to another quantity's statistics.
		/// </summary>
		public Double? NormativeKwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Norm ];

		/// <summary>
		/// Example: with a non-null _ige whose Kwr/Count entry is 12, CountKwr returns 12.0 as a
		/// Double?. With _ige null, it returns null.
		/// </summary>
		public Double? CountKwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Count ];

		public Double? MaxKwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Max ];

		public Double? MinKwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Min ];

		public Double? AverageKwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Average ];

		public Double? VariationKwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Variation ];
		
		/// <summary>
		/// The first Calced/SafetyK pair for Kwr. Like the rest of the class, each member reads its
		/// own key rather than a shared intermediate value.
		/// </summary>
		public Double? Calced085Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Calced085 ];

		public Double? SafetyK085Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.SafetyK085 ];

		public Double? Calced090Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Calced090 ];

		public Double? SafetyK090Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.SafetyK090 ];

		public Double? Calced095Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Calced095 ];

		public Double? SafetyK095Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.SafetyK095 ];

		public Double? Calced0975Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Calced0975 ];

		public Double? SafetyK0975Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.SafetyK0975 ];

		public Double? Calced098Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Calced098 ];

		public Double? SafetyK098Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.SafetyK098 ];

		public Double? Calced099Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.Calced099 ];

		public Double? SafetyK099Kwr => _ige?.Normatives
			[ SoilProbeParams.Kwr ]
			[ NormParam.SafetyK099 ];

		#endregion

		#region Qsr

		/// <summary>
		/// The Qsr group follows the same eighteen-key layout, all keyed on SoilProbeParams.Qsr,
		/// with the same null behaviour through ?.
		/// </summary>
		public Double? NormativeQsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Norm ];

		public Double? CountQsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Count ];

		public Double? MaxQsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Max ];

		public Double? MinQsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Min ];

		public Double? AverageQsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Average ];

		/// <summary>
		/// Variation for Qsr is a stored value like the others. Nothing here recomputes it when the
		/// Min, Max or Average entries change.
		/// </summary>
		public Double? VariationQsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Variation ];
		
		public Double? Calced085Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Calced085 ];

		public Double? SafetyK085Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.SafetyK085 ];

		public Double? Calced090Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Calced090 ];

		public Double? SafetyK090Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.SafetyK090 ];

		public Double? Calced095Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Calced095 ];

		public Double? SafetyK095Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.SafetyK095 ];

		public Double? Calced0975Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Calced0975 ];

		public Double? SafetyK0975Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.SafetyK0975 ];

		public Double? Calced098Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Calced098 ];

		public Double? SafetyK098Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.SafetyK098 ];

		public Double? Calced099Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.Calced099 ];

		/// <summary>
		/// Ends the Os0 region. Every property above is a read-only view over _ige, and none of
		/// them has a setter.
		/// </summary>
		public Double? SafetyK099Qsr => _ige?.Normatives
			[ SoilProbeParams.Qsr ]
			[ NormParam.SafetyK099 ];

		#endregion

		#endregion

		#region Frozen0


		#region PmFrozen

		/// <summary>
		/// Opens the Frozen0 region with the PmFrozen table. It still reads through _ige, unlike
		/// the DeltaFrozen block that follows.
		/// </summary>
		public Double? NormativePmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Norm ];

		public Double? CountPmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Count ];

		public Double? MaxPmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Max ];

		public Double? MinPmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Min ];

		public Double? AveragePmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Average ];

		public Double? VariationPmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Variation ];

		/// <summary>
		/// The PmFrozen level pairs use the same six suffixes as the Os0 groups, so a loop or
		/// template over suffixes can treat both regions alike.
		/// </summary>
		public Double? Calced085PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Calced085 ];

		public Double? SafetyK085PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.SafetyK085 ];

		public Double? Calced090PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Calced090 ];

		public Double? SafetyK090PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.SafetyK090 ];

		public Double? Calced095PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Calced095 ];

		public Double? SafetyK095PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.SafetyK095 ];

		public Double? Calced0975PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Calced0975 ];

		public Double? SafetyK0975PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.SafetyK0975 ];

		public Double? Calced098PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Calced098 ];

		public Double? SafetyK098PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.SafetyK098 ];

		public Double? Calced099PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.Calced099 ];

		public Double? SafetyK099PmFrozen => _ige?.Normatives
			[ SoilProbeParams.PmFrozen ]
			[ NormParam.SafetyK099 ];

		#endregion

		#region deltaPmFrozen

		/// <summary>
		/// Unlike the groups around it, these eighteen values are auto-properties with public
		/// setters. They start as null, hold whatever was last assigned, and are never filled from
		/// _ige.Normatives here, so a reader sees null until a caller sets them.
		/// </summary>
		public Double? NormativeDeltaFrozen { get; set; }
		public Double? CountDeltaFrozen { get; set; }
		public Double? MaxDeltaFrozen { get; set; }
		public Double? MinDeltaFrozen { get; set; }
		public Double? AverageDeltaFrozen { get; set; }
		public Double? VariationDeltaFrozen { get; set; }
		/// <summary>
		/// Each level pair in this block has to be set explicitly. Setting a Calced value does not
		/// update the matching SafetyK value, or the reverse.
		/// </summary>
		public Double? Calced085DeltaFrozen { get; set; }
		public Double? SafetyK085DeltaFrozen { get; set; }
		public Double? Calced090DeltaFrozen { get; set; }
		public Double? SafetyK090DeltaFrozen { get; set; }
		public Double? Calced095DeltaFrozen { get; set; }
		public Double? SafetyK095DeltaFrozen { get; set; }
		public Double? Calced0975DeltaFrozen { get; set; }
		public Double? SafetyK0975DeltaFrozen { get; set; }
		public Double? Calced098DeltaFrozen { get; set; }
		public Double? SafetyK098DeltaFrozen { get; set; }
		public Double? Calced099DeltaFrozen { get; set; }
		public Double? SafetyK099DeltaFrozen { get; set; }

		#endregion		


		#region Itot

		/// <summary>
		/// The Itot group reads the ItotFrozen key. Its property names carry the Frozen suffix of
		/// the key, which separates them from any non-frozen counterparts.
		/// </summary>
		public Double? NormativeItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Norm ];

		public Double? CountItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Count ];

		public Double? MaxItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Max ];

		public Double? MinItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Min ];

		public Double? AverageItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Average ];

		public Double? VariationItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Variation ];

		/// <summary>
		/// ItotFrozen pairs follow the same suffix order as every other computed group, each a
		/// separate lookup that is null when _ige is null.
		/// </summary>
		public Double? Calced085ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Calced085 ];

		public Double? SafetyK085ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.SafetyK085 ];

		public Double? Calced090ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Calced090 ];

		public Double? SafetyK090ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.SafetyK090 ];

		public Double? Calced095ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Calced095 ];

		public Double? SafetyK095ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.SafetyK095 ];

		public Double? Calced0975ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Calced0975 ];

		public Double? SafetyK0975ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.SafetyK0975 ];

		public Double? Calced098ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Calced098 ];

		public Double? SafetyK098ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.SafetyK098 ];

		public Double? Calced099ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.Calced099 ];

		public Double? SafetyK099ItotFrozen => _ige?.Normatives
			[ SoilProbeParams.ItotFrozen ]
			[ NormParam.SafetyK099 ];

		#endregion


		#region Ii

		/// <summary>
		/// The Ii group reads the IiFrozen key with the same eighteen statistics. Because the Ii
		/// and Iic names differ by a single letter, binding a report field to the wrong group is
		/// easy to miss.
		/// </summary>
		public Double? NormativeIiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Norm ];

		public Double? CountIiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Count ];

		public Double? MaxIiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Max ];

		public Double? MinIiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Min ];

		public Double? AverageIiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Average ];

		public Double? VariationIiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Variation ];

		public Double? Calced085IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Calced085 ];

		public Double? SafetyK085IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.SafetyK085 ];

		public Double? Calced090IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Calced090 ];

		public Double? SafetyK090IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.SafetyK090 ];

		public Double? Calced095IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Calced095 ];

		public Double? SafetyK095IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.SafetyK095 ];

		public Double? Calced0975IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Calced0975 ];

		public Double? SafetyK0975IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.SafetyK0975 ];

		public Double? Calced098IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Calced098 ];

		public Double? SafetyK098IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.SafetyK098 ];

		public Double? Calced099IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.Calced099 ];

		public Double? SafetyK099IiFrozen => _ige?.Normatives
			[ SoilProbeParams.IiFrozen ]
			[ NormParam.SafetyK099 ];

		#endregion


		#region Iic

		/// <summary>
		/// The Iic group reads IicFrozen. Its statistics are independent lookups and are not
		/// derived from the Ii or Itot values above.
		/// </summary>
		public Double? NormativeIicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Norm ];

		public Double? CountIicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Count ];

		public Double? MaxIicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Max ];

		public Double? MinIicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Min ];

		public Double? AverageIicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Average ];

		public Double? VariationIicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Variation ];

		public Double? Calced085IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Calced085 ];

		public Double? SafetyK085IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.SafetyK085 ];

		public Double? Calced090IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Calced090 ];

		public Double? SafetyK090IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.SafetyK090 ];

		public Double? Calced095IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Calced095 ];

		public Double? SafetyK095IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.SafetyK095 ];

		public Double? Calced0975IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Calced0975 ];

		public Double? SafetyK0975IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.SafetyK0975 ];

		public Double? Calced098IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Calced098 ];

		public Double? SafetyK098IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.SafetyK098 ];

		public Double? Calced099IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.Calced099 ];

		public Double? SafetyK099IicFrozen => _ige?.Normatives
			[ SoilProbeParams.IicFrozen ]
			[ NormParam.SafetyK099 ];

		#endregion


		#region Wtot

		/// <summary>
		/// The Wtot group reads WtotFrozen with the full eighteen-key layout, ending in the 099
		/// pair.
		/// </summary>
		public Double? NormativeWtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Norm ];

		public Double? CountWtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Count ];

		public Double? MaxWtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Max ];

		public Double? MinWtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Min ];

		public Double? AverageWtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Average ];

		public Double? VariationWtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Variation ];

		/// <summary>
		/// Each WtotFrozen Calced/SafetyK pair is looked up directly. A null from either one does
		/// not affect its partner.
		/// </summary>
		public Double? Calced085WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Calced085 ];

		public Double? SafetyK085WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.SafetyK085 ];

		public Double? Calced090WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Calced090 ];

		public Double? SafetyK090WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.SafetyK090 ];

		public Double? Calced095WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Calced095 ];

		public Double? SafetyK095WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.SafetyK095 ];

		public Double? Calced0975WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Calced0975 ];

		public Double? SafetyK0975WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.SafetyK0975 ];

		public Double? Calced098WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Calced098 ];

		public Double? SafetyK098WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.SafetyK098 ];

		public Double? Calced099WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.Calced099 ];

		public Double? SafetyK099WtotFrozen => _ige?.Normatives
			[ SoilProbeParams.WtotFrozen ]
			[ NormParam.SafetyK099 ];

		#endregion


		#region Wm

		/// <summary>
		/// The Wm group reads WmFrozen. It has sixteen properties: the six basic statistics, then
		/// pairs through the 098 level only.
		/// </summary>
		public Double? NormativeWmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Norm ];

		public Double? CountWmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Count ];

		public Double? MaxWmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Max ];

		public Double? MinWmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Min ];

		public Double? AverageWmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Average ];

		public Double? VariationWmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Variation ];

		/// <summary>
		/// The level pairs for WmFrozen use the 085 through 098 suffixes, each a direct two-key
		/// lookup like the groups above.
		/// </summary>
		public Double? Calced085WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Calced085 ];

		public Double? SafetyK085WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.SafetyK085 ];

		public Double? Calced090WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Calced090 ];

		public Double? SafetyK090WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.SafetyK090 ];

		public Double? Calced095WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Calced095 ];

		public Double? SafetyK095WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.SafetyK095 ];

		public Double? Calced0975WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Calced0975 ];

		public Double? SafetyK0975WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.SafetyK0975 ];

		public Double? Calced098WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.Calced098 ];

		/// <summary>
		/// The last property of the Frozen0 region. As with the others, reading it on a null _ige
		/// gives null rather than throwing.
		/// </summary>
		public Double? SafetyK098WmFrozen => _ige?.Normatives
			[ SoilProbeParams.WmFrozen ]
			[ NormParam.SafetyK098 ];

		#endregion


		#endregion

	}
}
