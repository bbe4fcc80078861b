/*
 * Defines the descriptive fields shared by survey points. PointObjectCommonData stores the text
 * fields and a date for XML, and PointObject exposes them as properties over its Data object. The
 * wrapper keeps no state of its own; every read and write passes through to Data.
 */
namespace Sybedor.Common;

using System;
using System.Xml.Serialization;
using CommonModel;

/// <summary>
///     Точка геофизических исследований
/// </summary>
public abstract class PointObject<TData> : GeoSyncObject<TData>, INamedObject where TData : PointObjectCommonData, new()
{
    /// <inheritdoc />
    public string Name
    {
        // Reads and writes go straight to the Data object, so a value set here is the value stored
        // in the data class.
        get => Data.Name;
        set => Data.Name = value;
    }

    /// <inheritdoc />
    public string Notes
    {
        get => Data.Notes;
        set => Data.Notes = value;
    }

    /// <inheritdoc />
    public string Organization
    {
        get => Data.Organization;
        set => Data.Organization = value;
    }

    /// <inheritdoc />
    public string Executors
    {
        get => Data.Executors;
        set => Data.Executors = value;
    }

    /// <inheritdoc />
    public string Sidedness
    {
        get => Data.Sidedness;
        set => Data.Sidedness = value;
    }

    /// <inheritdoc />
    public DateTime? Date { get => Data.Date; set => Data.Date = value; }
}

/// <summary>
///     Точка геофизических исследований
/// </summary>
[XmlType(nameof(PointObjectCommonData))]
public abstract class PointObjectCommonData
{
    /// <summary>
    /// Backing value for Date. It stays null until a date is set or the property is first read.
    /// </summary>
    private DateTime? _dateCreated;

    /// <summary>
    ///     Название точки
    /// </summary>
    [XmlElement(ElementName = nameof(Name))]
    public string Name { get; set; }

    /// <summary>
    ///     Заметки
    /// </summary>
    [XmlElement(ElementName = nameof(Notes))]
    public string Notes { get; set; }

    /// <summary>
    ///     Геологическая организация
    /// </summary>
    [XmlElement(ElementName = nameof(Organization))]
    public string Organization { get; set; }

    /// <summary>
    ///     Исполнители работ
    /// </summary>
    [XmlElement(ElementName = nameof(Executors))]
    public string Executors { get; set; }

    /// <summary>
    ///     Направленность
    /// </summary>
    [XmlElement(ElementName = nameof(Sidedness))]
    public string Sidedness { get; set; }

    /// <summary>
    ///     Дата
    /// </summary>
    [XmlElement(ElementName = nameof(Date))]
    public DateTime? Date
    {
        // The first read of an unset date stores the current local time, so the getter never
        // returns null. The date is therefore fixed at first access rather than at creation.
        // Serializing also reads the property, and setting null makes the next read store the time
        // again.
        get => (_dateCreated ??= DateTime.Now);
        set => _dateCreated = value;
    }
}
