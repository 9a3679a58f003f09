/*
 * Root page of the dashboard. It holds the list of saved user reports and swaps between the design
 * and user views inside a fading transition control. The editor reaches this page through
 * Application.Current.RootVisual to add to myReports, so that collection lives as long as the page
 * does. The data-service client is created only once the page has loaded.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using BIDashboard.CustomClasses;
using BIDashboard.BIDataServiceReference;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TransitionEffects;
using BIDashboard.Views;

namespace BIDashboard
{
    public partial class MainPage : UserControl
    {
        CompositionContainer _container;
        public BIDataServiceClient context;

        public MainPage()
        {
            InitializeComponent();
            var catalog = new AggregateCatalog();
            // Add the CurrentAssemblyCatalog, so the export containers of the current assembly are also added.
            catalog.Catalogs.Add(new AssemblyCatalog(typeof(MainPage).Assembly));
            _container = new CompositionContainer(catalog);

            try
            {
                // A composition failure is shown in a message box, and the page still goes on to
                // load.
                _container.ComposeParts(this);
            }
            catch (CompositionException compositionException)
            {
                MessageBox.Show(compositionException.ToString());
            }

            this.Loaded += new RoutedEventHandler(MainPage_Loaded);

        }

        /// <summary>
        /// IDs are assigned by the report editor as the highest existing ID plus one.
        /// </summary>
        public ObservableCollection<UserReports> myReports = new ObservableCollection<UserReports>();

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Set on Loaded, so context is null until the page first loads.
            context = new BIDataServiceClient();
            // Create a transition
            xMainTransition.Transition = new LinearFadeTransition();
        }


        private void xDesignViewButton_Click(object sender, RoutedEventArgs e)
        {
            // Clicking the button for the view already shown keeps the current instance instead of
            // replacing it with a new one.
            if (xMainTransition.Content.GetType() != typeof(DesignViewControl))
            xMainTransition.Content = new DesignViewControl();
        }

        private void xUserViewButton_Click(object sender, RoutedEventArgs e)
        {
            if (xMainTransition.Content.GetType() != typeof(UserViewControl))
            xMainTransition.Content = new UserViewControl();
        }

        private void xDebugButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (UserReports x in myReports)
            {
                int id = x.myID;
            }
        }

    }
}
