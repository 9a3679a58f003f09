/*
 * Editor for one new report. The report object is its DataContext. Save appends the report with a
 * new ID to the root page's myReports, and both Save and Cancel empty the ContentControl that
 * holds the editor, which closes it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Telerik.Windows.Controls;
using BIDashboard.CustomClasses;
using Telerik.Windows.Controls.Docking;
using BIDashboard.Views;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;


namespace BIDashboard.Views
{
    public partial class MakeReportItemView : UserControl
    {
        public MakeReportItemView(IDashboardReport thisType)
        {
            InitializeComponent();
            // The default range is the previous whole day: opened at any time on day D, it runs
            // from midnight starting D-1 to midnight starting D.
            thisType.StartTime = DateTime.Today.AddDays(-1);
            thisType.EndTime = DateTime.Today;
            this.DataContext = thisType;
            this.Loaded += new RoutedEventHandler(MakeReportItemView_Loaded);
        }

        void MakeReportItemView_Loaded(object sender, RoutedEventArgs e)
        {

        }

        public void SaveUserReportType(IDashboardReport thisReport)
        {
            MainPage thisMainPage = Application.Current.RootVisual as MainPage;
            if (thisMainPage.myReports.Count == 0)
            {
                UserReports myReport = new UserReports();
                myReport.myID = 1;
                myReport.myReport = thisReport;
                thisMainPage.myReports.Add(myReport);
            }
            else
            {
                // The new ID is one above the largest so far, so IDs 1, 2 and 5 give 6, and gaps
                // are never reused.
                int myID = (from x in thisMainPage.myReports select x.myID).Max() + 1;
                UserReports myReport = new UserReports();
                myReport.myID = myID;
                myReport.myReport = thisReport;
                thisMainPage.myReports.Add(myReport);
            }
            (this.Parent as ContentControl).Content = null;
            RadWindow.Alert("Report Saved Successfully!");
        }

        private void xSaveButton_Click(object sender, RoutedEventArgs e)
        {
            SaveUserReportType(this.DataContext as IDashboardReport);
        }

        private void xCancelButton_Click(object sender, RoutedEventArgs e)
        {
            (this.Parent as ContentControl).Content = null;
        }



    }
}
