/*
 * Represents a named calibration table of depth/consistence pairs as a synchronised model object.
 * The serialised payload is the nested ConeData, which the base class exposes as Data. Name and
 * DepthConsistenceTable read and write that payload directly, so edits made through CbTare go
 * straight into the data that gets serialised. The table can be filled in two ways.
 * LoadStandardSetOfValues replaces it with a built-in set of 104 points. ConeData.CopyData
 * replaces it with copies of caller-supplied items. Both clear the list first, so the table never
 * mixes old and new rows.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Common.Utils;
using Sybedor.Common;
using CommonModel;

namespace Cb
{
    /// <summary>
    /// Binds the generic base to ConeData, so Data is typed as the nested payload class below. It
    /// also implements INamedObject through the Name property, which forwards to the payload.
    /// </summary>
    public sealed class CbTare : GeoSyncObject<CbTare.ConeData>, INamedObject
    {
        #region Xml-объект
        /// <summary>
        /// Gives the payload the XML type name ConeData, whatever the CLR nesting of the class.
        /// </summary>
        [XmlType("ConeData")]
        public sealed class ConeData : INamedObject
        {
            /// <summary>
            /// Starts every new payload with an empty, non-null list. CopyData and
            /// LoadStandardSetOfValues call Clear on it without a null check, so they rely on this
            /// unless the public setter later assigns null.
            /// </summary>
            public ConeData()
            {
                DepthConsistenceTable = new List<DepthConsistenceItem>();
            }

            [XmlElement(ElementName = "Name")]
            public string Name { get; set; }

            /// <summary>
            /// Replaces the whole table with fresh DepthConsistenceItem instances that copy only
            /// Depth and Consistence. Later changes to the source items therefore do not reach this
            /// table. A null list or a null element throws during the loop. If items is this same
            /// DepthConsistenceTable, the Clear below empties it before the loop, so the table ends
            /// up empty.
            /// </summary>
            public void CopyData(List<DepthConsistenceItem> items)
            {
                // Clearing first makes the call a replacement rather than an append. Calling it
                // twice with the same three items leaves three rows, not six.
                DepthConsistenceTable.Clear();
                foreach (var item in items)
                {
                    DepthConsistenceTable.Add(new DepthConsistenceItem
                    {
                        Depth = item.Depth,
                        Consistence = item.Consistence
                    });
                }
            }

            /// <summary>
            /// Serialises the list as a DepthConsistenceTable element with one DepthConsistenceItem
            /// child per row.
            /// </summary>
            [XmlArray(ElementName = "DepthConsistenceTable"), XmlArrayItem("DepthConsistenceItem")]
            public List<DepthConsistenceItem> DepthConsistenceTable { get; set; }
            

        }
        #endregion Xml-объект
        
        /// <summary>
        /// Returns a fixed Russian label for this object type, independent of the object's data.
        /// </summary>
        public override string TypeName
        {
            get { return "Конус Бойченко"; }
        }

        /// <summary>
        /// Имя концепции эталона
        /// </summary>
        public string Name
        {
            // Reads the name stored in the serialised payload, so it survives a save and load.
            get { return Data.Name; }
            // Writes straight into the payload; no copy is kept on CbTare itself.
            set { Data.Name = value; }
        }

        /// <summary>
        /// Hands out the live payload list, not a copy. Adding, removing or editing items through
        /// this property changes what is serialised, even though the property has no setter.
        /// </summary>
        public List<DepthConsistenceItem> DepthConsistenceTable
        {
            get { return Data.DepthConsistenceTable; }
        }

        /// <summary>
        /// Формирование из стандартного набора значений
        /// </summary>
        public void LoadStandardSetOfValues()
        {
            // Clears before adding so repeated calls reset the table to exactly these 104 rows
            // instead of appending duplicates. Any rows the user entered or copied in are
            // discarded.
            DepthConsistenceTable.Clear();
            // Depths rise in steps of 0.2 from 1.0 to 15.0 (71 rows), then in steps of 1.0 from
            // 16.0 to 48.0 (33 rows). As IPoint2D points, X therefore increases along the list.
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 1.0, Consistence = -0.27 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 1.2, Consistence = -0.25 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 1.4, Consistence = -0.23 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 1.6, Consistence = -0.21 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 1.8, Consistence = -0.19 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 2.0, Consistence = -0.17 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 2.2, Consistence = -0.16 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 2.4, Consistence = -0.13 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 2.6, Consistence = -0.12 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 2.8, Consistence = -0.09 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 3.0, Consistence = -0.08 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 3.2, Consistence = -0.07 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 3.4, Consistence = -0.05 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 3.6, Consistence = -0.03 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 3.8, Consistence = -0.01 });
            // Consistence is negative for every depth below 4.0, zero at 4.0 and positive from 4.2
            // onward.
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 4.0, Consistence = 0 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 4.2, Consistence = 0.01 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 4.4, Consistence = 0.03 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 4.6, Consistence = 0.05 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 4.8, Consistence = 0.07 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 5.0, Consistence = 0.08 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 5.2, Consistence = 0.09 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 5.4, Consistence = 0.11 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 5.6, Consistence = 0.12 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 5.8, Consistence = 0.13 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 6.0, Consistence = 0.15 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 6.2, Consistence = 0.16 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 6.4, Consistence = 0.17 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 6.6, Consistence = 0.20 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 6.8, Consistence = 0.21 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 7.0, Consistence = 0.23 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 7.2, Consistence = 0.24 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 7.4, Consistence = 0.25 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 7.6, Consistence = 0.27 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 7.8, Consistence = 0.28 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 8.0, Consistence = 0.29 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 8.2, Consistence = 0.31 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 8.4, Consistence = 0.32 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 8.6, Consistence = 0.33 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 8.8, Consistence = 0.36 });
            // This row repeats the 0.36 of the previous row. Consistence never decreases along the
            // table but is not strictly increasing.
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 9.0, Consistence = 0.36 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 9.2, Consistence = 0.37 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 9.4, Consistence = 0.39 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 9.6, Consistence = 0.40 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 9.8, Consistence = 0.41 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 10.0, Consistence = 0.43 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 10.2, Consistence = 0.44 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 10.4, Consistence = 0.45 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 10.6, Consistence = 0.46 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 10.8, Consistence = 0.47 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 11.0, Consistence = 0.48 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 11.2, Consistence = 0.49 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 11.4, Consistence = 0.50 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 11.6, Consistence = 0.52 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 11.8, Consistence = 0.53 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 12.0, Consistence = 0.55 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 12.2, Consistence = 0.56 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 12.4, Consistence = 0.57 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 12.6, Consistence = 0.58 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 12.8, Consistence = 0.59 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 13.0, Consistence = 0.61 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 13.2, Consistence = 0.62 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 13.4, Consistence = 0.63 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 13.6, Consistence = 0.64 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 13.8, Consistence = 0.65 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 14.0, Consistence = 0.66 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 14.2, Consistence = 0.67 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 14.4, Consistence = 0.68 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 14.6, Consistence = 0.69 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 14.8, Consistence = 0.70 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 15.0, Consistence = 0.71 });
            // From here the depth step widens from 0.2 to 1.0. Code that walks the table must not
            // assume evenly spaced depths.
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 16.0, Consistence = 0.74 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 17.0, Consistence = 0.78 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 18.0, Consistence = 0.82 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 19.0, Consistence = 0.85 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 20.0, Consistence = 0.90 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 21.0, Consistence = 0.94 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 22.0, Consistence = 0.98 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 23.0, Consistence = 1.02 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 24.0, Consistence = 1.06 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 25.0, Consistence = 1.10 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 26.0, Consistence = 1.13 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 27.0, Consistence = 1.17 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 28.0, Consistence = 1.20 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 29.0, Consistence = 1.24 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 30.0, Consistence = 1.27 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 31.0, Consistence = 1.30 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 32.0, Consistence = 1.33 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 33.0, Consistence = 1.37 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 34.0, Consistence = 1.40 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 35.0, Consistence = 1.44 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 36.0, Consistence = 1.47 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 37.0, Consistence = 1.50 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 38.0, Consistence = 1.54 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 39.0, Consistence = 1.58 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 40.0, Consistence = 1.61 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 41.0, Consistence = 1.64 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 42.0, Consistence = 1.67 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 43.0, Consistence = 1.70 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 44.0, Consistence = 1.73 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 45.0, Consistence = 1.77 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 46.0, Consistence = 1.80 });
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 47.0, Consistence = 1.85 });
            // The last row, at depth 48.0 with consistence 1.89, is both the deepest and the
            // largest value in the table.
            DepthConsistenceTable.Add(new DepthConsistenceItem { Depth = 48.0, Consistence = 1.89 });
        }
    }
}
