/*
 * Base for the frozen-soil adhesion experiments, whose three concrete subclasses differ only in
 * their display name. Every property reads or writes a field of the nested XML-serialized data
 * object. Raf, RingTare and the measurement table are created and stored on first read, so their
 * getters do not return null. When the data changes, OnDataChanged reattaches the stored result to
 * this experiment.
 */
using System.Xml.Serialization;
using static Sybedor.LabDevices.Ring.RingTare;

namespace Sybedor.Experiments.Mechanical.Freezing;

/// <summary>
/// Эксперимент по сцеплению мерзлого грунта 
/// </summary>
public abstract class FreezingExperiment : BaseExperiment<FreezingExperiment.FreezingExperimentData>
{
    /// <summary>
    /// Created through Create(this) on first read and kept in Data, so it is saved with the other
    /// values.
    /// </summary>
    public ExpResultWithFlag<double?> Raf => Data.Raf ?? (Data.Raf = ExpResultWithFlag<double?>.Create(this));

    public string DeviceName { get => Data.DeviceName; set => Data.DeviceName = value; }

    /// <summary>
    /// Assigning null is allowed; the next read then stores and returns a fresh empty RingData.
    /// </summary>
    public RingData RingTare { get => Data.RingTare ?? (Data.RingTare = new RingData()); set => Data.RingTare = value; }

    public double? Temperature { get => Data.Temperature; set => Data.Temperature = value; }

    public double? Sigma { get => Data.Sigma; set => Data.Sigma = value; }

    public string Note { get => Data.Note; set => Data.Note = value; }

    public FreezingExperimentTable FreezingExperimentTable
    {
        get => Data.FreezingExperimentTable ?? (Data.FreezingExperimentTable = new FreezingExperimentTable());
        set => Data.FreezingExperimentTable = value;
    }

    /// <summary>
    /// The Raf getter links the holder only when it creates the object. This step links a Raf that
    /// already came with new data, and leaves a null Raf for the getter to create.
    /// </summary>
    protected override void OnDataChanged()
    {
        if (Data.Raf != null)
            Data.Raf.FlagHolder = this;
    }

    /// <summary>
    /// Xml-сериализуемые данные эксперимента по определению сцепления мерзлого грунта.
    /// </summary>
    [XmlType("FreezingData")]
    public sealed class FreezingExperimentData : BaseExperimentData
    {
        /// <summary>
        /// Сцепление мерзлого грунта с материалом
        /// </summary>
        [XmlElement(ElementName = "Raf")]
        public ExpResultWithFlag<double?> Raf { get; set; }

        /// <summary>
        /// Название прибора
        /// </summary>
        [XmlElement(ElementName = "DeviceName")]
        public string DeviceName { get; set; }

        /// <summary>
        /// Тарировка кольца динамометра
        /// </summary>
        [XmlElement(ElementName = "RingTare", Namespace = "Ring")]
        public RingData RingTare { get; set; }

        /// <summary>
        /// Температура 
        /// </summary>
        [XmlElement(ElementName = "Temperature")]
        public double? Temperature { get; set; }

        /// <summary>
        /// Нормальное напряжение
        /// </summary>
        [XmlElement(ElementName = "Sigma")]
        public double? Sigma { get; set; }

        /// <summary>
        /// Примечание
        /// </summary>
        [XmlElement(ElementName = "Note")]
        public string Note { get; set; }

        /// <summary>
        /// Таблица измерений
        /// </summary>
        [XmlElement(ElementName = "FreezingExperimentTable")]
        public FreezingExperimentTable FreezingExperimentTable { get; set; }
    }
}
