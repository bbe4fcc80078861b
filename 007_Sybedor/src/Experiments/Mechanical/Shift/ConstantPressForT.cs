namespace Sybedor.Experiments.Mechanical.Shift
{
    /// <summary>
    /// Members are implicitly numbered from 0, so insert new ones only at the end.
    /// </summary>
    public enum ConstantPressForT
    {
        T0025 = 0,
        T005,
        T0075,
        T01,
        T0125,
        T015,
        T02,
        T03,
        T05,

        // Other names the callers use for the same pressures.
        _100kPa = T01,
        _200kPa = T02,
        Kp0025 = T0025,
        Kpa100 = T01,
        Kpa150 = T015,
        Kpa200 = T02,
        Kpa300 = T03,
        Kpa500 = T05,
        P25100 = T0025,
        P50100 = T005,
        P75100 = T0075,
        P100100 = T01,
        P125100 = T0125,
        P150100 = T015,
        P200100 = T02,
        P300100 = T03,

        // Names the callers use with no pressure of the series behind them: GetConstantPressForT
        // gives them 0, so a shear test has no measure at them.
        Kpa250 = 100,
        Kpa400,
        Kpa800,
        P450100,
        AreaEndLoad,
        CenterEndLoad,
        CenterLoad,
        CornerPointLoad,
        EndLoadOnOnePeak,
        InsideBoardThickness,
    }
}
