using System.Collections.Generic;
using System.Linq;
using GeoDal;
using Geolog.Views;

namespace Geolog.ViewModels
{
    /// <summary>
    /// One open source (a project file or a server database) and the views that were open on it.
    /// </summary>
    public sealed class SourceInfo
    {
        public GeoModelHolder Source { get; set; }

        public List<ViewInfo> OpenViews { get; } = new List<ViewInfo>();
    }

    /// <summary>
    /// A view to open again when its project becomes the current one.
    /// </summary>
    public sealed class ViewInfo
    {
        public ViewType ViewType { get; set; }

        public bool IsSelected { get; set; }
    }

    /// <summary>
    /// The open sources by their key; reading a key that is not there adds an empty entry for it.
    /// </summary>
    public sealed class SourceInfoDictionary : Dictionary<string, SourceInfo>
    {
        public new SourceInfo this[string key]
        {
            get
            {
                if (!TryGetValue(key, out var info))
                    Add(key, info = new SourceInfo());
                return info;
            }
            set { base[key] = value; }
        }

        /// <summary>
        /// The entry under the key, or null.
        /// </summary>
        public SourceInfo Find(string key)
        {
            return key != null && TryGetValue(key, out var info) ? info : null;
        }

        /// <summary>
        /// The key under which the source stands.
        /// </summary>
        public bool Find(GeoModelHolder source, out string key)
        {
            key = this.FirstOrDefault(pair => source != null && ReferenceEquals(pair.Value.Source, source)).Key;
            return key != null;
        }
    }
}
