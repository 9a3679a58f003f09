/*
 * Menu of available report types. MEF composition fills myReportTypes with one instance of each
 * exported IDashboardReport in this assembly, and the list is bound on Loaded. Picking an entry
 * opens an editor for a brand-new report of that type in the enclosing DesignViewControl. The menu
 * instances serve only as display prototypes and are not passed to the editor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using BIDashboard.CustomClasses;

namespace BIDashboard.Views
{
    public partial class MenuUserControl : UserControl
    {
        CompositionContainer _container;

        /// <summary>
        /// Filled during ComposeParts in the constructor, so it is ready by the time Loaded binds
        /// it.
        /// </summary>
        [ImportMany]
        public ObservableCollection<IDashboardReport> myReportTypes;

        public MenuUserControl()
        {
            InitializeComponent();
            var catalog = new AggregateCatalog();
            // Add the CurrentAssemblyCatalog, so the export containers of the current assembly are also added.
            catalog.Catalogs.Add(new AssemblyCatalog(typeof(MenuUserControl).Assembly));
            _container = new CompositionContainer(catalog);

            try
            {
                _container.ComposeParts(this);
            }
            catch (CompositionException compositionException)
            {
                MessageBox.Show(compositionException.ToString());
            }

            this.Loaded += new RoutedEventHandler(MenuUserControl_Loaded);
        }

        void MenuUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            xMenuList.ItemsSource = myReportTypes;
        }

        private void xMenuList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection below raises this again with AddedItems empty.
            if (e.AddedItems.Count == 0) return;
            // The choice is made by DisplayType, not by runtime type, so a new report type needs
            // both an export and a matching case here.
            IDashboardReport reportSelected = (e.AddedItems[0]) as IDashboardReport;
            // Cleared so that the same type, picked again after Save or Cancel, opens an editor.
            xMenuList.SelectedItem = null;
            switch (reportSelected.DisplayType)
            {
                case "Chart":
                    ((this.Parent as Grid).Parent as DesignViewControl).xMainContentControl.Content = new MakeReportItemView(new ChartReport());
                    return;
                case "Grid":
                    ((this.Parent as Grid).Parent as DesignViewControl).xMainContentControl.Content = new MakeReportItemView(new GridReport());
                    return;
                case "Gauge":
                    ((this.Parent as Grid).Parent as DesignViewControl).xMainContentControl.Content = new MakeReportItemView(new GaugeReport());
                    return;
                // Unknown display types open nothing.
                default:
                    return;
            }
        }

    }
}
