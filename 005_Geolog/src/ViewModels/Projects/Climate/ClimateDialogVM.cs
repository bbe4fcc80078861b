/*
 * Holds the climate dialog's selected city and its climate, a tree node type for browsing climate
 * entries, and classes that XmlSerializer fills from a climate XML document whose root element is
 * "root". The serialization classes nest through properties tagged with element and attribute
 * names, so the serializer walks the document tree into them. ClimateNode and the dialog model
 * only carry Climat values and do not read that XML themselves in this code.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Serialization;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.Projects.Climate
{
    class ClimateDialogViewModel : ViewModelBase
    {
        /// <summary>
        /// City and Climat are plain auto-properties that raise no notifications, so a caller that
        /// changes them must then call UpdateCityBindings for bound views to refresh.
        /// </summary>
        public string City { get; set; }
        public Climat Climat { get; set; }

        //обновить привязки к выбранному городу и его климату
        public void UpdateCityBindings()
        {
            // Both names are raised together so a view refreshes the city and its climate at the
            // same time.
            RaisePropertyChanged(() => City);
            RaisePropertyChanged(() => Climat);
        }
    }
    
    public class ClimateNode
    {
        public string Name { get; set; }
        public Climat Climat { get; set; }

        /// <summary>
        /// Nodes holds this node's children, so a tree of any depth can be built; IsExpanded and
        /// IsSelected below are plain flags with no change notification.
        /// </summary>
        public ObservableCollection<ClimateNode> Nodes { get; set; }

        public bool IsExpanded { get; set; }
        public bool IsSelected { get; set; }
    }
    [XmlRoot(ElementName = "root")]
    public class ClimateParseInfo
    {
        [XmlElement(ElementName = "n-doc")]
        public Ndoc Ndoc { get; set; }
    }

    /// <summary>
    /// XmlRoot on these nested classes only applies when a class is serialized as the document
    /// root; inside the tree the element name comes from the XmlElement attribute on the parent
    /// property.
    /// </summary>
    [XmlRoot(ElementName = "mcd-item")]
    public class Mcditem
    {
        [XmlAttribute(AttributeName = "prov")]
        public string Prov { get; set; }
        /// <summary>
        /// XmlText takes the element's text content, while Prov comes from the prov attribute of
        /// the same element.
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }
    [XmlRoot(ElementName = "max-cold-day-t")]
    public class Maxcolddayt
    {
        /// <summary>
        /// A List marked XmlElement reads every repeated mcd-item child directly under
        /// max-cold-day-t, with no wrapping list element; Colddayt below takes only a single
        /// mcd-item.
        /// </summary>
        [XmlElement(ElementName = "mcd-item")]
        public List<Mcditem> Mcditem { get; set; }
    }

    [XmlRoot(ElementName = "max-cold-5-day-t")]
    public class MaxCold5DayT
    {
        [XmlElement(ElementName = "mcd-item")]
        public List<Mcditem> Mcditem { get; set; }
    }

    [XmlRoot(ElementName = "cold-day-t")]
    public class Colddayt
    {
        [XmlElement(ElementName = "mcd-item")]
        public Mcditem Mcditem { get; set; }
    }

    [XmlRoot(ElementName = "mid-t")]
    public class Midt
    {
        [XmlAttribute(AttributeName = "duration")]
        public string Duration { get; set; }
        [XmlText]
        public string Text { get; set; }
    }

    [XmlRoot(ElementName = "period")]
    public class Period
    {
        [XmlElement(ElementName = "mid-t")]
        public Midt Midt { get; set; }
        /// <summary>
        /// Tless is read from the t-less attribute of period, while Midt comes from its child
        /// element.
        /// </summary>
        [XmlAttribute(AttributeName = "t-less")]
        public string Tless { get; set; }
    }

    [XmlRoot(ElementName = "cold-temp")]
    public class Coldtemp
    {
        [XmlElement(ElementName = "period")]
        public List<Period> Period { get; set; }
    }

    [XmlRoot(ElementName = "max-hot-day-t")]
    public class Maxhotdayt
    {
        [XmlElement(ElementName = "mcd-item")]
        public List<Mcditem> Mcditem { get; set; }
    }

    /// <summary>
    /// Each month element gives Name from an attribute and T and P from child elements, all kept as
    /// unparsed strings.
    /// </summary>
    [XmlRoot(ElementName = "month")]
    public class Month
    {
        [XmlElement(ElementName = "t")]
        public string T { get; set; }
        [XmlElement(ElementName = "p")]
        public string P { get; set; }
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }

    [XmlRoot(ElementName = "mouth-climat")]
    public class Mouthclimat
    {
        [XmlElement(ElementName = "month")]
        public List<Month> Month { get; set; }
    }

}
