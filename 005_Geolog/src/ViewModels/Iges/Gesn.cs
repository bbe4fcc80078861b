/*
 * Loads a ground-category table from an embedded XML resource and turns it into a two-level tree
 * for binding. GesnTree deserializes the resource once, in its constructor, into GesnCategory.
 * That object holds blocks, and each block holds records with a name, a density, a category
 * attribute and a groups element of strings. CreateCollection adds one parent node per block to
 * the tree's node list, with one child node per record. Find then filters that same list, so it
 * returns nothing until CreateCollection has run.
 */
using Geolog.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Geolog.ViewModels.Iges
{
    internal class GesnTree
    {
        /// <summary>
        /// Top-level block nodes shared by CreateCollection and Find; only CreateCollection fills
        /// it.
        /// </summary>
        private ObservableCollection<GesnNode> nodes;
        private XmlSerializer formatter;
        private GesnCategory gesnCategory;

        public GesnTree()
        {
            nodes = new ObservableCollection<GesnNode>();
            formatter = new XmlSerializer(typeof(GesnCategory));
            // Deserialization runs in the constructor, so a resource that does not match the
            // GesnCategory mapping makes construction throw.
            using (System.IO.TextReader sr = new System.IO.StringReader(Resources.groundCategory))
            {
                gesnCategory = (GesnCategory)formatter.Deserialize(sr);
            }
        }

        public ObservableCollection<GesnNode> CreateCollection()
        {
            // Scratch list reused for every block; each block receives its own copy made by the
            // ObservableCollection constructor, so the Clear below does not empty children already
            // attached.
            ObservableCollection<GesnNode> _subNode = new ObservableCollection<GesnNode>();
            foreach (Block block in gesnCategory.Block)
            {
                foreach (Record record in block.Record)
                {
                    // Child label is the record name followed by its density in parentheses, e.g.
                    // Name "Clay" and Density "1.8" give "Clay (1.8)".
                    _subNode.Add(new GesnNode() { Name = string.Format("{0} ({1})", record.Name, record.Density), Category = record.Category });
                }
                nodes.Add(new GesnNode() { Name = block.Name, Nodes = new ObservableCollection<GesnNode>(_subNode) });
                _subNode.Clear();
            }
            // Returns the field itself, and every call appends the blocks to it again.
            return nodes;
        }

        public ObservableCollection<GesnNode> Find(string FilterWord = "")
        {
            // Case-insensitive substring match on block names only; child records are not
            // searched, and a matching block keeps all its children. The result is a new
            // collection holding the same node objects.
            return new ObservableCollection<GesnNode>(nodes.Where(x => x.Name.ToLower().IndexOf(FilterWord.ToLower()) > -1));
        }
    }

    /// <summary>
    /// Bindable tree node: record rows carry Category, block rows carry child Nodes; IsExpanded and
    /// IsSelected are plain auto-properties and raise no change notification.
    /// </summary>
    public class GesnNode
    {
        public string Name { get; set; }
        public string Category { get; set; }
        public ObservableCollection<GesnNode> Nodes { get; set; }
        public bool IsExpanded { get; set; }
        public bool IsSelected { get; set; }
    }

    /// <summary>
    /// Root element GroundCategory with repeated block elements and a Document attribute.
    /// </summary>
    [XmlRoot(ElementName = "GroundCategory")]
    public class GesnCategory
    {
        [XmlElement(ElementName = "block")]
        public List<Block> Block { get; set; }
        [XmlAttribute(AttributeName = "Document")]
        public string Document { get; set; }
    }

    /// <summary>
    /// Each child element of a record's groups element is kept as raw text, with no parsing.
    /// </summary>
    [XmlRoot(ElementName = "groups")]
    public class Groups
    {
        [XmlElement(ElementName = "shovel")]
        public string Shovel { get; set; }
        [XmlElement(ElementName = "manually")]
        public string Manually { get; set; }
        [XmlElement(ElementName = "chain")]
        public string Chain { get; set; }
        [XmlElement(ElementName = "rotary")]
        public string Rotary { get; set; }
        [XmlElement(ElementName = "scraper")]
        public string Scraper { get; set; }
        [XmlElement(ElementName = "bulldozers")]
        public string Bulldozers { get; set; }
        [XmlElement(ElementName = "grader")]
        public string Grader { get; set; }
        [XmlElement(ElementName = "loosening")]
        public string Loosening { get; set; }
        [XmlElement(ElementName = "cutting_slits")]
        public string Cutting_slits { get; set; }
        [XmlElement(ElementName = "elevator")]
        public string Elevator { get; set; }
        [XmlElement(ElementName = "drill")]
        public string Drill { get; set; }
    }

    /// <summary>
    /// Name and density are element text, while category is read from an attribute.
    /// </summary>
    [XmlRoot(ElementName = "record")]
    public class Record
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "density")]
        public string Density { get; set; }
        [XmlElement(ElementName = "groups")]
        public Groups Groups { get; set; }
        [XmlAttribute(AttributeName = "category")]
        public string Category { get; set; }
    }

    [XmlRoot(ElementName = "block")]
    public class Block
    {
        [XmlElement(ElementName = "record")]
        public List<Record> Record { get; set; }
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }
}
