using Sybedor;
using Sybedor.Probes;

using JetBrains.Annotations;
using System;


using Common;
using Common.Data;
using Common.Extensions;
using Reports.Models.IgeReport;


namespace Reports.Models.Info;

/// <summary>
///	Отчет по зондированию
/// </summary>
public sealed partial class ReportSoilProbeInfo : IgeInfo
{
    /// <summary>
    /// Исключен ли из РИК Тангенс Фи Кп2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiKp2
    {
        // All the shear flags below follow the same pattern and differ only in the SoilProbeParams
        // key. A new flag must keep the probe-level check, or a fully excluded probe would show
        // that value as included.
        get
        {
            // The flag is true when the probe belongs to a layer and either the whole probe or
            // this one parameter is excluded. Whole-probe exclusion wins over the per-parameter
            // state. A probe with no layer always reads as not excluded, and the null check must
            // stay first so the collection is never reached through a null Ige.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiKp2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кп2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiKp2
    {
        get
        {
            // This uses the same rule as the TanFiKp2 flag, but the key here is FiKp2. The angle
            // and its tangent are tracked as separate exclusions, so one can be excluded while the
            // other is not.
            return _soilProbe.Ige != null &&
                   (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                    _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKp2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кп3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCKp3
    {
        get
        {
            // This is the cohesion flag for the Kp3 scheme. Each scheme has its own C, TanFi and
            // Fi keys, and none of them implies another.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CKp3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кп3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiKp3
    {
        get
        {
            // The key is TanFiKp3. Only the exclusion collection of the probe's own layer is
            // consulted, through the probe Guid.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiKp3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кп3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiKp3
    {
        get
        {
            // The key is FiKp3. The probe-level check comes first, so when the whole probe is
            // excluded the parameter lookup is skipped.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKp3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCKv1
    {
        get
        {
            // This is the first of the Kv flags. It uses the same null guard and the same
            // probe-or-parameter rule as the Kp flags.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CKv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiKv1
    {
        get
        {
            // The key is TanFiKv1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiKv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiKv1
    {
        get
        {
            // The key is FiKv1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCKv2
    {
        get
        {
            // The key is CKv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CKv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiKv2
    {
        get
        {
            // The key is TanFiKv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiKv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiKv2
    {
        get
        {
            // The key is FiKv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCKv3
    {
        get
        {
            // The key is CKv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CKv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiKv3
    {
        get
        {
            // The key is TanFiKv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiKv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiKv3
    {
        get
        {
            // The key is FiKv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кзв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCKzv1
    {
        get
        {
            // This is the first of the Kzv flags. The rule is unchanged: there must be a layer,
            // and then either the whole probe or this parameter must be excluded.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CKzv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кзв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiKzv1
    {
        get
        {
            // The key is TanFiKzv1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiKzv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кзв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiKzv1
    {
        get
        {
            // The key is FiKzv1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKzv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кзв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCKzv2
    {
        get
        {
            // The key is CKzv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CKzv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кзв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiKzv2
    {
        get
        {
            // The key is TanFiKzv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiKzv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кзв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiKzv2
    {
        get
        {
            // The key is FiKzv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKzv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кзв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCKzv3
    {
        get
        {
            // The key is CKzv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CKzv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кзв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiKzv3
    {
        get
        {
            // The key is TanFiKzv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiKzv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кзв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiKzv3
    {
        get
        {
            // The key is FiKzv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKzv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кнп1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCNp1
    {
        get
        {
            // This is the first of the Np flags. The property names drop the K that the summaries
            // use, but the keys match the property names.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CNp1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кнп1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiNp1
    {
        get
        {
            // The key is TanFiNp1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiNp1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кнп1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiNp1
    {
        get
        {
            // The key is FiNp1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiNp1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кнп2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCNp2
    {
        get
        {
            // The key is CNp2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CNp2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кпн2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiNp2
    {
        get
        {
            // The key is TanFiNp2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiNp2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кнп2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiNp2
    {
        get
        {
            // The key is FiNp2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiNp2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кнп3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCNp3
    {
        get
        {
            // The key is CNp3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CNp3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кнп3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiNp3
    {
        get
        {
            // The key is TanFiNp3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiNp3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кнп3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiNp3
    {
        get
        {
            // The key is FiNp3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiNp3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кнв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCNv1
    {
        get
        {
            // This is the first of the Nv flags, and it uses the same guard and rule as above.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CNv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кнв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiNv1
    {
        get
        {
            // The key is TanFiNv1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiNv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кнв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiNv1
    {
        get
        {
            // The key is FiNv1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiNv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кнв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCNv2
    {
        get
        {
            // The key is CNv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CNv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кнв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiNv2
    {
        get
        {
            // The key is TanFiNv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiNv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кнв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiNv2
    {
        get
        {
            // The key is FiNv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiNv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кнв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCNv3
    {
        get
        {
            // The key is CNv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CNv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кнв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiNv3
    {
        get
        {
            // The key is TanFiNv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiNv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кнв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiNv3
    {
        get
        {
            // The key is FiNv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiNv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кнзв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCNzv1
    {
        get
        {
            // This is the first of the Nzv flags.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CNzv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кнзв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiNzv1
    {
        get
        {
            // The key is TanFiNzv1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiNzv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кнзв1 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiNzv1
    {
        get
        {
            // The key is FiNzv1.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiNzv1));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кнзв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCNzv2
    {
        get
        {
            // The key is CNzv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CNzv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кнзв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiNzv2
    {
        get
        {
            // The key is TanFiNzv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiNzv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кнзв2 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiNzv2
    {
        get
        {
            // The key is FiNzv2.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiNzv2));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Ск Кнзв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftCNzv3
    {
        get
        {
            // The key is CNzv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.CNzv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК тангенс Фи Кнзв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftTanFiNzv3
    {
        get
        {
            // The key is TanFiNzv3.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.TanFiNzv3));
        }
    }

    /// <summary>
    /// Исключен ли из РИК Фи Кнзв3 или зонд из опыта целиком
    /// </summary>
    public bool IsExludedShiftFiNzv3
    {
        get
        {
            // The key is FiNzv3. With no layer the result is false, just as for every flag above.
            return _soilProbe.Ige != null &&
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiNzv3));
        }
    }

    /// <summary>
    /// Исключенный из расчета Диаметр
    /// </summary>
    public string StrDiameterLess0001
    {
        // The fraction texts are null unless the fraction is excluded. This differs from the shear
        // flags, which return a bool.
        get
        {
            // The && pairs bind tighter than ||, so this reads as "no layer, or neither the whole
            // probe nor this fraction is excluded". A null layer short-circuits before
            // ExcludedProbeParamsColl is touched.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterLess0001))
            {
                // A null result means the fraction still counts in the layer's calculation. The
                // report shows an excluded-value text only when this property is not null.
                return null;
            }

            // This is reached only when the probe has a layer and either the whole probe or this
            // fraction is excluded. The fraction value goes in together with its own
            // SoilProbeParams key, so both arguments must name the same fraction.
            return RoundToStringExludedResult(DiameterLess0001, SoilProbeParams.DiameterLess0001);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 0001-0005
    /// </summary>
    public string StrDiameterFrom0001To0005
    {
        get
        {
            // The same precedence applies here: no layer, or neither exclusion set, gives null.
            // For example, with a layer present, the probe not excluded and this fraction
            // excluded, the condition is false and the text is built.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom0001To0005))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom0001To0005, SoilProbeParams.DiameterFrom0001To0005);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 0001-0002
    /// </summary>
    public string StrDiameterFrom0001To0002
    {
        get
        {
            // This guard has the same shape, with the DiameterFrom0001To0002 key.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom0001To0002))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom0001To0002, SoilProbeParams.DiameterFrom0001To0002);
        }
    }

    /// <summary>
    /// Исключенный из расчета Диаметр
    /// </summary>
    public string StrDiameterLess0002
    {
        get
        {
            // This guard has the same shape, with the DiameterLess0002 key.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterLess0002))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterLess0002, SoilProbeParams.DiameterLess0002);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 0002-0005
    /// </summary>
    public string StrDiameterFrom0002To0005
    {
        get
        {
            // The key is DiameterFrom0002To0005. It is a separate key from the overlapping
            // 0001–0005 range, so each is excluded on its own.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom0002To0005))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom0002To0005, SoilProbeParams.DiameterFrom0002To0005);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 0002-001
    /// </summary>
    public string StrDiameterFrom0002To001
    {
        get
        {
            // The key is DiameterFrom0002To001.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom0002To001))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom0002To001, SoilProbeParams.DiameterFrom0002To001);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 0005-001
    /// </summary>
    public string StrDiameterFrom0005To001
    {
        get
        {
            // The key is DiameterFrom0005To001.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom0005To001))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom0005To001, SoilProbeParams.DiameterFrom0005To001);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 001-005
    /// </summary>
    public string StrDiameterFrom001To005
    {
        get
        {
            // The key is DiameterFrom001To005.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom001To005))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom001To005, SoilProbeParams.DiameterFrom001To005);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 005-01
    /// </summary>
    public string StrDiameterFrom005To01
    {
        get
        {
            // The key is DiameterFrom005To01.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom005To01))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom005To01, SoilProbeParams.DiameterFrom005To01);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 01-025
    /// </summary>
    public string StrDiameterFrom01To025
    {
        get
        {
            // The key is DiameterFrom01To025.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom01To025))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom01To025, SoilProbeParams.DiameterFrom01To025);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 025-05
    /// </summary>
    public string StrDiameterFrom025To05
    {
        get
        {
            // The key is DiameterFrom025To05.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom025To05))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom025To05, SoilProbeParams.DiameterFrom025To05);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 05-1
    /// </summary>
    public string StrDiameterFrom05To1
    {
        get
        {
            // The key is DiameterFrom05To1.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom05To1))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom05To1, SoilProbeParams.DiameterFrom05To1);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 1-2
    /// </summary>
    public string StrDiameterFrom1To2
    {
        get
        {
            // The key is DiameterFrom1To2.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom1To2))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom1To2, SoilProbeParams.DiameterFrom1To2);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 005-2
    /// </summary>
    public string StrDiameterFrom005To2
    {
        get
        {
            // The key is DiameterFrom005To2. This combined range has its own exclusion key, apart
            // from the narrower ranges inside it.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom005To2))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom005To2, SoilProbeParams.DiameterFrom005To2);
        }
    }


    /// <summary>
    /// Исключенный из расчета диаметр 2-5
    /// </summary>
    public string StrDiameterFrom2To5
    {
        get
        {
            // The key is DiameterFrom2To5.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom2To5))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom2To5, SoilProbeParams.DiameterFrom2To5);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 5-10
    /// </summary>
    public string StrDiameterFrom5To10
    {
        get
        {
            // The key is DiameterFrom5To10.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom5To10))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom5To10, SoilProbeParams.DiameterFrom5To10);
        }
    }

    /// <summary>
    /// Исключенный из расчета диаметр 10-20
    /// </summary>
    public string StrDiameterFrom10To20
    {
        get
        {
            // The key is DiameterFrom10To20. A whole-probe exclusion alone is enough to produce
            // the text for every fraction.
            if (_soilProbe.Ige == null ||
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                    SoilProbeParams.DiameterFrom10To20))
            {
                return null;
            }

            return RoundToStringExludedResult(DiameterFrom10To20, SoilProbeParams.DiameterFrom10To20);
        }
    }
}
