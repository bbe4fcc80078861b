/*
 * Gives IgeInfo's code short names for SoilProbeParams keys: one unit factor and six private
 * static classes, one for each shear scheme, each declaring the same 29 member names for that
 * scheme's keys. Because the names match across Kp, Kv, Kzv, Np, Nv and Nzv, code can switch from
 * one scheme to another by changing only the class qualifier, as from Kp.SShiftC1 to Nv.SShiftC1.
 * The members are const, so their enum values are compiled into IgeInfo's code, and this code must
 * be rebuilt to pick up any change to SoilProbeParams. The classes are private, so only IgeInfo's
 * parts can reach them.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Unit factors of the report values.
        /// </summary>
        private static class Measure
        {
            /// <summary>
            /// Multiplying a value in MPa by this factor gives kPa, and dividing turns kPa back
            /// into MPa: 0.25 MPa times 1000 is 250 kPa.
            /// </summary>
            public const double MPAToKPA = 1000;
        }

        /// <summary>
        /// Shear keys of the Kp scheme (natural moisture): c, φ, tgφ for loads 1 to 3 and τ
        /// at the normal pressures of the series.
        /// </summary>
        private static class Kp
        {
            /// <summary>
            /// The first three keys keep the enum's own digits after the prefix, so SShiftT023 is
            /// KpShiftT023, and T033 and T053 follow the same rule; the two series further down do
            /// not.
            /// </summary>
            public const SoilProbeParams SShiftT023 = SoilProbeParams.KpShiftT023;
            public const SoilProbeParams SShiftT033 = SoilProbeParams.KpShiftT033;
            public const SoilProbeParams SShiftT053 = SoilProbeParams.KpShiftT053;
            /// <summary>
            /// The last digit of the C, Fi and TanFi keys is the load number, so SShiftC2,
            /// SShiftFi2 and SShiftTanFi2 all belong to load 2.
            /// </summary>
            public const SoilProbeParams SShiftC1 = SoilProbeParams.KpShiftC1;
            public const SoilProbeParams SShiftC2 = SoilProbeParams.KpShiftC2;
            public const SoilProbeParams SShiftC3 = SoilProbeParams.KpShiftC3;
            /// <summary>
            /// Fi and TanFi are separate enum members, so the angle and its tangent for one load
            /// are read through different keys rather than derived from each other here.
            /// </summary>
            public const SoilProbeParams SShiftFi1 = SoilProbeParams.KpShiftFi1;
            public const SoilProbeParams SShiftFi2 = SoilProbeParams.KpShiftFi2;
            public const SoilProbeParams SShiftFi3 = SoilProbeParams.KpShiftFi3;
            public const SoilProbeParams SShiftTanFi1 = SoilProbeParams.KpShiftTanFi1;
            public const SoilProbeParams SShiftTanFi2 = SoilProbeParams.KpShiftTanFi2;
            public const SoilProbeParams SShiftTanFi3 = SoilProbeParams.KpShiftTanFi3;
            /// <summary>
            /// From here on, each local name has one more zero after the T than the enum member it
            /// names: SShiftT000251 is KpShiftT00251 and SShiftT0011 is KpShiftT011. When tracing a
            /// key into Common.Data, search for the enum name, not the local one.
            /// </summary>
            public const SoilProbeParams SShiftT000251 = SoilProbeParams.KpShiftT00251;
            public const SoilProbeParams SShiftT00051 = SoilProbeParams.KpShiftT0051;
            public const SoilProbeParams SShiftT000751 = SoilProbeParams.KpShiftT00751;
            /// <summary>
            /// Being const, these members can serve as case labels in a switch over SoilProbeParams
            /// or as attribute arguments, which a static readonly field could not.
            /// </summary>
            public const SoilProbeParams SShiftT0011 = SoilProbeParams.KpShiftT011;
            public const SoilProbeParams SShiftT001251 = SoilProbeParams.KpShiftT01251;
            public const SoilProbeParams SShiftT00151 = SoilProbeParams.KpShiftT0151;
            public const SoilProbeParams SShiftT0021 = SoilProbeParams.KpShiftT021;
            public const SoilProbeParams SShiftT0031 = SoilProbeParams.KpShiftT031;
            /// <summary>
            /// This SShiftT0051 is KpShiftT051, not KpShiftT0051; that enum member appears six
            /// lines above as SShiftT00051, so confusing the two names reads a different key of the
            /// series.
            /// </summary>
            public const SoilProbeParams SShiftT0051 = SoilProbeParams.KpShiftT051;
            /// <summary>
            /// Series 2 starts here: the same digits as series 1 with a final 2 instead of 1, and
            /// the same extra zero, so SShiftT000252 is KpShiftT00252.
            /// </summary>
            public const SoilProbeParams SShiftT000252 = SoilProbeParams.KpShiftT00252;
            public const SoilProbeParams SShiftT00052 = SoilProbeParams.KpShiftT0052;
            public const SoilProbeParams SShiftT000752 = SoilProbeParams.KpShiftT00752;
            /// <summary>
            /// SShiftT0012 is KpShiftT012, the load-2 twin of SShiftT0011 three lines up in series
            /// 1.
            /// </summary>
            public const SoilProbeParams SShiftT0012 = SoilProbeParams.KpShiftT012;
            public const SoilProbeParams SShiftT001252 = SoilProbeParams.KpShiftT01252;
            public const SoilProbeParams SShiftT00152 = SoilProbeParams.KpShiftT0152;
            public const SoilProbeParams SShiftT0022 = SoilProbeParams.KpShiftT022;
            /// <summary>
            /// Series 2 has eight keys and ends here at SShiftT0032, while series 1 has nine; code
            /// that pairs the two series key by key finds no series-2 partner for SShiftT0051.
            /// </summary>
            public const SoilProbeParams SShiftT0032 = SoilProbeParams.KpShiftT032;
        }

        /// <summary>
        /// Shear keys of the Kv scheme (water-saturated), named as in Kp.
        /// </summary>
        private static class Kv
        {
            /// <summary>
            /// Each member names the Kv-prefixed enum member with the same suffix as its Kp twin,
            /// so Kv.SShiftT0012 is KvShiftT012; all 29 names and the extra zero repeat unchanged.
            /// </summary>
            public const SoilProbeParams SShiftT023 = SoilProbeParams.KvShiftT023;
            public const SoilProbeParams SShiftT033 = SoilProbeParams.KvShiftT033;
            public const SoilProbeParams SShiftT053 = SoilProbeParams.KvShiftT053;
            public const SoilProbeParams SShiftC1 = SoilProbeParams.KvShiftC1;
            public const SoilProbeParams SShiftC2 = SoilProbeParams.KvShiftC2;
            public const SoilProbeParams SShiftC3 = SoilProbeParams.KvShiftC3;
            /// <summary>
            /// Kv.SShiftFi1 is KvShiftFi1, so code that reads Kp.SShiftFi1 reads the
            /// water-saturated angle for the same load once the qualifier is changed to Kv.
            /// </summary>
            public const SoilProbeParams SShiftFi1 = SoilProbeParams.KvShiftFi1;
            public const SoilProbeParams SShiftFi2 = SoilProbeParams.KvShiftFi2;
            public const SoilProbeParams SShiftFi3 = SoilProbeParams.KvShiftFi3;
            public const SoilProbeParams SShiftTanFi1 = SoilProbeParams.KvShiftTanFi1;
            public const SoilProbeParams SShiftTanFi2 = SoilProbeParams.KvShiftTanFi2;
            public const SoilProbeParams SShiftTanFi3 = SoilProbeParams.KvShiftTanFi3;
            public const SoilProbeParams SShiftT000251 = SoilProbeParams.KvShiftT00251;
            public const SoilProbeParams SShiftT00051 = SoilProbeParams.KvShiftT0051;
            public const SoilProbeParams SShiftT000751 = SoilProbeParams.KvShiftT00751;
            public const SoilProbeParams SShiftT0011 = SoilProbeParams.KvShiftT011;
            public const SoilProbeParams SShiftT001251 = SoilProbeParams.KvShiftT01251;
            public const SoilProbeParams SShiftT00151 = SoilProbeParams.KvShiftT0151;
            public const SoilProbeParams SShiftT0021 = SoilProbeParams.KvShiftT021;
            public const SoilProbeParams SShiftT0031 = SoilProbeParams.KvShiftT031;
            public const SoilProbeParams SShiftT0051 = SoilProbeParams.KvShiftT051;
            /// <summary>
            /// Series 2 of Kv starts here, in the same order as in Kp, with KvShiftT00252 under the
            /// name SShiftT000252.
            /// </summary>
            public const SoilProbeParams SShiftT000252 = SoilProbeParams.KvShiftT00252;
            public const SoilProbeParams SShiftT00052 = SoilProbeParams.KvShiftT0052;
            public const SoilProbeParams SShiftT000752 = SoilProbeParams.KvShiftT00752;
            public const SoilProbeParams SShiftT0012 = SoilProbeParams.KvShiftT012;
            public const SoilProbeParams SShiftT001252 = SoilProbeParams.KvShiftT01252;
            public const SoilProbeParams SShiftT00152 = SoilProbeParams.KvShiftT0152;
            public const SoilProbeParams SShiftT0022 = SoilProbeParams.KvShiftT022;
            public const SoilProbeParams SShiftT0032 = SoilProbeParams.KvShiftT032;
        }

        /// <summary>
        /// Shear keys of the Kzv scheme (given moisture), named as in Kp.
        /// </summary>
        private static class Kzv
        {
            /// <summary>
            /// The same 29 names name the Kzv-prefixed members; for example Kzv.SShiftTanFi3 is
            /// KzvShiftTanFi3 and Kzv.SShiftT00152 is KzvShiftT0152.
            /// </summary>
            public const SoilProbeParams SShiftT023 = SoilProbeParams.KzvShiftT023;
            public const SoilProbeParams SShiftT033 = SoilProbeParams.KzvShiftT033;
            public const SoilProbeParams SShiftT053 = SoilProbeParams.KzvShiftT053;
            public const SoilProbeParams SShiftC1 = SoilProbeParams.KzvShiftC1;
            public const SoilProbeParams SShiftC2 = SoilProbeParams.KzvShiftC2;
            public const SoilProbeParams SShiftC3 = SoilProbeParams.KzvShiftC3;
            public const SoilProbeParams SShiftFi1 = SoilProbeParams.KzvShiftFi1;
            public const SoilProbeParams SShiftFi2 = SoilProbeParams.KzvShiftFi2;
            public const SoilProbeParams SShiftFi3 = SoilProbeParams.KzvShiftFi3;
            public const SoilProbeParams SShiftTanFi1 = SoilProbeParams.KzvShiftTanFi1;
            public const SoilProbeParams SShiftTanFi2 = SoilProbeParams.KzvShiftTanFi2;
            public const SoilProbeParams SShiftTanFi3 = SoilProbeParams.KzvShiftTanFi3;
            public const SoilProbeParams SShiftT000251 = SoilProbeParams.KzvShiftT00251;
            /// <summary>
            /// Kzv.SShiftT00051 is KzvShiftT0051, while Kzv.SShiftT0051 a few lines down is
            /// KzvShiftT051, the same pair of names to keep apart as in Kp.
            /// </summary>
            public const SoilProbeParams SShiftT00051 = SoilProbeParams.KzvShiftT0051;
            public const SoilProbeParams SShiftT000751 = SoilProbeParams.KzvShiftT00751;
            public const SoilProbeParams SShiftT0011 = SoilProbeParams.KzvShiftT011;
            public const SoilProbeParams SShiftT001251 = SoilProbeParams.KzvShiftT01251;
            public const SoilProbeParams SShiftT00151 = SoilProbeParams.KzvShiftT0151;
            public const SoilProbeParams SShiftT0021 = SoilProbeParams.KzvShiftT021;
            public const SoilProbeParams SShiftT0031 = SoilProbeParams.KzvShiftT031;
            public const SoilProbeParams SShiftT0051 = SoilProbeParams.KzvShiftT051;
            public const SoilProbeParams SShiftT000252 = SoilProbeParams.KzvShiftT00252;
            public const SoilProbeParams SShiftT00052 = SoilProbeParams.KzvShiftT0052;
            public const SoilProbeParams SShiftT000752 = SoilProbeParams.KzvShiftT00752;
            public const SoilProbeParams SShiftT0012 = SoilProbeParams.KzvShiftT012;
            public const SoilProbeParams SShiftT001252 = SoilProbeParams.KzvShiftT01252;
            public const SoilProbeParams SShiftT00152 = SoilProbeParams.KzvShiftT0152;
            public const SoilProbeParams SShiftT0022 = SoilProbeParams.KzvShiftT022;
            public const SoilProbeParams SShiftT0032 = SoilProbeParams.KzvShiftT032;
        }

        /// <summary>
        /// Shear keys of the Np scheme (unconsolidated, natural moisture), named as in Kp.
        /// </summary>
        private static class Np
        {
            /// <summary>
            /// Every value here has type SoilProbeParams, so a member set to another scheme's value
            /// would still compile; the prefix on each line has to match its class by hand.
            /// </summary>
            public const SoilProbeParams SShiftT023 = SoilProbeParams.NpShiftT023;
            public const SoilProbeParams SShiftT033 = SoilProbeParams.NpShiftT033;
            public const SoilProbeParams SShiftT053 = SoilProbeParams.NpShiftT053;
            public const SoilProbeParams SShiftC1 = SoilProbeParams.NpShiftC1;
            public const SoilProbeParams SShiftC2 = SoilProbeParams.NpShiftC2;
            public const SoilProbeParams SShiftC3 = SoilProbeParams.NpShiftC3;
            public const SoilProbeParams SShiftFi1 = SoilProbeParams.NpShiftFi1;
            public const SoilProbeParams SShiftFi2 = SoilProbeParams.NpShiftFi2;
            public const SoilProbeParams SShiftFi3 = SoilProbeParams.NpShiftFi3;
            public const SoilProbeParams SShiftTanFi1 = SoilProbeParams.NpShiftTanFi1;
            public const SoilProbeParams SShiftTanFi2 = SoilProbeParams.NpShiftTanFi2;
            public const SoilProbeParams SShiftTanFi3 = SoilProbeParams.NpShiftTanFi3;
            public const SoilProbeParams SShiftT000251 = SoilProbeParams.NpShiftT00251;
            /// <summary>
            /// Np.SShiftT00051 is NpShiftT0051, the second key of series 1 for this scheme.
            /// </summary>
            public const SoilProbeParams SShiftT00051 = SoilProbeParams.NpShiftT0051;
            public const SoilProbeParams SShiftT000751 = SoilProbeParams.NpShiftT00751;
            public const SoilProbeParams SShiftT0011 = SoilProbeParams.NpShiftT011;
            public const SoilProbeParams SShiftT001251 = SoilProbeParams.NpShiftT01251;
            public const SoilProbeParams SShiftT00151 = SoilProbeParams.NpShiftT0151;
            public const SoilProbeParams SShiftT0021 = SoilProbeParams.NpShiftT021;
            public const SoilProbeParams SShiftT0031 = SoilProbeParams.NpShiftT031;
            public const SoilProbeParams SShiftT0051 = SoilProbeParams.NpShiftT051;
            public const SoilProbeParams SShiftT000252 = SoilProbeParams.NpShiftT00252;
            public const SoilProbeParams SShiftT00052 = SoilProbeParams.NpShiftT0052;
            public const SoilProbeParams SShiftT000752 = SoilProbeParams.NpShiftT00752;
            public const SoilProbeParams SShiftT0012 = SoilProbeParams.NpShiftT012;
            public const SoilProbeParams SShiftT001252 = SoilProbeParams.NpShiftT01252;
            public const SoilProbeParams SShiftT00152 = SoilProbeParams.NpShiftT0152;
            public const SoilProbeParams SShiftT0022 = SoilProbeParams.NpShiftT022;
            public const SoilProbeParams SShiftT0032 = SoilProbeParams.NpShiftT032;
        }

        /// <summary>
        /// Shear keys of the Nv scheme (unconsolidated, water-saturated), named as in Kp.
        /// </summary>
        private static class Nv
        {
            /// <summary>
            /// The Nv members follow Kp's order line for line, so the six classes can be compared
            /// side by side; Nv.SShiftT023 here is NvShiftT023.
            /// </summary>
            public const SoilProbeParams SShiftT023 = SoilProbeParams.NvShiftT023;
            public const SoilProbeParams SShiftT033 = SoilProbeParams.NvShiftT033;
            public const SoilProbeParams SShiftT053 = SoilProbeParams.NvShiftT053;
            public const SoilProbeParams SShiftC1 = SoilProbeParams.NvShiftC1;
            public const SoilProbeParams SShiftC2 = SoilProbeParams.NvShiftC2;
            public const SoilProbeParams SShiftC3 = SoilProbeParams.NvShiftC3;
            public const SoilProbeParams SShiftFi1 = SoilProbeParams.NvShiftFi1;
            public const SoilProbeParams SShiftFi2 = SoilProbeParams.NvShiftFi2;
            public const SoilProbeParams SShiftFi3 = SoilProbeParams.NvShiftFi3;
            public const SoilProbeParams SShiftTanFi1 = SoilProbeParams.NvShiftTanFi1;
            public const SoilProbeParams SShiftTanFi2 = SoilProbeParams.NvShiftTanFi2;
            public const SoilProbeParams SShiftTanFi3 = SoilProbeParams.NvShiftTanFi3;
            /// <summary>
            /// Nv.SShiftT000251 is NvShiftT00251, the first key of series 1 for this scheme.
            /// </summary>
            public const SoilProbeParams SShiftT000251 = SoilProbeParams.NvShiftT00251;
            public const SoilProbeParams SShiftT00051 = SoilProbeParams.NvShiftT0051;
            public const SoilProbeParams SShiftT000751 = SoilProbeParams.NvShiftT00751;
            public const SoilProbeParams SShiftT0011 = SoilProbeParams.NvShiftT011;
            public const SoilProbeParams SShiftT001251 = SoilProbeParams.NvShiftT01251;
            public const SoilProbeParams SShiftT00151 = SoilProbeParams.NvShiftT0151;
            public const SoilProbeParams SShiftT0021 = SoilProbeParams.NvShiftT021;
            public const SoilProbeParams SShiftT0031 = SoilProbeParams.NvShiftT031;
            public const SoilProbeParams SShiftT0051 = SoilProbeParams.NvShiftT051;
            public const SoilProbeParams SShiftT000252 = SoilProbeParams.NvShiftT00252;
            public const SoilProbeParams SShiftT00052 = SoilProbeParams.NvShiftT0052;
            public const SoilProbeParams SShiftT000752 = SoilProbeParams.NvShiftT00752;
            public const SoilProbeParams SShiftT0012 = SoilProbeParams.NvShiftT012;
            public const SoilProbeParams SShiftT001252 = SoilProbeParams.NvShiftT01252;
            public const SoilProbeParams SShiftT00152 = SoilProbeParams.NvShiftT0152;
            public const SoilProbeParams SShiftT0022 = SoilProbeParams.NvShiftT022;
            public const SoilProbeParams SShiftT0032 = SoilProbeParams.NvShiftT032;
        }

        /// <summary>
        /// Shear keys of the Nzv scheme (unconsolidated, given moisture), named as in Kp.
        /// </summary>
        private static class Nzv
        {
            /// <summary>
            /// Last scheme; Nzv.SShiftT023 is NzvShiftT023, and its keys keep the same order and
            /// the same extra zero as the other five classes.
            /// </summary>
            public const SoilProbeParams SShiftT023 = SoilProbeParams.NzvShiftT023;
            public const SoilProbeParams SShiftT033 = SoilProbeParams.NzvShiftT033;
            public const SoilProbeParams SShiftT053 = SoilProbeParams.NzvShiftT053;
            public const SoilProbeParams SShiftC1 = SoilProbeParams.NzvShiftC1;
            public const SoilProbeParams SShiftC2 = SoilProbeParams.NzvShiftC2;
            public const SoilProbeParams SShiftC3 = SoilProbeParams.NzvShiftC3;
            public const SoilProbeParams SShiftFi1 = SoilProbeParams.NzvShiftFi1;
            public const SoilProbeParams SShiftFi2 = SoilProbeParams.NzvShiftFi2;
            public const SoilProbeParams SShiftFi3 = SoilProbeParams.NzvShiftFi3;
            public const SoilProbeParams SShiftTanFi1 = SoilProbeParams.NzvShiftTanFi1;
            public const SoilProbeParams SShiftTanFi2 = SoilProbeParams.NzvShiftTanFi2;
            public const SoilProbeParams SShiftTanFi3 = SoilProbeParams.NzvShiftTanFi3;
            /// <summary>
            /// Nzv.SShiftT000251 is NzvShiftT00251, the first key of series 1 for this scheme.
            /// </summary>
            public const SoilProbeParams SShiftT000251 = SoilProbeParams.NzvShiftT00251;
            public const SoilProbeParams SShiftT00051 = SoilProbeParams.NzvShiftT0051;
            public const SoilProbeParams SShiftT000751 = SoilProbeParams.NzvShiftT00751;
            public const SoilProbeParams SShiftT0011 = SoilProbeParams.NzvShiftT011;
            public const SoilProbeParams SShiftT001251 = SoilProbeParams.NzvShiftT01251;
            public const SoilProbeParams SShiftT00151 = SoilProbeParams.NzvShiftT0151;
            public const SoilProbeParams SShiftT0021 = SoilProbeParams.NzvShiftT021;
            public const SoilProbeParams SShiftT0031 = SoilProbeParams.NzvShiftT031;
            public const SoilProbeParams SShiftT0051 = SoilProbeParams.NzvShiftT051;
            public const SoilProbeParams SShiftT000252 = SoilProbeParams.NzvShiftT00252;
            public const SoilProbeParams SShiftT00052 = SoilProbeParams.NzvShiftT0052;
            public const SoilProbeParams SShiftT000752 = SoilProbeParams.NzvShiftT00752;
            public const SoilProbeParams SShiftT0012 = SoilProbeParams.NzvShiftT012;
            public const SoilProbeParams SShiftT001252 = SoilProbeParams.NzvShiftT01252;
            public const SoilProbeParams SShiftT00152 = SoilProbeParams.NzvShiftT0152;
            public const SoilProbeParams SShiftT0022 = SoilProbeParams.NzvShiftT022;
            /// <summary>
            /// Like every scheme class here, Nzv ends with the eighth series-2 key, SShiftT0032,
            /// which is NzvShiftT032.
            /// </summary>
            public const SoilProbeParams SShiftT0032 = SoilProbeParams.NzvShiftT032;
        }
    }
}
