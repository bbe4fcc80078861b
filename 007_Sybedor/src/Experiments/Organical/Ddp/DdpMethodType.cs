/*
 * Ddp method choices, RSN or GOST 10650-72, each with a display name.
 */
using Common.EnumExtensions;

namespace Sybedor.Experiments.Organical.Ddp
{
    /// <summary>Меотоды прохождения ДДП</summary>
    public enum DdpMethodType
    {
        [EnumDescription("РСН")]
        Rsn = 0,
        [EnumDescription("ГОСТ 10650-72")]
        Gost = 1
    }
}
