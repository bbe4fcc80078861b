using CommonModel;

namespace Geolog.ViewModels.ConflictResolver
{
    /// <summary>
    /// How a conflicting object is named in the conflict lists: its type and, for a named object,
    /// its name.
    /// </summary>
    internal static class SyncObjectDescriptionExtension
    {
        public static string GetDescription(this SyncObject syncObject)
        {
            if (syncObject == null)
                return string.Empty;
            var named = syncObject as INamedObject;
            return named == null || string.IsNullOrEmpty(named.Name)
                ? syncObject.TypeName
                : syncObject.TypeName + " " + named.Name;
        }
    }
}
