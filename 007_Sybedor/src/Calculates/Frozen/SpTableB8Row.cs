namespace Sybedor.Calculates.Frozen;

/// <summary>
/// СП_25.13330.2020 «СНиП 2.02.04-88 Основания и фундаменты на вечномерзлых грунтах» 
/// Будем унаследовать для совместимости интерфейса строки СНиП табл. Б.8
/// </summary>
public struct SpTableB8Row : ISnipSpTableRow
{
    //** SANDS **

    public GroundInfo? SandUnsalted { get; set; }
    /// <summary>
    /// Low, Mid and Strong are the salinity classes, so each soil keeps one value per class and
    /// Unsalted for none.
    /// </summary>
    public GroundInfo? SandLow { get; set; }
    public GroundInfo? SandMid { get; set; }
    public GroundInfo? SandStrong { get; set; }


    // ** SANDY LOAMS **

    public GroundInfo? SandyLoamUnsalted { get; set; }
    public GroundInfo? SandyLoamLow { get; set; }
    public GroundInfo? SandyLoamMid { get; set; }
    public GroundInfo? SandyLoamStrong { get; set; }


    // ** CLAYS & LOAMS **

    public GroundInfo? ClayOrLoamUnsalted { get; set; }
    /// <summary>
    /// Clay and loam share one set of columns, as in the table.
    /// </summary>
    public GroundInfo? ClayOrLoamLow { get; set; }
    public GroundInfo? ClayOrLoamMid { get; set; }
    public GroundInfo? ClayOrLoamStrong { get; set; }


    // ** PEATED GROUNDS **

    public GroundInfo? Peated { get; set; }

    /// <summary>
    /// Грунт выбран корректно.
    /// Выбран ли один элемент из таблицы корректно.
    /// По таблице B8 должно быть КОРРЕКТНО указано:
    /// 1. Тип грунта: песок/супесь/суглинок/торф
    /// 2. Соленость грунта ![unsalted/0.85/0.9]
    /// 3. Один элемент из 14 указанных.
    /// </summary>
    public bool IsValid => Ro != null;

    /// <summary>
    /// Row validity depends only on Ro, whatever the GroundInfo cells hold.
    /// </summary>
    public double? Ro { get; set; }

    public double? W { get; set; }

    public double? GetParam(GroundType groundType, SnipTableRow020488.ParamType param = SnipTableRow020488.ParamType.None)
    {
        // GroundType.None and any type with no case keep this null, so the method returns null.
        GroundInfo? groundInfo = null;
        // Each GroundType value maps to the property of the same name; a new enum member needs its
        // own case here.
        switch (groundType)
        {
            // ** SANDS **
            case GroundType.SandUnsalted:
                groundInfo = SandUnsalted;
                break;
            case GroundType.SandLow:
                groundInfo = SandLow;
                break;
            case GroundType.SandMid:
                groundInfo = SandMid;
                break;
            case GroundType.SandStrong:
                groundInfo = SandStrong;
                break;

            // ** SANDY LOAMS **
            case GroundType.SandyLoamUnsalted:
                groundInfo = SandyLoamUnsalted;
                break;
            case GroundType.SandyLoamLow:
                groundInfo = SandyLoamLow;
                break;
            case GroundType.SandyLoamMid:
                groundInfo = SandyLoamMid;
                break;
            case GroundType.SandyLoamStrong:
                groundInfo = SandyLoamStrong;
                break;

            // ** CLAYS & LOAMS **
            case GroundType.ClayOrLoamUnsalted:
                groundInfo = ClayOrLoamUnsalted;
                break;
            case GroundType.ClayOrLoamLow:
                groundInfo = ClayOrLoamLow;
                break;
            case GroundType.ClayOrLoamMid:
                groundInfo = ClayOrLoamMid;
                break;
            case GroundType.ClayOrLoamStrong:
                groundInfo = ClayOrLoamStrong;
                break;

            // ** PEATED GROUNDS **
            case GroundType.Peated:
                groundInfo = Peated;
                break;
        }

        if (groundInfo == null)
        {
            return null;
        }

        // Only LambdaTh and LambdaF are read from a cell; None and any other parameter return
        // null.
        switch (param)
        {
            case SnipTableRow020488.ParamType.LambdaTh:
                return groundInfo.LambdaTh;
            case SnipTableRow020488.ParamType.LambdaF:
                return groundInfo.LambdaF;
            default:
                return null;
        }
    }

    /// <summary>
    /// Типы груунтов
    /// </summary>
    public enum GroundType
    {
        /// <summary>
        /// Не определен правильно
        /// </summary>
        None,

        // ** SANDS **

        /// <summary>
        /// Песок не засоленный
        /// </summary>
        SandUnsalted,

        /// <summary>
        /// Песок слабо засоленный
        /// </summary>
        SandLow,

        /// <summary>
        /// Песок средне засоленный
        /// </summary>
        SandMid,

        /// <summary>
        /// Песок сильно засоленный
        /// </summary>
        SandStrong,

        // ** SANDY LOAMS **

        /// <summary>
        /// Супесь не засоленный
        /// </summary>
        SandyLoamUnsalted,

        /// <summary>
        /// Супесь слабо засоленный
        /// </summary>
        SandyLoamLow,

        /// <summary>
        /// Супесь средне засоленный
        /// </summary>
        SandyLoamMid,

        /// <summary>
        /// Супесь сильно засоленный
        /// </summary>
        SandyLoamStrong,

        // ** CLAYS & LOAMS **

        /// <summary>
        /// Суглинок или глина не засоленный
        /// </summary>
        ClayOrLoamUnsalted,

        /// <summary>
        /// Суглинок или глина слабо засоленный
        /// </summary>
        ClayOrLoamLow,

        /// <summary>
        /// Суглинок или глина средне засоленный
        /// </summary>
        ClayOrLoamMid,

        /// <summary>
        /// Суглинок или глина сильно засоленный
        /// </summary>
        ClayOrLoamStrong,

        // ** PEATED GROUNDS **

        /// <summary>
        /// Грунт заторфованый
        /// </summary>
        Peated
    }
}
