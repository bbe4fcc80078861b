namespace Sybedor.Experiments.Swelling.Base
{
    public enum SwellWetType
    {
        /// <summary>
        /// Numeric values are explicit, so they stay fixed when members are reordered.
        /// </summary>
        ByRing = 0, // относительная деформация набухания а на приборе двухкольцевом одометре компрессионного прибора
        ByBuksa = 1, // бусы с пригрузом, отношение высоты набухшего образца к его первоначальной высоте
        ByRingWithDrying = 2, // ГОСТ 24143-88 Грунты. Метод лабораторного определения. Относительная деформация набухания с пригрузом предварительно высушенного образца
    }
}
