/*
 * Sealed, serializable DalException subtype whose only constructor passes a message to its base.
 */
using System;

namespace Dal.Exceptions
{
  [Serializable]
public sealed class DifferentDbVersionException : DalException
  {
    public DifferentDbVersionException(string message)
      : base(message)
    {
    }
  }
}
