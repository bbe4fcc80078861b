using System;
using GeoDal;

namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// The callback receives the project the user picks, or null.
    /// </summary>
    internal sealed class SelectProjectMessage
    {
        public Action<GeoModelHolder> Callback { get; set; }
    }
}
