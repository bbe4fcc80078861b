/*
 * Returns the IgeVM that matches a given Guid.
 */
using System;
using Geolog.ViewModels.Iges;

namespace Geolog.ViewModels.BaseCode
{
    public interface IIgeInfo
    {
        IgeVM GetIge(Guid igeGuid);
    }
}
