/*
 * Counts, for a list of soil probes, how many have a non-null value in each of nine shift and
 * triaxial-compression fields, with one counter per field. All counting happens once in the
 * constructor, so later changes to the list do not reach the counters.
 */
using Sybedor.Probes;
using System.Collections.Generic;

namespace Reports.Models.IgeReport
{
    public class SchemeCount
    {
        /// <summary>
        /// A single probe can raise several counters, so the nine counts are independent and their
        /// sum can exceed the probe count. An empty list leaves every counter at zero, and a null
        /// list throws as soon as the loop starts.
        /// </summary>
        public SchemeCount(List<SoilProbe> probes)
        {
            foreach (SoilProbe probe in probes)
            {
                if (probe.ShiftKp != null)
                    ValidCountKp++;
                if (probe.ShiftNp != null)
                    ValidCountNp++;
                if (probe.ShiftKv != null)
                    ValidCountKv++;
                if (probe.ShiftKzv != null)
                    ValidCountKzv++;
                if (probe.ShiftNv != null)
                    ValidCountNv++;
                if (probe.ShiftNzv != null)
                    ValidCountNzv++;
                if (probe.TriaxCompressExperimentKd != null)
                    ValidCountKd++;
                if (probe.TriaxCompressExperimentKn != null)
                    ValidCountKn++;
                if (probe.TriaxCompressExperimentNn != null)
                    ValidCountNn++;
            }
        }

        public int ValidCountKp { get; set; }
        public int ValidCountNp { get; set; }
        public int ValidCountKv { get; set; }
        public int ValidCountKzv { get; set; }
        public int ValidCountNv { get; set; }
        public int ValidCountNzv { get; set; }
        public int ValidCountKd { get; set; }
        public int ValidCountKn { get; set; }
        public int ValidCountNn { get; set; }
    }
}
