using System.Collections.Generic;
using System.Xml.Serialization;
using Sybedor.Calculates;

namespace Sybedor.Experiments.Mechanical.Shift;

/// <summary>
/// Xml-Сериализуемый класс измерения.
/// </summary>
[XmlType("ShiftExperimentData")]
public sealed class ShearMeasure
{
    /// <summary>
    /// Имя штампа.
    /// </summary>
    [XmlElement(ElementName = "RingName")]
    public string RingName { get; set; }

    /// <summary>
    /// RingSquare, F and T depend on each other: setting the area recomputes the stresses, and
    /// setting F or T updates its pair.
    /// </summary>
    private double? _square;

    /// <summary>
    /// Площадь штамба.
    /// </summary>
    [XmlElement(ElementName = "RingSquare")]
    public double? RingSquare
    {
        get => _square;
        set
        {
            // The area is stored first so the recalculation below uses the new value. A known
            // force is kept and its stress is recomputed; if there is no force, the stress is kept
            // and its force is recomputed.
            _square = value;
            if (_f1.HasValue)
                F1 = _f1;
            else if (_t1.HasValue)
                T1 = _t1;
            if (_f2.HasValue)
                F2 = _f2;
            else if (_t2.HasValue)
                T2 = _t2;
            if (_f3.HasValue)
                F3 = _f3;
            else if (_t3.HasValue)
                T3 = _t3;
        }
    }

    /// <summary>
    /// Tolerance for comparing pressures in EqualsP; it is looser than the 1e-07 used by GetTValue.
    /// </summary>
    public const double PAbsoluteError = 0.0005;

    public static bool EqualsP(double? p1, double? p2) => global::Common.Utils.MathUtils.Equals(p1, p2, PAbsoluteError);

    /// <summary>
    /// Установленное давление.
    /// </summary>
    [XmlElement(ElementName = "P")]
    public double? P { get; set; }

    private double? _f1;

    /// <summary>
    /// Сила на контакте.
    /// </summary>
    [XmlElement(ElementName = "F1")]
    public double? F1
    {
        get => _f1;
        // Setting F recomputes T; with no area or a null force, T becomes null.
        set
        {
            _f1 = value;
            this._t1 = CalcT(value);
        }
    }

    private double? _t1;

    /// <summary>
    /// Сдвигающее усилие в процессе испытания.
    /// </summary>
    [XmlElement(ElementName = "T1")]
    public double? T1
    {
        get => _t1;
        // Setting T recomputes F from the current area.
        set
        {
            _t1 = value;
            this._f1 = CalcF(value);
        }
    }

    private List<ShearTest> _shearTests1;

    /// <summary>
    /// Колллекция измерений для первого срзаа.
    /// </summary>
    [XmlArray(ElementName = "ShearTests1")]
    [XmlArrayItem("ShearTest")]
    public List<ShearTest> ShearTests1
    {
        // Never returns null; an empty list is created on first read.
        get => _shearTests1 ??= new List<ShearTest>();
        set => _shearTests1 = value;
    }

    private double? _f2;

    /// <summary>
    /// Сила на контакте.
    /// </summary>
    [XmlElement(ElementName = "F2")]
    public double? F2
    {
        get => _f2;
        set
        {
            _f2 = value;
            this._t2 = CalcT(value);
        }
    }

    private double? _t2;

    /// <summary>
    /// Сдвигающее усилие в процессе испытания.
    /// </summary>
    [XmlElement(ElementName = "T2")]
    public double? T2
    {
        get => _t2;
        set
        {
            _t2 = value;
            this._f2 = CalcF(value);
        }
    }

    private List<ShearTest> _shearTests2;

    /// <summary>
    /// Колллекция измерений для второго среза.
    /// </summary>
    [XmlArray(ElementName = "ShearTests2")]
    [XmlArrayItem("ShearTest")]
    public List<ShearTest> ShearTests2
    {
        get => _shearTests2 ??= new List<ShearTest>();
        set => _shearTests2 = value;
    }

    private double? _f3;

    /// <summary>
    /// Сила на контакте.
    /// </summary>
    [XmlElement(ElementName = "F3")]
    public double? F3
    {
        get => _f3;
        set
        {
            _f3 = value;
            this._t3 = CalcT(value);
        }
    }

    private double? _t3;

    /// <summary>
    /// Сдвигающее усилие в процессе испытания.
    /// </summary>
    [XmlElement(ElementName = "T3")]
    public double? T3
    {
        get => _t3;
        set
        {
            _t3 = value;
            this._f3 = CalcF(value);
        }
    }

    private List<ShearTest> _shearTests3;

    /// <summary>
    /// Колллекция измерений для третьего среза.
    /// </summary>
    [XmlArray(ElementName = "ShearTests3")]
    [XmlArrayItem("ShearTest")]
    public List<ShearTest> ShearTests3
    {
        get => _shearTests3 ??= new List<ShearTest>();
        set => _shearTests3 = value;
    }

    /// <summary>
    /// Название емкости с грунтом.
    /// </summary>
    [XmlElement(ElementName = "BuksaName")]
    public string BuksaName { get; set; }

    /// <summary>
    /// Масса емкости.
    /// </summary>
    [XmlElement(ElementName = "BuksaWeight")]
    public double? BuksaWeight { get; set; }

    /// <summary>
    /// Масса емкости с грунтом влажным.
    /// </summary>
    [XmlElement(ElementName = "WetGroundWeight")]
    public double? WetGroundWeight { get; set; }

    /// <summary>
    /// Масса емкости с грунтом сухим.
    /// </summary>
    [XmlElement(ElementName = "DryGroundWeight")]
    public double? DryGroundWeight { get; set; }

    /// <summary>
    /// W.
    /// </summary>
    [XmlElement(ElementName = "ManualW")]
    public double? ManualW { get; set; }

    [XmlIgnore]
    public double? W
    {
        // A manual value takes priority; otherwise W comes from the container weights.
        get => ManualW ?? Calc.W(WetGroundWeight, DryGroundWeight, BuksaWeight);
        set => this.ManualW = value;
    }

    /// <summary>
    /// F = T * area / 10; with T = 0.2 and area 40, F = 0.8.
    /// </summary>
    private double? CalcF(double? t) => t * RingSquare * 0.1;

    /// <summary>
    /// T = 10 * F / area, the inverse of CalcF; with F = 0.8 and area 40, T = 0.2. With a zero area
    /// the result is infinity, not null.
    /// </summary>
    private double? CalcT(double? f) => 10 * f / RingSquare;
}
