/*
 * Keeps a temperature survey as two lists: measurements, each with an Id, and depth records, each
 * holding one temperature slot per measurement Id. AddMeasurement and AddRecord keep that grid
 * complete by adding matching slots on the other side, and RemoveMeasurement removes the slots
 * before the measurement itself. CanSetDepth checks a proposed record depth against its neighbours
 * so depths stay increasing, and InterpolateTemperature relies on that order when it turns each
 * record's mean into a depth and temperature point. The class reads and writes its own XML as a
 * flat sequence of Measurement and Record elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Common.Utils;
using CommonModel;
using Sybedor.Exceptions;
using Sybedor.Probes;
using Sybedor.Properties;

namespace Sybedor.Holes.Thermometries
{
    public sealed class Thermometry : IXmlSerializable
    {
        private readonly List<ThermometryMeasurement> _measurements = new List<ThermometryMeasurement>();
        private readonly List<ThermometryRecord> _records = new List<ThermometryRecord>();

        /// <summary>
        /// The given lists become the storage itself, without copying, so changes the caller makes
        /// to them show up here.
        /// </summary>
        public Thermometry(List<ThermometryMeasurement> measures, List<ThermometryRecord> records)
        {
            _measurements = measures;
            _records = records;
        }

        public Thermometry()
        {
        }

        /// <summary>
        /// The next depth continues the spacing of the last two records: with depths 2.0 and 2.5
        /// the step is 0.5 and the result is 3.0. With one record the step is 1, with none the
        /// depth is 0, and a zero step between two equal last depths is replaced by 1.
        /// </summary>
        private double GetNewRecordDepth()
        {
            int count = _records.Count;
            switch (count)
            {
                case 0:
                    return 0;
                case 1:
                    return ThermometryRecord.RoundDepth(_records[count - 1].Depth + 1);
                default:
                {
                    double a = _records[count - 1].Depth;
                    double b = _records[count - 2].Depth;
                    double c = ThermometryRecord.RoundDepth(a - b);
                    if (MathUtils.IsZero(c, tolerance: 1e-7))
                    {
                        c = 1;
                    }
                    return ThermometryRecord.RoundDepth(a + c);
                }
            }
        }

        public bool IsEmpty => _measurements.Count == 0 && _records.Count == 0;

        public IEnumerable<ThermometryMeasurement> Measurements => _measurements;

        /// <summary>
        /// Deep copy: each measurement is cloned, and each record is cloned with the new instance
        /// passed in as owner, so the copies point to the clone and not to the source.
        /// </summary>
        public Thermometry Clone()
        {
            Thermometry clone = new Thermometry();

            foreach (ThermometryMeasurement measurement in _measurements)
            {
                clone._measurements.Add(measurement.Clone());
            }

            foreach (ThermometryRecord record in _records)
            {
                clone._records.Add(record.Clone(clone));
            }

            return clone;
        }

        public IEnumerable<ThermometryRecord> Records => _records;

        /// <summary>
        /// Добавляет точку замера температуры.
        /// </summary>
        /// <returns>Добавленный в конец пустой замер температуры.</returns>
        public ThermometryMeasurement AddMeasurement(DateTime date)
        {
            ThermometryMeasurement measure = ThermometryMeasurement.Create(date);

            // Every existing record gets an empty slot for the new Id before the measurement is
            // appended, which keeps each record aligned with the measurement list.
            foreach (ThermometryRecord record in Records)
            {
                record.AddTemperature(measure.Id);
            }

            _measurements.Add(measure);
            return measure;
        }

        public void RemoveMeasurement(Guid measureId)
        {
            // Slots are dropped from every record first, then RemoveAll removes each measurement
            // with that Id.
            foreach (ThermometryRecord record in Records)
            {
                record.RemoveTemperature(measureId);
            }

            _measurements.RemoveAll(measure => measure.Id == measureId);
        }

        /// <summary>
        /// Добавляет в коллекцию новую запись температурометрии на глубину, соответствующую:
        /// глубине последней записи + "шаг", где если записей нет - то 0, если 1 - 1, если больше - glb - g1 (для 3-х - g3 - g2)
        /// </summary>
        /// <returns>Добавленная в конец пустая запись температурометрии.</returns>
        public ThermometryRecord AddRecord()
        {
            // The record is built with this instance as owner and gets one slot per current
            // measurement before it is appended.
            var record = new ThermometryRecord(this, GetNewRecordDepth(), null);

            foreach (ThermometryMeasurement measure in Measurements)
            {
                record.AddTemperature(measure.Id);
            }

            _records.Add(record);
            return record;
        }

        public void RemoveRecord(ThermometryRecord record)
        {
            _records.Remove(record);
        }

        /// <summary>
        /// Проверяет возможность установки заданной глубины для указанной записи.
        /// </summary>
        /// <remarks>Установка глубин возможна только по порядку увеличения.</remarks>
        /// <param name="record">Заданная запись.</param>
        /// <param name="depth">Новое значение глубины.</param>
        internal bool CanSetDepth(ThermometryRecord record, double depth)
        {
            // Negative depths are refused, with a tolerance of 1e-7 so a value just below zero
            // still passes.
            if (!depth.GreaterEqual(0, tolerance: 1e-7))
            {
                return false;
            }

            int index = _records.IndexOf(record);
            if (index < 0)
            {
                throw new SybedorException(Resources.CollectionDoesNotContainTheSpecifiedRecord);
            }

            // The first record is bounded only by the second, strictly; the last only by the one
            // before it; any other must lie strictly between its neighbours. With depths 0, 1 and
            // 2, the middle record can take 1.5 but not 2.
            if (index == 0)
            {
                return _records.Count < 2 || depth < _records[1].Depth;
            }

            int nextRecord = index + 1;
            int previousRecord = index - 1;

            if (_records.Count == nextRecord)
            {
                return depth > _records[previousRecord].Depth;
            }

            return depth.RangeLeftOpenedRightOpened(_records[previousRecord].Depth, _records[nextRecord].Depth, tolerance: 1e-7);
        }

        #region xml

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// The start tag is consumed first, and a self-closing element has no end tag to read,
        /// hence the early return. Items are appended to the existing lists, and each item
        /// constructor must move the reader past its element for the loop to advance; any other
        /// child name throws.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            bool isEmptyElement = reader.IsEmptyElement;
            reader.ReadStartElement();

            if (isEmptyElement)
            {
                return;
            }

            while (reader.NodeType == XmlNodeType.Element)
            {
                switch (reader.Name)
                {
                    case "Measurement":
                        _measurements.Add(new ThermometryMeasurement(reader));
                        break;
                    case "Record":
                        _records.Add(new ThermometryRecord(reader, this));
                        break;
                    default:
                        throw new XmlException("Не найден тег элемента коллекции");
                }
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Measurements whose IsEmpty is true are left out, while every record is written.
            foreach (var measurement in Measurements.Where(measurement => !measurement.IsEmpty))
            {
                writer.WriteStartElement("Measurement");
                measurement.WriteXml(writer);
                writer.WriteEndElement();
            }

            foreach (ThermometryRecord record in Records)
            {
                writer.WriteStartElement("Record");
                record.WriteXml(writer);
                writer.WriteEndElement();
            }
        }

        #endregion

        public double? InterpolateTemperature(Depth depth)
        {
            List<IPoint2D> points = new List<IPoint2D>();

            // Records without a mean temperature add no point, so they have no effect on the
            // interpolation.
            foreach (ThermometryRecord record in this.Records)
            {
                double d = record.Depth;
                double? t = record.Mean();
                if (t.HasValue)
                {
                    Point2D p = new Point2D { X = d, Y = t.Value };
                    points.Add(p);
                }
            }

            // Points are ordered by record order, so they rely on the increasing depth kept by
            // CanSetDepth; outside the range the nearest end value is taken. The result is rounded
            // to 2 places.
            double? res = LinearInterpolation.Calculate(points, depth.To, ifOutsideReturnExtreme: true);

            return res.HasValue
                    ? Math.Round(res.Value, 2)
                    : (double?)null;
        }
    }
}
