/*
 * Delegate types for getting and setting double and nullable double values, plus a parameterless
 * modify callback.
 */
namespace Geolog.ViewModels.BaseCode
{
    public delegate double DoublePropGet();

    public delegate void DoublePropSet(double newValue);

    public delegate double? NullDoublePropGet();

    public delegate void NullDoublePropSet(double? newValue);

    public delegate void PropModify();
}
