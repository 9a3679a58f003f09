/*
 * Pairs a saved report with the numeric ID assigned when it is saved.
 */
namespace BIDashboard.CustomClasses
{
    public class UserReports
    {
        public int myID { get; set; }
        public IDashboardReport myReport { get; set; }
    }
}
