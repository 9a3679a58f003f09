/*
 * Contract shared by every exported report type; the menu reads DisplayType to pick which concrete
 * class to build.
 */
using System;

namespace BIDashboard.CustomClasses
{
    public interface IDashboardReport
    {
        string DashboardTitle { get; set; }
        string DisplayType { get; set; }
        string DataName { get; set; }
        DateTime StartTime { get; set; }
        DateTime EndTime { get; set; }

        void GoToSomething();
    }
}
