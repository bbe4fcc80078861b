/*
 * Code-behind for the water layers table. It hands MainDataGrid to the base class for new-row
 * template handling, and it starts editing the first cell when the placeholder row is activated or
 * Insert is pressed. New items are initialised through LayersCollection, which must be set before
 * rows are added.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.ViewModels.Holes.Layers;
using Geolog.Helpers;

namespace Geolog.AdditionalControls.Layers
{
    /// <summary>
    /// Interaction logic for WaterLayersDataGrid.xaml
    /// </summary>
    internal sealed partial class WaterLayersDataGrid
    {
        public WaterLayerCollectionVM LayersCollection
        {
            get { return (WaterLayerCollectionVM)GetValue(LayersCollectionProperty); }
            set { SetValue(LayersCollectionProperty, value); }
        }

        public static readonly DependencyProperty LayersCollectionProperty =
            DependencyProperty.Register("LayersCollection", typeof(WaterLayerCollectionVM),
            typeof(WaterLayersDataGrid));

        public WaterLayersDataGrid()
        {
            InitializeComponent();
            MainGrid = MainDataGrid;
        }

        protected override void BeginEditOnNewRow(DataGridRow row)
        {
            // The placeholder first gets back the default template captured by the base class, so
            // it shows editable cells before focus moves.
            row.Template = this.DefaultRowControlTemplate;
            row.UpdateLayout();
            FocusAndBeginEditLayer(row);
        }

        private void MainDataGrid_OnInitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            var newItem = e.NewItem as WaterLayerVM;
            LayersCollection.InitNewLayer(newItem);
        }

        private void FocusAndBeginEditLayer(DataGridRow row)
        {
            MainDataGrid.SelectedItem = row.Item;            
            // Focusing column 0 before BeginEdit makes that cell the one that enters edit mode.
            MainDataGrid.GetCell(MainDataGrid.Items.IndexOf(row.Item), 0).Focus();            
            MainDataGrid.BeginEdit();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Insert is ignored during an edit, so no layer is added while another is being
            // edited.
            if(e.Key != Key.Insert || MainDataGrid.IsEditing) return;

            LayersCollection.AddNew();
            // Assumes the new layer is just above the placeholder: with 3 layers, Items.Count
            // becomes 5 after AddNew, and index 3 is the new layer.
            FocusAndBeginEditLayer(MainDataGrid.GetRow(MainDataGrid.Items.Count - 2));
        }
    }
}
