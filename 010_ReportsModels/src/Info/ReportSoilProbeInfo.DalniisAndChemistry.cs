/*
 * Exposes read-only report values for one soil probe, all read live from the wrapped `_soilProbe`
 * on every access with nothing cached. The values are a triaxial friction angle taken from the
 * first triaxial experiment present, numeric probe parameters passed through unchanged, and
 * chemistry results converted into several units. It also gives aggressiveness strings for
 * concrete grades and for metals, and flags telling whether the probe or one of its particle-size
 * parameters is excluded within its Ige. Most chemistry members guard only `Chemistry` with `?.`.
 * A probe without chemistry yields null for them, while the members after `Chemistry` in each
 * chain are dereferenced directly.
 */
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using JetBrains.Annotations;
using Reports.Models.IgeReport;

namespace Reports.Models.Info;

public sealed partial class ReportSoilProbeInfo : IgeInfo
{
    /// <summary>
    /// Takes the friction angle from the first triaxial experiment that exists, checking Kd, then
    /// Kn, then Nn. The choice depends on whether the experiment exists, not on whether its
    /// FiStrain has a value. For example, if Kd exists with FiStrain null and Kn has 25, the result
    /// is null and Kn is never consulted. Null when none of the three experiments exist.
    /// </summary>
    public double? TriaxFiStrain
    {
        get
        {
            if (_soilProbe.TriaxCompressExperimentKd != null)
                return _soilProbe.TriaxCompressExperimentKd.FiStrain;
            if (_soilProbe.TriaxCompressExperimentKn != null)
                return _soilProbe.TriaxCompressExperimentKn.FiStrain;
            if (_soilProbe.TriaxCompressExperimentNn != null)
                return _soilProbe.TriaxCompressExperimentNn.FiStrain;
            return null;
        }
    }

    /// <summary>
    /// These members return the probe's stored values unchanged, with no conversion. Each is null
    /// when the probe holds no value. A few map to members with different casing, such as Fin1 to
    /// FiN1 and FikdDniis to FikDdniis.
    /// </summary>
    public double? P1 => _soilProbe.P1;
    public double? P2 => _soilProbe.P2;
    public double? Mt => _soilProbe.Mt;
    public double? K1 => _soilProbe.K1;
    public double? K2 => _soilProbe.K2;
    public double? Kfi => _soilProbe.Kfi;
    public double? Kl => _soilProbe.Kl;
    public double? Ke => _soilProbe.Ke;
    public double? Kp => _soilProbe.Kp;
    public double? Edal => _soilProbe.Edal;
    public double? Cn1 => _soilProbe.Cn1;
    public double? Fin1 => _soilProbe.FiN1;
    public double? CkdDniis => _soilProbe.CkdDniis;
    public double? FikdDniis => _soilProbe.FikDdniis;
    public double? Cn2 => _soilProbe.Cn2;
    public double? Fin2 => _soilProbe.FiN2;
    public double? CnnDniis => _soilProbe.CnnDniis;
    public double? FinnDniis => _soilProbe.FiNNdniis;

    /// <summary>
    /// Calls GetHumus on each read rather than reading a stored field. Null when the probe has no
    /// chemistry.
    /// </summary>
    public double? Gymys => _soilProbe.Chemistry?.GetHumus();
    /// <summary>
    /// Reads Ph.Value directly. Only a missing Chemistry gives null here.
    /// </summary>
    public double? Ph => _soilProbe.Chemistry?.Ph.Value;
    /// <summary>
    /// Null when the probe has no chemistry. Otherwise it is whatever string the salinization
    /// result holds after recalculation.
    /// </summary>
    [CanBeNull] public string Salinity
    {
        get
        {
            // Recalculates the salinization results before Result is read on the next line, so the
            // returned string reflects the current chemistry data. Every read of this getter
            // therefore changes state on the shared chemistry object.
            _soilProbe.Chemistry?.Salinization.CalcResults();
            return _soilProbe.Chemistry?.Salinization.Result;
        }
    }
    /// <summary>
    /// CurrDensity is dereferenced without a null check. ElResistance on the next line has its own
    /// `?.`, so a missing resistance measurement gives null instead of failing.
    /// </summary>
    public double? AverageCathodeDensity => _soilProbe.Chemistry?.CurrDensity.Value;
    public double? SpecificElResistant => _soilProbe.Chemistry?.ElResistance?.Value;
    /// <summary>
    /// Each ion below follows one pattern: the same stored result is converted with GetResultInUnit
    /// into Percent, Mg100G, MgEq or MgEqPercent. Fe, Na, K, SO4, Cl and NO3 also offer MgKg.
    /// Conversion happens on every read.
    /// </summary>
    public double? NaKPercent =>
        _soilProbe.Chemistry?.NaKSum.Result.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? NaKMg100 =>
        _soilProbe.Chemistry?.NaKSum.Result.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? NaKMgEq =>
        _soilProbe.Chemistry?.NaKSum.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? NaKEqPercent =>
        _soilProbe.Chemistry?.NaKSum.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    /// <summary>
    /// Ca2 and Mg2 both come from the one Ca2Mg2 object, read through its separate Ca2Result and
    /// Mg2Result.
    /// </summary>
    public double? Ca2Percent =>
        _soilProbe.Chemistry?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? Ca2Mg100 =>
        _soilProbe.Chemistry?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? Ca2MgEq =>
        _soilProbe.Chemistry?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? Ca2EqPercent =>
        _soilProbe.Chemistry?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? Mg2Percent =>
        _soilProbe.Chemistry?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? Mg2Mg100 =>
        _soilProbe.Chemistry?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? Mg2MgEq =>
        _soilProbe.Chemistry?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? Mg2EqPercent =>
        _soilProbe.Chemistry?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? FePercent =>
        _soilProbe.Chemistry?.Fe.Result.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? FeMg100 =>
        _soilProbe.Chemistry?.Fe.Result.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? FeMgEq =>
        _soilProbe.Chemistry?.Fe.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? FeEqPercent =>
        _soilProbe.Chemistry?.Fe.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? FeMgKg =>
        _soilProbe.Chemistry?.Fe.Result.Value.GetResultInUnit(ChemistryResult.Units.MgKg);
    /// <summary>
    /// Na and K are read through their Value directly, unlike the other ions, which go through a
    /// Result member first.
    /// </summary>
    public double? NaPercent =>
        _soilProbe.Chemistry?.Na.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? NaMg100 =>
        _soilProbe.Chemistry?.Na.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? NaMgEq =>
        _soilProbe.Chemistry?.Na.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? NaEqPercent =>
        _soilProbe.Chemistry?.Na.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? NaMgKg =>
        _soilProbe.Chemistry?.Na.Value.GetResultInUnit(ChemistryResult.Units.MgKg);
    public double? KPercent =>
        _soilProbe.Chemistry?.K.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? KMg100 =>
        _soilProbe.Chemistry?.K.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? KMgEq =>
        _soilProbe.Chemistry?.K.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? KEqPercent =>
        _soilProbe.Chemistry?.K.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? KMgKg =>
        _soilProbe.Chemistry?.K.Value.GetResultInUnit(ChemistryResult.Units.MgKg);
    /// <summary>
    /// The cation sum is computed by CalcKatSumInUnit on every read, in the requested unit, rather
    /// than read from a stored total.
    /// </summary>
    public double? CationPercent =>
        _soilProbe.Chemistry?.CalcKatSumInUnit(ChemistryResult.Units.Percent);
    public double? CationMg100 =>
        _soilProbe.Chemistry?.CalcKatSumInUnit(ChemistryResult.Units.Mg100G);
    public double? CationMgEq =>
        _soilProbe.Chemistry?.CalcKatSumInUnit(ChemistryResult.Units.MgEq);
    public double? CationEqPercent =>
        _soilProbe.Chemistry?.CalcKatSumInUnit(ChemistryResult.Units.MgEqPercent);
    /// <summary>
    /// CO3 and HCO3 share the Hco3Co3 object and are read through its Co3Result and Hco3Result
    /// respectively.
    /// </summary>
    public double? CO32Percent =>
        _soilProbe.Chemistry?.Hco3Co3.Co3Result.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? CO32Mg100 =>
        _soilProbe.Chemistry?.Hco3Co3.Co3Result.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? CO32MgEq =>
        _soilProbe.Chemistry?.Hco3Co3.Co3Result.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? CO32EqPercent =>
        _soilProbe.Chemistry?.Hco3Co3.Co3Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? HCO3Percent =>
        _soilProbe.Chemistry?.Hco3Co3.Hco3Result.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? HCO3Mg100 =>
        _soilProbe.Chemistry?.Hco3Co3.Hco3Result.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? HCO3MgEq =>
        _soilProbe.Chemistry?.Hco3Co3.Hco3Result.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? HCO3EqPercent =>
        _soilProbe.Chemistry?.Hco3Co3.Hco3Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? SO42Percent =>
        _soilProbe.Chemistry?.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? SO42Mg100 =>
        _soilProbe.Chemistry?.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? SO42MgEq =>
        _soilProbe.Chemistry?.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? SO42EqPercent =>
        _soilProbe.Chemistry?.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? SO42MgKg =>
        _soilProbe.Chemistry?.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.MgKg);
    public double? ClPercent =>
        _soilProbe.Chemistry?.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? ClMg100 =>
        _soilProbe.Chemistry?.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? ClMgEq =>
        _soilProbe.Chemistry?.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? ClEqPercent =>
        _soilProbe.Chemistry?.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? ClMgKg =>
        _soilProbe.Chemistry?.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.MgKg);
    public double? NO3Percent =>
        _soilProbe.Chemistry?.No3.Result.Value.GetResultInUnit(ChemistryResult.Units.Percent);
    public double? NO3Mg100 =>
        _soilProbe.Chemistry?.No3.Result.Value.GetResultInUnit(ChemistryResult.Units.Mg100G);
    public double? NO3MgEq =>
        _soilProbe.Chemistry?.No3.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEq);
    public double? NO3EqPercent =>
        _soilProbe.Chemistry?.No3.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqPercent);
    public double? NO3MgKg =>
        _soilProbe.Chemistry?.No3.Result.Value.GetResultInUnit(ChemistryResult.Units.MgKg);
    /// <summary>
    /// The anion sum is computed by CalcAnSumInUnit on each read, in the requested unit, mirroring
    /// the cation sums above.
    /// </summary>
    public double? AnionPercent =>
        _soilProbe.Chemistry?.CalcAnSumInUnit(ChemistryResult.Units.Percent);
    public double? AnionMg100 =>
        _soilProbe.Chemistry?.CalcAnSumInUnit(ChemistryResult.Units.Mg100G);
    public double? AnionMgEq =>
        _soilProbe.Chemistry?.CalcAnSumInUnit(ChemistryResult.Units.MgEq);
    public double? AnionEqPercent =>
        _soilProbe.Chemistry?.CalcAnSumInUnit(ChemistryResult.Units.MgEqPercent);
    /// <summary>
    /// Gypsum is read as its raw Value with no unit conversion, so it appears in whatever unit the
    /// result stores.
    /// </summary>
    public double? GypsPercent =>
        _soilProbe.Chemistry?.Gypsum.Result.Value;

    /// <summary>
    /// Evaluates the portland-cement sulfate aggressiveness for concrete grade 4 and passes the
    /// outcome through ReportHelper.IsNotUndefined before returning it. When the probe has no
    /// chemistry, the argument passed is null.
    /// </summary>
    public string W4PortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._4));
        }
    }
    /// <summary>
    /// Same evaluation as the grade 4 portland-cement property, for grade 6. The grade 8, 10 and 16
    /// properties below differ only in the ConcreteGrade value.
    /// </summary>
    public string W6PortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._6));
        }
    }
    public string W8PortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._8));
        }
    }
    public string W10PortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._10));
        }
    }
    public string W16PortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._16));
        }
    }
    /// <summary>
    /// Slag portland cement uses SlagPortlandCementSo42 in place of PortlandCementSo42. It covers
    /// the same five grades, 4, 6, 8, 10 and 16, with the same IsNotUndefined wrapping.
    /// </summary>
    public string W4SlagPortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._4));
        }
    }
    public string W6SlagPortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._6));
        }
    }
    public string W8SlagPortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._8));
        }
    }
    public string W10SlagPortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._10));
        }
    }
    public string W16SlagPortlandCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade._16));
        }
    }
    /// <summary>
    /// Sulfate-resistant cement follows the same scheme through SulfateCementSo42, again for grades
    /// 4, 6, 8, 10 and 16.
    /// </summary>
    public string W4SulfateCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade._4));
        }
    }
    public string W6SulfateCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade._6));
        }
    }
    public string W8SulfateCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade._8));
        }
    }
    public string W10SulfateCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade._10));
        }
    }
    public string W16SulfateCement
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade._16));
        }
    }
    /// <summary>
    /// Chloride aggressiveness toward reinforced concrete goes through FerroConcreteCl for grades
    /// 4, 6, 8 and 10, and then grade 14 instead of 16.
    /// </summary>
    public string W4FerroConcreteCl
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade._4));
        }
    }
    public string W6FerroConcreteCl
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade._6));
        }
    }
    public string W8FerroConcreteCl
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade._8));
        }
    }
    public string W10FerroConcreteCl
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade._10));
        }
    }
    /// <summary>
    /// Passes ConcreteGrade._14, so the value shown under this property is the grade 14 result.
    /// </summary>
    public string W14MoreFerroConcreteCl
    {
        get
        {
            return ReportHelper.IsNotUndefined(
                _soilProbe.Chemistry?.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade._14));
        }
    }

    /// <summary>
    /// These GOST-based strings are returned as the chemistry object holds them, without the
    /// IsNotUndefined wrapping used for the concrete grades. Each is null only when the probe has
    /// no chemistry.
    /// </summary>
    public string PhAluminiumStr => _soilProbe.Chemistry?.AggrByGost.PhToAl;
    public string ChlorineIonStr => _soilProbe.Chemistry?.AggrByGost.ClToAl;
    public string IronIonStr => _soilProbe.Chemistry?.AggrByGost.FeToAl;
    public string PhPlumbumStr => _soilProbe.Chemistry?.AggrByGost.PhToPb;
    public string HymysStr => _soilProbe.Chemistry?.AggrByGost.GumusToPb;
    public string NitrateIonStr => _soilProbe.Chemistry?.AggrByGost.No3ToPb;

    [CanBeNull]
    public string SoilResistanceStr
    {
        get
        {
            // Returns null when no electrical resistance was measured, even though AggrByGost
            // could still produce a string. Steel aggressiveness by resistance is reported only
            // when a resistance value exists.
            if (_soilProbe.Chemistry?.ElResistance == null) return null;
            return _soilProbe.Chemistry?.AggrByGost.ElResToSteel;
        }
    }

    [CanBeNull]
    public string CurrentDensityStr
    {
        get
        {
            // Same rule as the resistance string: with no current density recorded, the steel
            // aggressiveness by current density is suppressed and null is returned.
            if (_soilProbe.Chemistry?.CurrDensity == null) return null;
            return _soilProbe.Chemistry?.AggrByGost.IkToSteel;
        }
    }

    // region Признак исключения датчика/параметра
    public bool IsExludedDiameterLess0001
    {
        // True when the whole probe is excluded or just this parameter is excluded for it. A
        // missing Ige makes both operands null, and `null == true` is false, so the result is
        // false. For example, probe state false and parameter state true gives true.
        get { return _soilProbe.Ige?.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) == true
                     || _soilProbe.Ige?.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterLess0001) == true; }
    }
    /// <summary>
    /// Same two-level test as above, with the probe-wide exclusion checked first and this specific
    /// parameter second. It differs only in the SoilProbeParams value passed.
    /// </summary>
    public bool IsExludedDiameterFrom0001To0005
    {
        get
        {
            return _soilProbe.Ige?.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)  == true
                   || _soilProbe.Ige?.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom0001To0005)  == true;
        }
    }
    /// <summary>
    /// Uses DiameterFrom0001To0002. A probe-wide exclusion still sets the flag regardless of this
    /// parameter's own state.
    /// </summary>
    public bool IsExludedDiameterFrom0001To0002
    {
        get
        {
            return _soilProbe.Ige?.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) == true
                   || _soilProbe.Ige?.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom0001To0002)  == true;
        }
    }
    /// <summary>
    /// Uses DiameterLess0002. A null Ige gives false rather than an exception.
    /// </summary>
    public bool IsExludedDiameterLess0002
    {
        get
        {
            return _soilProbe.Ige?.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)  == true
                   || _soilProbe.Ige?.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterLess0002)  == true;
        }
    }
    /// <summary>
    /// Uses DiameterFrom005To2, with the same probe-then-parameter order.
    /// </summary>
    public bool IsExludedDiameterFrom005To2
    {
        get
        {
            return _soilProbe.Ige?.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)  == true
                   || _soilProbe.Ige?.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom005To2) == true;
        }
    }

    /// <summary>
    /// Uses DiameterFrom0002To0005. A true probe state short-circuits the OR, so the parameter
    /// state is only queried when the probe itself is not excluded.
    /// </summary>
    public bool IsExludedDiameterFrom0002To0005
    {
        get
        {
            return _soilProbe.Ige?.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)  == true
                   || _soilProbe.Ige?.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom0002To0005) == true;
        }
    }

    /// <summary>
    /// Uses DiameterFrom0002To001, checked against the same excluded-parameters collection of the
    /// probe's Ige.
    /// </summary>
    public bool IsExludedDiameterFrom0002To001
    {
        get
        {
            return _soilProbe.Ige?.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)  == true
                   || _soilProbe.Ige?.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom0002To001) == true;
        }
    }

    /// <summary>
    /// Uses DiameterFrom0005To001. Like each flag in this group, it is recomputed from the
    /// collection on every read.
    /// </summary>
    public bool IsExludedDiameterFrom0005To001
    {
        get
        {
            return _soilProbe.Ige?.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)  == true
                   || _soilProbe.Ige?.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom0005To001)  == true;
        }
    }
    // endregion Признак исключения датчика/параметра
}
