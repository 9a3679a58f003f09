/*
 * Checks the setter and notification rules shared by the three report types. Empty or null values
 * leave the type's default in place and raise nothing. Any other value is stored and raises
 * PropertyChanged with that property's name, in order. OnPropertyChanged itself refuses a null or
 * empty name with ArgumentException.
 */
using System;
using System.ComponentModel;
using BIDashboard.CustomClasses;
using Xunit;

namespace BIDashboard.Tests
{
    public class ReportRuleTests
    {
        /// <summary>
        /// Each row gives a new report with its default title and display type.
        /// </summary>
        public static TheoryData<IDashboardReport, string, string> Reports()
        {
            return new TheoryData<IDashboardReport, string, string>
            {
                { new ChartReport(), "Chart Dashboard Item", "Chart" },
                { new GridReport(), "Grid Dashboard Item", "Grid" },
                { new GaugeReport(), "Gauge Dashboard Item", "Gauge" },
            };
        }

        [Theory, MemberData(nameof(Reports))]
        public void EmptyValuesKeepTheDefaultsAndSetsNotify(IDashboardReport report, string title, string type)
        {
            // Collects notified names in the order they are raised.
            var changed = "";
            ((INotifyPropertyChanged)report).PropertyChanged += (s, e) => changed += e.PropertyName + ";";
            report.DashboardTitle = "";
            report.DisplayType = null;
            report.DataName = "";
            // An empty DataName keeps the default "No data" for every type.
            Assert.Equal(new[] { title, type, "No data" }, new[] { report.DashboardTitle, report.DisplayType, report.DataName });
            Assert.Equal("", changed);

            report.DashboardTitle = "Sales";
            report.DisplayType = "Other";
            report.DataName = "Orders";
            Assert.Equal(new[] { "Sales", "Other", "Orders" }, new[] { report.DashboardTitle, report.DisplayType, report.DataName });
            Assert.Equal("DashboardTitle;DisplayType;DataName;", changed);
        }

        [Fact]
        public void OnPropertyChangedRefusesAnEmptyName()
        {
            Assert.Throws<ArgumentException>(() => new ChartReport().OnPropertyChanged(""));
            Assert.Throws<ArgumentException>(() => new GridReport().OnPropertyChanged(null));
            Assert.Throws<ArgumentException>(() => new GaugeReport().OnPropertyChanged(""));
        }
    }
}
