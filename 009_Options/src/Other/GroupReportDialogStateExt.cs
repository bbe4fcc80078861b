/*
 * Builds a separate copy of a GroupReportDialogState, so the lists of the copy can be edited
 * without touching the lists of the original.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Options.Other
{
    public static class GroupReportDialogStateExt
    {
        /// <summary>
        /// Items are added in their original order to the empty lists made by the new state's
        /// constructor. A null settings argument throws NullReferenceException on the first list
        /// access.
        /// </summary>
        public static GroupReportDialogState MakeCopy(this GroupReportDialogState settings)
        {
            GroupReportDialogState returnValue = new GroupReportDialogState();
            settings.NodePropsCollection.ForEach(item => returnValue.NodePropsCollection.Add(new Tuple<string, bool>(item.Item1, item.Item2)));
            settings.ChildNodePropsCollection.ForEach(item => returnValue.ChildNodePropsCollection.Add(new Tuple<string, bool>(item.Item1, item.Item2)));
            returnValue.OneWorkbook = settings.OneWorkbook;
            return returnValue;
        }
    }
}
