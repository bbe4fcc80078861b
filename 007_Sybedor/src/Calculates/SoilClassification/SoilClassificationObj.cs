/*
 * Builds and queries a soil classification stored as a singly linked chain of nodes. Each node
 * holds one classification level in Data, the soil properties computed for that level, and an
 * optional, more specific SubType. Create chooses the rocky or dispersive branch from the soil
 * parameters and puts a top class node in front of that branch. It then runs Calculate on the
 * branch nodes, which fills their properties and may append deeper subtypes. The query methods
 * walk the chain through Nodes to find identifiers, typed data or properties. Copies are made by a
 * round trip through the XML serializer.
 */
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Calculates.SoilClassification.Properties.RockySoils;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Common;
using Sybedor.Options;
using static Sybedor.Probes.SoilProbe;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification
{
    [DataContract(Name = "SoilClassificationObj", Namespace = "")]
    public sealed class SoilClassificationObj
    {
        /// <summary>
        /// The next, more specific level of the chain; null ends it, and EmitDefaultValue false
        /// leaves it out of the contract output when null.
        /// </summary>
        [XmlElement(ElementName = "SubType")]
        [DataMember(Name = "SubType", Order = 0, EmitDefaultValue = false)]
        public SoilClassificationObj SubType { get; set; }

        /// <summary>
        /// Lazily yields this node first, then each SubType in turn, so a class node with a
        /// dispersive subtype that has its own subtype gives three nodes in that order. The chain
        /// must end in a null SubType for the enumeration to finish.
        /// </summary>
        public IEnumerable<SoilClassificationObj> Nodes
        {
            get
            {
                var currentItem = this;

                while (currentItem != null)
                {
                    yield return currentItem;

                    currentItem = currentItem.SubType;
                }
            }
        }

        /// <summary>
        /// Recomputed by the helper from the whole object on every read, not stored.
        /// </summary>
        public string ClassificationString => SoilClassificationHelper.CreateClassificationString(this);

        /// <summary>
        /// Each XmlElement maps a concrete BaseSoil type to its element name so XmlSerializer can
        /// write and read the polymorphic value; a new type stored in Data needs its own entry
        /// here.
        /// </summary>
        [XmlElement("SoilClass", typeof(SoilClass))]
        [XmlElement("Dispersive", typeof(DispersiveSoil))]
        [XmlElement("Rocky", typeof(RockySoil))]
        [XmlElement("LargeSoilAggregate", typeof(LargeSoilAggregate))]
        [XmlElement("LargeSoilInclusions", typeof(LargeSoilInclusions))]
        [DataMember(Name = "Data", Order = 1, EmitDefaultValue = false)]
        public BaseSoil Data { get; set; }

        //Rocky soils
        [XmlArray("Properties")]
        [XmlArrayItem("RockySoilByRcw", typeof(RockySoilByRcw))]
        [XmlArrayItem("RockySoilByPd", typeof(RockySoilByPd))]
        [XmlArrayItem("RockySoilByN", typeof(RockySoilByN))]
        [XmlArrayItem("RockySoilByKwr", typeof(RockySoilByKwr))]
        [XmlArrayItem("RockySoilByKsof", typeof(RockySoilByKsof))]
        [XmlArrayItem("RockySoilByQsr", typeof(RockySoilByQsr))]

        //Dispersive soils
        [XmlArrayItem("SoilByKf", typeof(SoilByKf))]
        [XmlArrayItem("PeatByDdp", typeof(PeatByDdp))]
        [XmlArrayItem("SoilByEfn", typeof(SoilByEfn))]
        [XmlArrayItem("SandByGrade", typeof(SandByGrade))]
        [XmlArrayItem("SandByE", typeof(SandByE))]
        [XmlArrayItem("SandById", typeof(SandById))]
        [XmlArrayItem("SoilByDgyp", typeof(SoilByDgyp))]
        [XmlArrayItem("SoilByDsal", typeof(SoilByDsal))]
        [XmlArrayItem("SoilBySr", typeof(SoilBySr))]
        [XmlArrayItem("SoilByCu", typeof(SoilByCu))]
        [XmlArrayItem("SoilByIr", typeof(SoilByIr))]

        //Глинистые грунты
        [XmlArrayItem("SoilByIp", typeof(SoilByIp))]
        [XmlArrayItem("SandyLoamByT17", typeof(SandyLoamByT17))]
        [XmlArrayItem("LoamByT17", typeof(LoamByT17))]
        [XmlArrayItem("ClayByT17", typeof(ClayByT17))]
        [XmlArrayItem("SandyLoamByIl", typeof(SandyLoamByIl))]
        [XmlArrayItem("SoilByIl", typeof(SoilByIl))]
        [XmlArrayItem("LoamySoilByEsw", typeof(LoamySoilByEsw))]
        [XmlArrayItem("LoamySoilBySt", typeof(LoamySoilBySt))]
        [XmlArrayItem("LoamySoilByL", typeof(LoamySoilByL))]
        [XmlArrayItem("LoamySoilByOcr", typeof(LoamySoilByOcr))]
        [XmlArrayItem("DispersiveByFl", typeof(DispersiveByFl))]
        [XmlArrayItem("LoamySoilByTriaxCu", typeof(LoamySoilByTriaxCu))]
        [XmlArrayItem("DispersiveByEmk", typeof(DispersiveByEmk))]
        [XmlArrayItem("LoamySoilByEsl", typeof(LoamySoilByEsl))]

        //Soils with Large Inclusions
        [XmlArrayItem("LargeSoilByShell", typeof(LargeSoilByShell))]
        [XmlArrayItem("LargeSoilByKwrt", typeof(LargeSoilByKwrt))]
        [XmlArrayItem("LargeSoilByKfr", typeof(LargeSoilByKfr))]
        [XmlArrayItem("LargeSoilByRcw", typeof(LargeSoilByRcw))]

        //Frozen Soils
        [XmlArrayItem("FrozenSoilByT", typeof(FrozenSoilByT))]
        [XmlArrayItem("FrozenRockySoilByIi", typeof(FrozenRockySoilByIi))]
        [XmlArrayItem("FrozenDispersiveSoilByIi", typeof(FrozenDispersiveSoilByIi))]
        [XmlArrayItem("FrozenSandByItot", typeof(FrozenSandByItot))]
        [XmlArrayItem("FrozenNotSaltedRockySoilByT", typeof(FrozenNotSaltedRockySoilByT))]
        [XmlArrayItem("FrozenNotSaltedSoilByT", typeof(FrozenNotSaltedSoilByT))]
        [XmlArrayItem("FrozenNotSaltedLoamySoilByT", typeof(FrozenNotSaltedLoamySoilByT))]
        [XmlArrayItem("FrozenContinentalSaltedSoilByDsal", typeof(FrozenContinentalSaltedSoilByDsal))]
        [XmlArrayItem("FrozenMarineSaltedSoilByDsal", typeof(FrozenMarineSaltedSoilByDsal))]
        [XmlArrayItem("FrozenSoilByCryogenicTexture", typeof(FrozenSoilByCryogenicTexture))]

        //Д/ш грунты

        [XmlArrayItem("LargeSoilMixDiffT7", typeof(LargeSoilMixDiffT7))]

        [DataMember(Name = "Properties", Order = 2, EmitDefaultValue = false)]
        public List<BaseSoil> Properties
        {
            // Creates the list on first read, so callers never get null and can AddRange directly;
            // a null assigned through the setter is replaced by a new empty list on the next read.
            get { return _properties ?? (_properties = new List<BaseSoil>()); }
            set { _properties = value; }
        }
        private List<BaseSoil> _properties;

        /// <summary>
        /// Does nothing unless Data implements ISoilType and parameters are given. Properties are
        /// appended before the subtype is computed. A non-null subtype replaces SubType with a
        /// fresh node that has no properties yet. Each call appends, so a second call on the same
        /// node adds the properties again.
        /// </summary>
        private void Calculate(SoilParams soilParams)
        {
            var iSoilType = Data as ISoilType;

            if (iSoilType == null || soilParams == null) return;

            Properties.AddRange(CalculateProperties(iSoilType, soilParams));

            var soilSubType = iSoilType.CalculateSubtype(soilParams);

            if (soilSubType != null)
                SubType = new SoilClassificationObj { Data = soilSubType };
        }

        /// <summary>
        /// Runs lazily, only when AddRange enumerates it. An aggregate that may not show properties
        /// yields nothing. The frozen flag chooses between the frozen and normal property sets.
        /// </summary>
        private static IEnumerable<BaseSoil> CalculateProperties(ISoilType iSoilType, SoilParams soilParams)
        {
            if (iSoilType is LargeSoilAggregate &&
                !(iSoilType as LargeSoilAggregate).CanShowProperties)
                yield break;

            var properties = soilParams.Frozen ? iSoilType.GetFrozenProperties() : iSoilType.GetProperties();

            foreach (var soilProperty in properties)
            {
                var property = soilProperty as ISoilProperty;

                // Every item must implement ISoilProperty; the first that does not stops
                // enumeration with an exception, and properties already yielded have been added to
                // the list by then.
                if (!(soilProperty is ISoilProperty))
                    throw new InvalidDataException("Обьект не является разновидностью грунта");

                property.Calculate(soilParams);

                // IsNone is read only after Calculate, so each property is first computed and then
                // kept only when it has a value.
                if (!soilProperty.IsNone)
                    yield return soilProperty;
            }
        }


        /// <summary>
        /// Collects the Id of each node whose Data is an ISoilIdentifier, in chain order and
        /// skipping other nodes; the list is empty when no node qualifies.
        /// </summary>
        public List<Enum> GetTypes()
        {
            var ret = new List<Enum>();

            foreach (var soilClassificationObj in Nodes)
            {
                if (soilClassificationObj.Data is ISoilIdentifier)
                    ret.Add((soilClassificationObj.Data as ISoilIdentifier).Id);
            }

            return ret;
        }

        /// <summary>
        /// Проверка является ли узел или один из дочерних, классификационных объектом определенного типа
        /// </summary>
        public bool IsType(Enum type)
        {
            // Stops at the first matching node; nodes without an identifier never match.
            return Nodes.Any(soilClassificationObj => soilClassificationObj.Data is ISoilIdentifier && (soilClassificationObj.Data as ISoilIdentifier).IsType(type));
        }

        /// <summary>
        /// Получает дополнительный объект, классификационный объект
        /// </summary>
        public T GetType<T>() where T : BaseSoil
        {
            // Takes the first node in chain order, so the topmost level holding a T wins; null
            // when none does.
            var result = Nodes.FirstOrDefault(soilClassificationObj => soilClassificationObj.Data is T);

            if (result == null) return null;

            return result.Data as T;
        }

        /// <summary>
        /// Получает тип структурных разновидностей
        /// </summary>
        public DispersiveSoil.Types GetDispersiveType()
        {
            var dispersiveSoilType = GetType<DispersiveSoil>();

            // None when no level of the chain is a DispersiveSoil.
            return dispersiveSoilType != null ? dispersiveSoilType.Type : DispersiveSoil.Types.None;
        }

        /// <summary>
        /// Получает дополнительный объект, свойство грунта
        /// </summary>
        public T GetProperty<T>() where T : BaseSoil
        {
            // Flattens the properties of all nodes in chain order, so a match on a shallower node
            // takes precedence over deeper ones; null when none is a T.
            return Nodes.SelectMany(node => node.Properties).FirstOrDefault(item => item is T) as T;
        }

        /// <summary>
        /// Сортирует классификаторы
        /// </summary>
        public void SortAndFilterProperties()
        {
            // Delegates to the sorter held by the shared AppOptions instance, so the outcome
            // depends on application-wide settings.
            AppOptions.Instance.SoilClassificationSorter.SortAndFilterProperties(this);
        }


        /// <summary>
        /// Создает классификационный объект по набору характеристик
        /// </summary>
        public static SoilClassificationObj Create(SoilParams soilParams)
        {
            // No parameters gives no classification.
            if (soilParams == null)
                return null;

            //Для скальных грунтов
            if (soilParams.SoilType == SoilType.Rocky)
            {
                // A null here means the rocky type could not be determined, and no classification
                // is returned.
                var soilType = RockySoil.Create(soilParams);

                if (soilType == null)
                    return null;

                var subType = new SoilClassificationObj { Data = soilType };

                // Calculate runs on this single node.
                subType.Calculate(soilParams);

                // The top node records only the class, frozen or not; the computed branch hangs
                // below it as SubType.
                return new SoilClassificationObj
                {
                    Data = new SoilClass { Type = soilParams.Frozen ? SoilClass.Types.FrozenRockySoil : SoilClass.Types.RockySoil },
                    SubType = subType
                };
            }

            //Для структурных грунтов
            var dispersiveSoilType = DispersiveSoil.Create(soilParams);

            if (dispersiveSoilType == null)
                return null;

            var soilClassificationSubType = new SoilClassificationObj { Data = dispersiveSoilType };

            // SubType is read after each Calculate, so a subtype added by one pass is calculated
            // by the next. The loop ends when a node produces no subtype or its Data is not an
            // ISoilType.
            for (var currentItem = soilClassificationSubType; currentItem != null; currentItem = currentItem.SubType)
                currentItem.Calculate(soilParams);

            // The top node is built the same way as in the rocky branch, with the dispersive class
            // types.
            return new SoilClassificationObj
            {
                Data = new SoilClass { Type = soilParams.Frozen ? SoilClass.Types.FrozenDispersiveSoil : SoilClass.Types.DispersiveSoil },
                SubType = soilClassificationSubType
            };
        }

        /// <summary>
        /// Gives only the dispersive type without building the chain: None for other soil types or
        /// when no dispersive type is found. Unlike Create, it reads soilParams without a null
        /// check.
        /// </summary>
        public static DispersiveSoil.Types CalcDispersiveSoilType(SoilParams soilParams)
        {
            if (soilParams.SoilType != SoilType.Dispersive) return DispersiveSoil.Types.None;

            var soilType = DispersiveSoil.Create(soilParams);

            return soilType != null ? soilType.Type : DispersiveSoil.Types.None;
        }

        public static SoilClassificationObj MakeCopy(SoilClassificationObj obj)
        {
            // Deep copy by XML round trip: computed members such as ClassificationString and Nodes
            // are rebuilt from the copied data. Null input, or null XML, gives null.
            var serializeToXml = obj != null ? SoilClassificationXmlSerializer.SerializeToXml(obj) : null;
            return serializeToXml != null ? SoilClassificationXmlSerializer.DeSerializeFromXml(serializeToXml) : null;
        }

        public static string ToXmlString(SoilClassificationObj obj)
        {
            // Null input gives null instead of an XML string.
            return obj == null ? null : SoilClassificationXmlSerializer.SerializeToXml(obj);
        }
    }
}
