/*
 * Grid report type exported to MEF under IDashboardReport. A fresh instance becomes the
 * DataContext of the report editor; its strings take defaults lazily, and blank assignments are
 * ignored.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace BIDashboard.CustomClasses
{
    [Export(typeof(IDashboardReport))]
    public class GridReport : IDashboardReport, INotifyPropertyChanged
    {
        #region IDashboardReport Members

        public GridReport()
        {
        }

        private string _dashboardTitle;
        public string DashboardTitle
        { get { if (string.IsNullOrEmpty(_dashboardTitle)) _dashboardTitle = "Grid Dashboard Item"; return _dashboardTitle; }
            // A non-empty title replaces the default and notifies; setting the same title again
            // still raises PropertyChanged.
            set { if (!string.IsNullOrEmpty(value)) { _dashboardTitle = value; OnPropertyChanged("DashboardTitle"); } }
        }

        private string _displayType;
        public string DisplayType
        { get { if (string.IsNullOrEmpty(_displayType)) _displayType = "Grid"; return _displayType; }
            set { if (!string.IsNullOrEmpty(value)) { _displayType = value; OnPropertyChanged("DisplayType"); } }
        }
        
        private string _dataName = null;
        public string DataName
        { get { if (_dataName == null) _dataName = "No data"; return _dataName; }
            // Blank input leaves "No data" in place, so DataName never reads as empty.
            set { if (!string.IsNullOrEmpty(value)) { _dataName = value; OnPropertyChanged("DataName"); } }
        }

        private DateTime _startTime;
        public DateTime StartTime
        { get { return _startTime; }
            set { if (value != _startTime) { _startTime = value; } }
        }

        private DateTime _endTime;
        public DateTime EndTime
        { get { return _endTime; }
            // Start and end are not checked against each other, so an end before the start is
            // accepted.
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
            // An empty name is rejected rather than raised as an all-properties refresh.
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentException("propertyName");

            // Listeners receive this instance as the sender.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion //INotifyPropertyChanged Members
    }
}
