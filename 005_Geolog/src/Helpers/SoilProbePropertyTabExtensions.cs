/*
 * Colours tab headers by whether the SoilProbeVM shown has data for the tab's experiment group.
 * Setting the attached ExperimentType on a TabItem subscribes it to DataContextChanged and
 * LostFocus. Each of those events reads the tab's DataContext as a SoilProbeVM, asks
 * SoilProbeExpExists about the group named by the tab's ExpTypes value, and sets the tab's
 * Background to a fixed grey when data exists or to the system light control brush when it does
 * not.
 */
using Geolog.ViewModels.Probes;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Geolog.Helpers;

internal sealed class SoilProbePropertyTabExtensions
{
    public static readonly DependencyProperty ExperimentTypeProperty =
        DependencyProperty.RegisterAttached(
            "ExperimentType",
            typeof(ExpTypes?),
            typeof(SoilProbePropertyTabExtensions),
            new UIPropertyMetadata(null, ExperimentTypeChanged));

    public static ExpTypes? GetExperimentType(DependencyObject obj)
    {
        return (ExpTypes?)obj.GetValue(ExperimentTypeProperty);
    }

    public static void SetExperimentType(DependencyObject obj, ExpTypes? value)
    {
        obj.SetValue(ExperimentTypeProperty, value);
    }

    /// <summary>
    /// Anything that is not a TabItem is ignored. The colour is not set here; it first appears on
    /// the next DataContext change or loss of focus. The handlers are added on every change of the
    /// value, whatever the new value is.
    /// </summary>
    private static void ExperimentTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TabItem tabItem)
        {
            return;
        }

        tabItem.DataContextChanged += OnDataContextChanged;
        tabItem.LostFocus += OnLostFocus;
    }

    private static void OnLostFocus(object sender, RoutedEventArgs e)
    {
        UpdateHeaderColor(sender);
    }

    private static void UpdateHeaderColor(object sender)
    {
        if (sender is not TabItem tab)
        {
            return;
        }
        tab.Background = TabItemBrush(HasTabExperiments(tab));
    }

    private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        UpdateHeaderColor(sender);
    }

    /// <summary>
    /// Builds a new brush on each call: RGB 209,209,209 marks a tab with data, and
    /// SystemColors.ControlLightBrush marks one without.
    /// </summary>
    private static SolidColorBrush TabItemBrush(bool isContentSet)
    {
        return isContentSet ? new SolidColorBrush(Color.FromRgb(209, 209, 209)) : SystemColors.ControlLightBrush;
    }

    /// <summary>
    /// A tab whose DataContext is not a SoilProbeVM, including a null one, counts as having no
    /// data.
    /// </summary>
    private static bool HasTabExperiments(TabItem tabObj)
    {
        if (tabObj.DataContext is not SoilProbeVM probe)
        {
            return false;
        }
        return HasTabExperiments(GetExperimentType(tabObj), probe);
    }

    /// <summary>
    /// Maps each ExpTypes value to its SoilProbeExpExists check in turn; a null type matches no
    /// case, and the final expression returns false for it. For example, ExpTypes.Shift returns
    /// ShiftExists(), which is true as soon as one Shift flag is set.
    /// </summary>
    private static bool HasTabExperiments(ExpTypes? expType, SoilProbeVM probe)
    {
        var soilProbeExpExists = new SoilProbeExpExists(probe);
        if (expType == ExpTypes.Phisical)
        {
            return soilProbeExpExists.PhisicalExists();
        }
        if (expType == ExpTypes.PhisicalFrozen)
        {
            return soilProbeExpExists.PhisicalFrozenExists();
        }
        if (expType == ExpTypes.Organic)
        {
            return soilProbeExpExists.OrganicExists();
        }
        if (expType == ExpTypes.Compression)
        {
            return soilProbeExpExists.CompressionExists();
        }
        if (expType == ExpTypes.Consolidation)
        {
            return soilProbeExpExists.ConsolidationExists();
        }
        if (expType == ExpTypes.Shift)
        {
            return soilProbeExpExists.ShiftExists();
        }
        if (expType == ExpTypes.TriaxCompress)
        {
            return soilProbeExpExists.TriaxCompressExists();
        }
        if (expType == ExpTypes.Shrink)
        {
            return soilProbeExpExists.ShrinkExists();
        }
        if (expType == ExpTypes.Chemistry)
        {
            return soilProbeExpExists.ChemistryExists();
        }
        if (expType == ExpTypes.Gran)
        {
            return soilProbeExpExists.GranExists();
        }
        if (expType == ExpTypes.RockSoil)
        {
            return soilProbeExpExists.RockSoilExists();
        }
        if (expType == ExpTypes.MaxDensityWet)
        {
            return soilProbeExpExists.MaxDensityWetExists();
        }
        if (expType == ExpTypes.FreeSwell)
        {
            return soilProbeExpExists.FreeSwellExists();
        }
        if (expType == ExpTypes.FrostyHeaving)
        {
            return soilProbeExpExists.FrostyHeavingExists();
        }
        if (expType == ExpTypes.CompressionFrozen)
        {
            return soilProbeExpExists.CompressionFrozenExists();
        }
        if (expType == ExpTypes.Freezing)
        {
            return soilProbeExpExists
                .FreezingExists();
        }
        if (expType == ExpTypes.BallStamps)
        {
            return soilProbeExpExists.BallStampsExists();
        }
        return expType == ExpTypes.Thaw && soilProbeExpExists.ThawExists();
    }

    /// <summary>
    /// Experiment groups a tab can be tagged with; each value has exactly one branch in the
    /// dispatch above, so a new value needs a matching branch or its tabs stay uncoloured.
    /// </summary>
    internal enum ExpTypes
    {
        Phisical,

        PhisicalFrozen,

        Organic,

        Compression,

        Consolidation,

        Shift,

        TriaxCompress,

        Shrink,

        Chemistry,

        Gran,

        RockSoil,

        MaxDensityWet,

        FreeSwell,

        FrostyHeaving,

        CompressionFrozen,

        Freezing,

        BallStamps,

        Thaw
    }
}
