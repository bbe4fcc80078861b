/*
 * Contract for a calculated soil property: it names the table it works with, runs Calculate over a
 * SoilParams input and says whether a given enum item is hidden.
 */
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Experiments.Organical.Ddp;
using System;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Experiments.Mechanical.Compression;

namespace Sybedor.Calculates.SoilClassification
{
    public interface ISoilProperty
    {
        /// <summary>Имя таблицы, с которой работает расчётное свойство</summary>
        string TableName { get; }

        void Calculate(SoilParams soilParams);

        bool IsHiddenProperty(Enum itemEnum);
    }
}
