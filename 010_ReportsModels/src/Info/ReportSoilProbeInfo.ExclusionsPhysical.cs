/*
 * Computes, for the probe held in _soilProbe, a set of read-only flags saying whether each
 * physical or grain-size value is excluded. Every flag reads the same shared state: the
 * ExcludedProbeParamsColl of the probe's Ige, queried by the probe's Guid. It is asked first about
 * the probe as a whole and then about one SoilProbeParams key. A flag is true only when Ige is
 * present and one of the two queries returns true, so with no Ige every flag is false. The
 * properties store nothing, so each read calls the collection again and no call order is required.
 */
using Common.Data;
using Reports.Models.IgeReport;

namespace Reports.Models.Info
{
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        /// <summary>
        /// Each IsExluded* property in this class uses the same rule: the value is left out when
        /// the sample as a whole is excluded, or when this one parameter is excluded for this
        /// sample. The GetProbeState check comes first, so an excluded sample never reaches
        /// GetParamState.
        /// </summary>
        public bool IsExludedDiameterFrom001To005 => _soilProbe.Ige is not null &&
            (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
            _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA001_005));

        /// <summary>
        /// Keyed to DIA005_01. For example, with Ige set, GetProbeState false and GetParamState
        /// true for this key, the result is true.
        /// </summary>
        public bool IsExludedDiameterFrom005To01 => _soilProbe.Ige is not null &&
            (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
            _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA005_01));

        /// <summary>
        /// Keyed to DIA01_025. A null Ige makes the &amp;&amp; short-circuit, so the collection is
        /// never touched and the result is false.
        /// </summary>
        public bool IsExludedDiameterFrom01To025 => _soilProbe.Ige is not null &&
            (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
            _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA01_025));

        /// <summary>
        /// Keyed to DIA025_05. A probe-level exclusion alone makes this true, whatever state is
        /// recorded for DIA025_05.
        /// </summary>
        public bool IsExludedDiameterFrom025To05 => _soilProbe.Ige is not null &&
            (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
            _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA025_05));

        /// <summary>
        /// Keyed to DIA05_1, which is a separate member from DIA05 and DIA05_2 used further down,
        /// so all three can differ for the same probe.
        /// </summary>
        public bool IsExludedDiameterFrom05To1 => _soilProbe.Ige is not null &&
            (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
            _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA05_1));

        /// <summary>
        /// Keyed to DIA1_2. Because the getter is expression-bodied, the lookups run again on every
        /// read of the property rather than once per instance.
        /// </summary>
        public bool IsExludedDiameterFrom1To2 => _soilProbe.Ige is not null &&
            (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
            _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA1_2));

        /// <summary>
        /// Keyed to DIA2_5. It is independent of DIA2_10 and DIA2 below, so the three can give
        /// different results for the same probe.
        /// </summary>
        public bool IsExludedDiameterFrom2To5 => _soilProbe.Ige is not null &&
            (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
            _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA2_5));

        /// <summary>
        /// Keyed to DIA5_10. Like the other narrow ranges, it is not set when only the wider
        /// DIA2_10 flag is excluded.
        /// </summary>
        public bool IsExludedDiameterFrom5To10 => _soilProbe.Ige is not null &&
            (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
            _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA5_10));

        /// <summary>
        /// Keyed to DIA10_20. The indentation changes from here on, but the expression is the same
        /// as in the properties above.
        /// </summary>
        public bool IsExludedDiameterFrom10To20 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA10_20));

        /// <summary>
        /// Keyed to DIA20_40.
        /// </summary>
        public bool IsExludedDiameterFrom20To40 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA20_40));

        /// <summary>
        /// Keyed to DIA40_60, the last of the narrow ranges that the 10-to-60 flag below overlaps.
        /// </summary>
        public bool IsExludedDiameterFrom40To60 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA40_60));

        /// <summary>
        /// This range overlaps the narrower ranges above it, 10 to 20, 20 to 40 and 40 to 60, but
        /// it has its own parameter. Excluding one of the narrow ranges does not mark this one, and
        /// excluding this one does not mark them.
        /// </summary>
        public bool IsExludedDiameterFrom10To60 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA10_60));

        /// <summary>
        /// Keyed to DIA60_100. Both lookups use the same Guid, so they must refer to the same probe
        /// record in the collection.
        /// </summary>
        public bool IsExludedDiameterFrom60To100 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA60_100));

        /// <summary>
        /// Keyed to DIA100_200.
        /// </summary>
        public bool IsExludedDiameterFrom100To200 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA100_200));

        /// <summary>
        /// Keyed to DIA_more200, the only diameter member here written with an underscore before
        /// "more". The key has to be spelled exactly as it is here.
        /// </summary>
        public bool IsExludedDiameterMore200 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA_more200));

        /// <summary>
        /// This maps to DIA01, not to a "less" member. The property name, not the member name,
        /// gives the range.
        /// </summary>
        public bool IsExludedDiameterLess01 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA01));

        /// <summary>
        /// This range overlaps 2 to 5 and 5 to 10 but is checked against its own parameter,
        /// DIA2_10. The exclusion of each is independent.
        /// </summary>
        public bool IsExludedDiameterFrom2To10 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA2_10));

        /// <summary>
        /// The member for values above 10 is named DIA010. Its name alone does not tell it apart
        /// from the ranges starting at 0.1, so a maintainer should keep this pairing as it stands.
        /// </summary>
        public bool IsExludedDiameterMore10 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA010));

        /// <summary>
        /// This maps to DIA0005, while the 0.05 bound below maps to DIA05. The member names do not
        /// follow the property names' digits, so each pairing has to be kept by hand.
        /// </summary>
        public bool IsExludedDiameterLess0005 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA0005));

        /// <summary>
        /// This maps to DIA05, the same digits that begin DIA05_1 and DIA05_2, which are separate
        /// parameters.
        /// </summary>
        public bool IsExludedDiameterLess005 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA05));

        /// <summary>
        /// This range spans 0.5 to 1 and 1 to 2 yet has its own parameter, DIA05_2, so it is
        /// excluded independently of them.
        /// </summary>
        public bool IsExludedDiameterFrom05To2 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA05_2));

        /// <summary>
        /// This maps to DIA2, which is separate from DIA2_5 and DIA2_10. Excluding the fraction
        /// below 2 does not mark the ranges that start at 2.
        /// </summary>
        public bool IsExludedDiameterLess2 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DIA2));

        /// <summary>
        /// Keyed to GACU. From here on the flags cover values other than diameters, with the same
        /// probe-or-parameter rule.
        /// </summary>
        public bool IsExludedGaCu => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.GACU));

        /// <summary>
        /// Keyed to AD.
        /// </summary>
        public bool IsExludedAd => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.AD));

        /// <summary>
        /// Keyed to AW, a different member from W and from the other W-prefixed keys below.
        /// </summary>
        public bool IsExludedAw => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.AW));

        /// <summary>
        /// Keyed to PMIN. PMAX below is its own key, so the two are excluded separately.
        /// </summary>
        public bool IsExludedPmin => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PMIN));

        /// <summary>
        /// Keyed to PMAX.
        /// </summary>
        public bool IsExludedPmax => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PMAX));

        /// <summary>
        /// Keyed to W. If the probe as a whole is excluded, GetParamState is not called, because
        /// the first operand of || is already true.
        /// </summary>
        public bool IsExludedW => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.W));

        /// <summary>
        /// The moisture values for the parts below and above 2 are separate parameters from W.
        /// Excluding W does not mark them, and excluding either of them does not mark W.
        /// </summary>
        public bool IsExludedWLess2 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.W_LESS2));

        /// <summary>
        /// Keyed to W_MORE2. For example, excluding only W_LESS2 leaves this false when the probe
        /// itself is not excluded.
        /// </summary>
        public bool IsExludedWMore2 => _soilProbe.Ige is not null &&
          (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
          _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.W_MORE2));

        /// <summary>
        /// Keyed to WL, which is separate from WP below.
        /// </summary>
        public bool IsExludedWl => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WL));

        /// <summary>
        /// Keyed to WP.
        /// </summary>
        public bool IsExludedWp => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WP));

        /// <summary>
        /// Keyed to WSAT. This code does not link it to W or WL, so excluding either of those
        /// leaves WSAT unchanged.
        /// </summary>
        public bool IsExludedWsat => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WSAT));

        /// <summary>
        /// Keyed to ILSAT, which is separate from Il and IL_LESS2.
        /// </summary>
        public bool IsExludedIlsat => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ILSAT));

        /// <summary>
        /// Keyed to PSAT, which is separate from P, PS and the other P-prefixed keys.
        /// </summary>
        public bool IsExludedPsat => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PSAT));

        /// <summary>
        /// Keyed to IP.
        /// </summary>
        public bool IsExludedIp => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.IP));

        /// <summary>
        /// Keyed to Il. Unlike most keys here, this member is written in mixed case, and C#
        /// requires it to be referenced exactly so.
        /// </summary>
        public bool IsExludedIl => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Il));

        /// <summary>
        /// IL_LESS2 is its own parameter, separate from Il, so the two are excluded independently.
        /// </summary>
        public bool IsExludedIlLess2 => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.IL_LESS2));

        /// <summary>
        /// Keyed to SR.
        /// </summary>
        public bool IsExludedSr => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.SR));

        /// <summary>
        /// Keyed to PS.
        /// </summary>
        public bool IsExludedPs => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PS));

        /// <summary>
        /// Keyed to P, a single-letter member distinct from PS, PD and PSAT.
        /// </summary>
        public bool IsExludedP => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.P));

        /// <summary>
        /// Keyed to PD.
        /// </summary>
        public bool IsExludedPd => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PD));

        /// <summary>
        /// Keyed to N.
        /// </summary>
        public bool IsExludedN => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.N));

        /// <summary>
        /// Keyed to E, which is distinct from ESW and from the EK family below.
        /// </summary>
        public bool IsExludedE => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.E));

        /// <summary>
        /// Keyed to IR.
        /// </summary>
        public bool IsExludedIr => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.IR));

        /// <summary>
        /// Keyed to DSAL.
        /// </summary>
        public bool IsExludedDsal => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DSAL));

        /// <summary>
        /// Keyed to KF, which is separate from KFR below, so excluding one does not mark the other.
        /// </summary>
        public bool IsExludedKf => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.KF));

        /// <summary>
        /// Keyed to RC. A probe-level exclusion makes both this flag and the RcW flag true
        /// together, while a per-parameter exclusion affects only its own key.
        /// </summary>
        public bool IsExludedRc => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.RC));

        /// <summary>
        /// The RcW and Rc values are separate parameters. Excluding one leaves the other reported
        /// as included unless the whole sample is excluded.
        /// </summary>
        public bool IsExludedRcW => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.RCW));

        /// <summary>
        /// Keyed to KSOF.
        /// </summary>
        public bool IsExludedKsof => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.KSOF));

        /// <summary>
        /// Keyed to KFR.
        /// </summary>
        public bool IsExludedKfr => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.KFR));

        /// <summary>
        /// Keyed to HUMUS.
        /// </summary>
        public bool IsExludedHumus => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.HUMUS));

        /// <summary>
        /// Keyed to KWR. KWRT below is a separate member, not a variant of this one.
        /// </summary>
        public bool IsExludedKwr => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.KWR));

        /// <summary>
        /// Keyed to KWRT.
        /// </summary>
        public bool IsExludedKwrt => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.KWRT));

        /// <summary>
        /// Keyed to PSIG_PR, a different key from SIG_PR further down, so the two flags are set
        /// independently.
        /// </summary>
        public bool IsExludedPsigPr => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PSIG_PR));

        /// <summary>
        /// Keyed to PSL.
        /// </summary>
        public bool IsExludedPsl => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PSL));

        /// <summary>
        /// Keyed to SIG_PR.
        /// </summary>
        public bool IsExludedSigPr => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.SIG_PR));

        /// <summary>
        /// Keyed to ESW.
        /// </summary>
        public bool IsExludedEsw => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ESW));

        /// <summary>
        /// Keyed to EK, the base of the four EK keys described below.
        /// </summary>
        public bool IsExludedEk => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EK));

        /// <summary>
        /// EK, EKW, EKMK and EKMKW are four distinct parameters. Each property here must keep its
        /// own member, because a mismatch compiles without error.
        /// </summary>
        public bool IsExludedEkW => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EKW));

        /// <summary>
        /// Keyed to EKMK.
        /// </summary>
        public bool IsExludedEkMk => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EKMK));

        /// <summary>
        /// Keyed to EKMKW.
        /// </summary>
        public bool IsExludedEkMkW => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EKMKW));

        /// <summary>
        /// Keyed to OPTIMAL_WET.
        /// </summary>
        public bool IsExludedOptimalWet => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.OPTIMAL_WET));

        /// <summary>
        /// Keyed to MAX_DENSITY_DRY_SOIL.
        /// </summary>
        public bool IsExludedMaxDensityDrySoil => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.MAX_DENSITY_DRY_SOIL));

        /// <summary>
        /// The WADM properties map one to one, by the digits in their names, to WADM100 through
        /// WADM090. Adding a further level needs both a new enum member and a new property.
        /// </summary>
        public bool IsExludedWadm100 => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WADM100));

        /// <summary>
        /// Keyed to WADM098.
        /// </summary>
        public bool IsExludedWadm098 => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WADM098));

        /// <summary>
        /// Keyed to WADM096.
        /// </summary>
        public bool IsExludedWadm096 => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WADM096));

        /// <summary>
        /// Keyed to WADM095. The levels are not evenly spaced (100, 98, 96, 95, 93, 90), so no
        /// property can be derived from its neighbours.
        /// </summary>
        public bool IsExludedWadm095 => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WADM095));

        /// <summary>
        /// Keyed to WADM093.
        /// </summary>
        public bool IsExludedWadm093 => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WADM093));

        /// <summary>
        /// Keyed to WADM090, the last of the six WADM flags.
        /// </summary>
        public bool IsExludedWadm090 => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WADM090));

        /// <summary>
        /// Keyed to DDP.
        /// </summary>
        public bool IsExludedDdp => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DDP));

        /// <summary>
        /// Keyed to DAS.
        /// </summary>
        public bool IsExludedDas => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DAS));

        /// <summary>
        /// Keyed to CEQ.
        /// </summary>
        public bool IsExludedCeq => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CEQ));

        /// <summary>
        /// Keyed to CACO3. Like every flag here, it returns false when Ige is null, so a probe with
        /// no Ige shows all of these values as included.
        /// </summary>
        public bool IsExludedCaCo3 => _soilProbe.Ige is not null &&
         (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
         _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CACO3));
    }
}
