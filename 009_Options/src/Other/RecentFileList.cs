using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Options.Other
{
    /// <summary>
    /// Recently opened project files, newest first, at most MaxCount of them. Names compare exactly,
    /// as the list's view model compares them.
    /// </summary>
    [DataContract(Name = "RecentFileList", Namespace = "")]
    public sealed class RecentFileList : IEnumerable<string>
    {
        public const int MaxCount = 10;

        [DataMember(Name = "Files", EmitDefaultValue = false)]
        private List<string> _files;
        private List<string> Files => _files ?? (_files = new List<string>());

        /// <summary>
        /// Puts the file first; an earlier entry of it goes, and the oldest beyond MaxCount drop off.
        /// </summary>
        public void AddFile(string fileName)
        {
            Files.RemoveAll(item => item == fileName);
            Files.Insert(0, fileName);
            if (Files.Count > MaxCount)
                Files.RemoveRange(MaxCount, Files.Count - MaxCount);
        }

        public bool Remove(string fileName)
        {
            return Files.RemoveAll(item => item == fileName) != 0;
        }

        public void MoveFileToTop(string fileName)
        {
            if (Remove(fileName))
                Files.Insert(0, fileName);
        }

        public IEnumerator<string> GetEnumerator()
        {
            return Files.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
