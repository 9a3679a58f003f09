/*
 * Gauge flavour of the dashboard report, exported to MEF as IDashboardReport so that the menu's
 * ImportMany finds it. Getters fill in defaults on first read; setters drop null or empty strings
 * and notify listeners only after storing a new value.
 */
using System;
using BIDashboard;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace BIDashboard.CustomClasses
{
    [Export(typeof(IDashboardReport))]
    public class GaugeReport : IDashboardReport, INotifyPropertyChanged
    {
        #region IDashboardReport Members

        /// <summary>
        /// MEF creates the exported instance through this parameterless constructor, and the menu
        /// also calls it directly to get a fresh report to edit.
        /// </summary>
        public GaugeReport()
        {
        }

        private string _dashboardTitle;
        public string DashboardTitle
        {
            get { if (string.IsNullOrEmpty(_dashboardTitle)) _dashboardTitle = "Gauge Dashboard Item"; return _dashboardTitle; }
            set { if (!string.IsNullOrEmpty(value)) { _dashboardTitle = value; OnPropertyChanged("DashboardTitle"); } }
        }

        private string _displayType;
        public string DisplayType
        {
            get { if (string.IsNullOrEmpty(_displayType)) _displayType = "Gauge"; return _displayType; }
            // Assigning an empty string keeps "Gauge", so the menu switch still routes this type.
            set { if (!string.IsNullOrEmpty(value)) { _displayType = value; OnPropertyChanged("DisplayType"); } }
        }

        private string _dataName = null;
        public string DataName
        {
            // Only null is tested here, which is enough because the setter never stores an empty
            // string.
            get { if (_dataName == null) _dataName = "No data"; return _dataName; }
            set { if (!string.IsNullOrEmpty(value)) { _dataName = value; OnPropertyChanged("DataName"); } }
        }

        private DateTime _startTime;
        public DateTime StartTime
        {
            get { return _startTime; }
            set { if (value != _startTime) { _startTime = value; } }
        }

        private DateTime _endTime;
        public DateTime EndTime
        {
            get { return _endTime; }
            // Equal values are skipped, and no event fires either way.
            set { if (value != _endTime) { _endTime = value; } }
        }

        public void GoToSomething()
        {
        }

        #endregion
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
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
