/*
 * Numbers every window view with explicit, consecutive values from 0 to 39, grouped by comments
 * into options views, main project views and laboratory or field device views, so each value stays
 * fixed if members are reordered.
 */
namespace Geolog.Views
{

    public enum ViewType
    {
        AppOptionsView = 0,
        UiOptionsView = 1,
        //-------MainProject-------------
        ProjectsView = 2,
        CodificatorView = 3,
        RockySoilsCatalogView = 4,
        //-------GeoPhys---------
        AreometerView = 5,
        BuksaView = 6,
        FeColorimeterView = 7,
        Nh4ColorimeterView = 8,
        No2ColorimeterView = 9,
        No3ColorimeterView = 10,
        CompressView = 11,
        CupView = 12,
        CylinderView = 13,
        DynamometerView = 14,
        PycnometerView = 15,
        RingView = 16,
        CbView = 17,
        TigelView = 18,
        DynZndDeviceView = 19,
        ImpellerDeviceTypeView = 20,
        ImpellerDeviceView = 21,
        StatZndKitView = 22,
        TriaxCompressView = 23,
        ProjectPropertiesView = 24,
        HoleCollectionView = 25,
        IgeCollectionView = 26,
        StatZndView = 27,
        DynZndView = 28,
        StampsView = 29,
        ImpellerView = 30,
        SoilProbesView = 31,
        WaterProbesView = 32,
        WaterHorizonsView = 33,
        DrawdownTypeView = 34,
        CarryingCapacityView = 35,
        ObjectPropertiesView = 36,
        BlankView = 37,
        Site = 38,
        /// <summary>
        /// None is the last value, not zero, so a default or zeroed ViewType reads as
        /// AppOptionsView rather than None.
        /// </summary>
        None = 39,
    }

}
