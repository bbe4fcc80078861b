/*
 * Keeps one boolean setting and two ordered lists of name/flag pairs, all saved as a data
 * contract, and finds a pair by its name in either list.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Options.Other
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed.")]
    [DataContract(Name = "GroupReportDialogState", Namespace = "")]
    public sealed class GroupReportDialogState
    {
        /// <summary>
        /// Both lists start out empty, so the lookups and MakeCopy can loop over a newly built
        /// state without checking for null.
        /// </summary>
        public GroupReportDialogState()
        {
            NodePropsCollection = new List<Tuple<string, bool>>();
            ChildNodePropsCollection = new List<Tuple<string, bool>>();
        }

        [DataMember(Name = "OneWorkbook", EmitDefaultValue = false)]
        public bool OneWorkbook { get; set; }

        [DataMember(Name = "NodePropsCollection", EmitDefaultValue = false)]
        public List<Tuple<string, bool>> NodePropsCollection { get; set; }

        [DataMember(Name = "ChildNodePropsCollection", EmitDefaultValue = false)]
        public List<Tuple<string, bool>> ChildNodePropsCollection { get; set; }

        /// <summary>
        /// Names are compared with string equality, so case matters. The first matching pair is
        /// returned, or null when none matches; for example, the pairs ("A",true) and ("A",false)
        /// give ("A",true) for "A".
        /// </summary>
        public Tuple<string, bool> GetNodePropsByName(string name) => NodePropsCollection.FirstOrDefault(s => s.Item1 == name);

        public Tuple<string, bool> GetChildNodePropsByName(string name) => ChildNodePropsCollection.FirstOrDefault(s => s.Item1 == name);
    }
}
