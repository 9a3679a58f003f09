/*
 * Chart report type that MEF exports as an IDashboardReport, so the menu's composition picks it up
 * alongside the other report types. Its string properties fall back to fixed defaults when unset,
 * ignore null or empty assignments, and raise PropertyChanged only when a new value is stored; the
 * time range is stored without notification.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls.Charting;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace BIDashboard.CustomClasses
{
    [Export(typeof(IDashboardReport))]
    public class ChartReport : IDashboardReport, INotifyPropertyChanged
    {


        private string _dashboardTitle;
        public string DashboardTitle
        {
            // The default is written into the field on first read, so "Chart Dashboard Item" is
            // what a reader sees until a title is set.
            get { if (string.IsNullOrEmpty(_dashboardTitle)) _dashboardTitle = "Chart Dashboard Item"; return _dashboardTitle; }
            set { if (!string.IsNullOrEmpty(value)) { _dashboardTitle = value; OnPropertyChanged("DashboardTitle"); } }
        }

        private string _displayType;
        public string DisplayType
        {
            // The menu switches on this value, so "Chart" must match its case label there.
            get { if (string.IsNullOrEmpty(_displayType)) _displayType = "Chart"; return _displayType; }
            set { if (!string.IsNullOrEmpty(value)) { _displayType = value; OnPropertyChanged("DisplayType"); } }
        }

        private string _dataName = null;
        public string DataName
        {
            get { if (_dataName == null) _dataName = "No data"; return _dataName; }
            set { if (!string.IsNullOrEmpty(value)) { _dataName = value; OnPropertyChanged("DataName"); } }
        }

        private DateTime _startTime;
        public DateTime StartTime
        {
            get { return _startTime; }
            // No change notification is raised here, so a binding will not see updates made from
            // code after it has read the value.
            set { if (value != _startTime) { _startTime = value; } }
        }

        private DateTime _endTime;
        public DateTime EndTime
        {
            get { return _endTime; }
            set { if (value != _endTime) { _endTime = value; } }
        }

        public void GoToSomething()
        {
        }
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Throws on a null or empty name; with no subscribers it does nothing.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentException("propertyName");

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion //INotifyPropertyChanged Members
    }
}
