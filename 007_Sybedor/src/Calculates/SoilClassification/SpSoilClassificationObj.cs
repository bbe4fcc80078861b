/*
 * Represents a soil classification as a chain of nodes linked through SubType, each holding one
 * BaseSoil in Data and, optionally, a list of computed properties. The static Create methods build
 * a two-node chain: a root whose Data is an SpSoilClass naming the top class (rocky, frozen,
 * poured or dispersive), and a child holding the class-specific data. For dispersive soils the
 * child also gets properties computed from the SoilParams. The Is... queries read the chain back
 * through GetType, which walks Nodes from this node downward and returns the first Data of the
 * requested type. ToXmlString hands the whole chain to the XML serializer.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Iges;
using static Sybedor.Probes.SoilProbe;

namespace Sybedor.Calculates.SoilClassification
{
    /// <summary>
    /// Работа с классификатором грунтов СП.
    /// </summary>
    [DataContract(Name = "SpSoilClassificationObj", Namespace = "")]
    public sealed class SpSoilClassificationObj
    {
        /// <summary>
        /// Свойства грунта
        /// </summary>
        [XmlArray("Properties")]
        [XmlArrayItem("SpPeatByDdp", typeof(SpPeatByDdp))]
        [DataMember(Name = "Properties", Order = 2, EmitDefaultValue = false)]
        public List<BaseSoil> Properties
        {
            // Created on first read, so callers can add to it without a null check; setting null
            // makes the next read create a fresh empty list.
            get { return _properties ?? (_properties = new List<BaseSoil>()); }
            set { _properties = value; }
        }

        private List<BaseSoil> _properties;

        /// <summary>
        /// Узлы класификации, от родителей к дочерним
        /// </summary>
        public IEnumerable<SpSoilClassificationObj> Nodes
        {
            // Yields this node first and then each SubType in turn until one is null, so a root
            // built by Create gives two nodes: the class node, then its child. The chain must end
            // in a null SubType for the enumeration to finish.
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
        /// Подтип грунта.
        /// </summary>
        [XmlElement(ElementName = "SubType")]
        [DataMember(Name = "SubType", Order = 0, EmitDefaultValue = false)]
        public SpSoilClassificationObj SubType { get; set; }

        /// <summary>
        /// Данные.
        /// </summary>
        [XmlElement("SpSoilClass", typeof(SpSoilClass))]
        [XmlElement("SpDispersiveSoil", typeof(SpDispersiveSoil))]
        [XmlElement("SpRockySoil", typeof(SpRockySoil))]
        [XmlElement("SpFrozenSoil", typeof(SpFrozenSoil))]
        [XmlElement("SpPouredSoil", typeof(SpPouredSoil))]
        [DataMember(Name = "Data", Order = 1, EmitDefaultValue = false)]
        public BaseSoil Data { get; set; }


        /// <summary>
        /// Название.
        /// </summary>
        public string ClassificationString => SpSoilClassificationHelper.CreateClassificationString(this);

        /// <summary>
        /// Тип исходного грунта
        /// </summary>
        private SpDispersiveSoil.Types SubTypeSoilType
        {
            get
            {
                // Takes the first SpDispersiveSoil anywhere in the chain from this node down, and
                // None when the chain holds none, so the dispersive Is... checks below are false
                // for such nodes.
                var dispersiveSoil = GetType<SpDispersiveSoil>();
                return dispersiveSoil == null ? SpDispersiveSoil.Types.None : dispersiveSoil.Type;
            }
        }

        private SpSoilClass.Types SoilType
        {
            get
            {
                // Same lookup for the SpSoilClass; for a root built by Create this is the root's
                // own Data.
                var spSoilClass = GetType<SpSoilClass>();
                return spSoilClass == null ? SpSoilClass.Types.None : spSoilClass.Type;
            }
        }

        /// <summary>
        /// Насыпной грунт.
        /// </summary>
        public bool IsPouredSoil()
        {
            return SoilType == SpSoilClass.Types.PouredSoil;
        }

        /// <summary>
        /// Мерзлый грунт
        /// </summary>
        public bool IsFrozen()
        {
            return SoilType == SpSoilClass.Types.FrozenSoil;
        }

        /// <summary>
        /// Скальный грунт
        /// </summary>
        public bool IsRocky()
        {
            return SoilType == SpSoilClass.Types.RockySoil;
        }

        /// <summary>
        /// Супесь
        /// </summary>
        public bool IsSandyLoam()
        {
            // Each dispersive check needs both levels to match: the class must be DispersiveSoil
            // and the first SpDispersiveSoil in the chain must carry the given type. On a node
            // whose chain has no SpSoilClass, SoilType is None and the result is false.
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.SandyLoam;
        }

        /// <summary>
        /// Суглинок
        /// </summary>
        public bool IsLoam()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.Loam;
        }

        /// <summary>
        /// Глина
        /// </summary>
        public bool IsClay()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.Clay;
        }

        /// <summary>
        /// Лесовый грунт
        /// </summary>
        public bool IsLoessial()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.Loesslike;
        }

        /// <summary>
        /// Looks only at the properties of the direct SubType, which is where Create stores the
        /// computed properties of a dispersive soil, and returns true on the first SpPeatByDdp
        /// whose Type equals the template. A node without SubType reports false.
        /// </summary>
        private bool IsPropertyDefine(SpPeatByDdp.Properties template)
        {
            if (SubType == null)
                return false;
            foreach (var baseSoil in SubType.Properties)
            {
                if (baseSoil is SpPeatByDdp && ((SpPeatByDdp)baseSoil).Type == template)
                    return true;
            }
            return false;
        }

        public bool IsPeatSlightlyDecomposed()
        {
            // Peat is further split by decomposition: besides the Peat type, the child must hold
            // an SpPeatByDdp with SlightlyDecomposed, which Create's property calculation keeps
            // only when that property did not end up None.
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.Peat && IsPropertyDefine(SpPeatByDdp.Properties.SlightlyDecomposed);
        }

        /// <summary>
        /// Торф (сильно разложившийся)
        /// </summary>
        public bool IsPeatHighlyDecomposed()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.Peat && IsPropertyDefine(SpPeatByDdp.Properties.HighlyDecomposed);
        }

        /// <summary>
        /// Заторфованный грунт
        /// </summary>
        public bool IsPeaty()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.Peaty;
        }

        /// <summary>
        /// Пески пылеватые
        /// </summary>
        public bool IsSandSilty()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.SandSilty;
        }

        /// <summary>
        /// Пески мелкие
        /// </summary>
        public bool IsSandFine()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.SandFine;
        }

        /// <summary>
        /// Пески средней крупности
        /// </summary>
        public bool IsSandMedium()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.SandMediumSize;
        }

        /// <summary>
        /// Пески крупные
        /// </summary>
        public bool IsSandLarge()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.SandLarge;
        }

        /// <summary>
        /// Гравийный грунт
        /// </summary>
        public bool IsGravel()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.Gravel;
        }

        /// <summary>
        /// Галечниковый грунт
        /// </summary>
        public bool IsPebble()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.Pebble;
        }

        /// <summary>
        /// Сапропель
        /// </summary>
        public bool IsSludge()
        {
            return SoilType == SpSoilClass.Types.DispersiveSoil && SubTypeSoilType == SpDispersiveSoil.Types.Sludge;
        }


        /// <summary>
        /// Возвращает найденный объект
        /// </summary>
        public T GetType<T>() where T : BaseSoil
        {
            // FirstOrDefault stops at the nearest node whose Data is a T, checking this node
            // before its SubType chain; when no node matches, the null-conditional yields null
            // instead of throwing.
            return Nodes.FirstOrDefault(soilClassificationObj => soilClassificationObj.Data is T)?.Data as T;
        }

        /// <summary>
        /// Создает объект на основе параметров <see cref="SoilParams"/>
        /// </summary>
        public static SpSoilClassificationObj Create(SoilParams soilParams)
        {
            // Rocky is tested before Frozen, so parameters that are both rocky and frozen classify
            // as rocky. The rocky and frozen branches attach a default-constructed SpRockySoil or
            // SpFrozenSoil child and compute no properties.
            if (soilParams.SoilType == Sybedor.Probes.SoilProbe.SoilType.Rocky)
                return new SpSoilClassificationObj
                {
                    Data = new SpSoilClass { Type = SpSoilClass.Types.RockySoil },
                    SubType = new SpSoilClassificationObj
                    {
                        Data = new SpRockySoil()
                    }
                };
            if (soilParams.Frozen)
                return new SpSoilClassificationObj
                {
                    Data = new SpSoilClass { Type = SpSoilClass.Types.FrozenSoil },
                    SubType = new SpSoilClassificationObj
                    {
                        Data = new SpFrozenSoil()
                    }
                };

            // Every other soil goes through the dispersive classifier; when it returns null the
            // whole result is null, so callers must handle a missing classification.
            var spSoilClassification = SpDispersiveSoil.Create(soilParams);
            if (spSoilClassification == null)
                return null;
            var spSoilClassificationObj = new SpSoilClassificationObj { Data = spSoilClassification };
            // Properties are computed on the child, not the root, because the child's Data is the
            // one that supplies the property list; IsPropertyDefine looks for them there.
            spSoilClassificationObj.CalculateProperties(soilParams);

            return new SpSoilClassificationObj
            {
                Data = new SpSoilClass { Type = SpSoilClass.Types.DispersiveSoil },
                SubType = spSoilClassificationObj
            };
        }

        public static SpSoilClassificationObj Create(Ige ige)
        {
            // Technogenic layers become poured soil without looking at their parameters; all
            // others are classified from the parameters the Ige collects.
            if (ige.IgeSoilType == IgeSoilType.Technogenic)
                return new SpSoilClassificationObj
                {
                    Data = new SpSoilClass { Type = SpSoilClass.Types.PouredSoil },
                    SubType = new SpSoilClassificationObj { Data = new SpPouredSoil() }
                };

            return Create(ige.CollectNormParams());
        }

        private void CalculateProperties(SoilParams soilParams)
        {
            // A null parameter set, or Data that does not implement ISoilType, leaves the property
            // list unchanged.
            if (soilParams == null)
                return;

            if (!(Data is ISoilType iSoilType))
                return;
            Properties.AddRange(CalculateProperties(iSoilType, soilParams));
        }

        private IEnumerable<BaseSoil> CalculateProperties(ISoilType iSoilType, SoilParams soilParams)
        {
            // Every candidate property must implement ISoilProperty, otherwise
            // InvalidDataException is thrown. Each one calculates itself from the parameters and
            // is kept only if IsNone is then false. This is an iterator, so nothing runs until
            // AddRange enumerates it.
            var properties = iSoilType.GetProperties();
            foreach (var property in properties)
            {
                var val = property as ISoilProperty;
                if (!(property is ISoilProperty))
                    throw new InvalidDataException("Обьект не является разновидностью грунта");
                val.Calculate(soilParams);
                if (!property.IsNone)
                    yield return property;
            }
        }

        public static string ToXmlString(SpSoilClassificationObj obj)
        {
            // A null object gives null rather than an XML string.
            if (obj == null)
                return null;
            return SoilClassificationXmlSerializer.SerializeToXml(obj);
        }
    }
}
