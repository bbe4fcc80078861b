using System;

namespace Geolog.Helpers.Exceptions
{
    /// <summary>
    /// A control's template or the application's resources lack a part the control needs.
    /// </summary>
    [Serializable]
    class ResourceKeyNotFoundException : GeologException
    {
        public ResourceKeyNotFoundException(string message) : base(message)
        { }
    }

    /// <summary>
    /// A property that may be set only once was set again.
    /// </summary>
    [Serializable]
    class PropertyReAssignmentException : GeologException
    {
        public PropertyReAssignmentException(string message) : base(message)
        { }
    }

    /// <summary>
    /// A collection got two items under one key.
    /// </summary>
    [Serializable]
    class DuplicateKeyException : GeologException
    {
        public DuplicateKeyException(string message) : base(message)
        { }
    }
}
