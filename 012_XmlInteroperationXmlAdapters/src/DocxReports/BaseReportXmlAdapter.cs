/*
 * Holds the project name and description that derived report contracts write before their own
 * members, plus a creation date computed at serialization time rather than stored.
 */
using System;
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.DocxReports
{
    [DataContract(Name = "BaseReport", Namespace = "")]
    internal class BaseReportXmlAdapter
    {
        [DataMember(Name = "ProjectName")]
        private string _projectName;

        [DataMember(Name = "ProjectDescription")]
        private string _projectDescription;

        protected BaseReportXmlAdapter(string projectName, string projectDescription)
        {
            _projectName = projectName;
            _projectDescription = projectDescription;
        }


        /// <summary>
        /// Read fresh from the clock in the current culture's short date format; the empty setter
        /// only satisfies the serializer, so any date in input XML is dropped.
        /// </summary>
        [DataMember(Name = "CreationDate")]
        private string CreationDate
        {
            get { return DateTime.Now.ToShortDateString(); }
            set { }
        }
    }
}
