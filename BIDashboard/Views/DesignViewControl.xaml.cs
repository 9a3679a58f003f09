/*
 * Host view for designing reports; the menu control finds it through its parent chain and fills
 * its xMainContentControl with an editor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TransitionEffects;
using BIDashboard.CustomClasses;
using BIDashboard.Views;

namespace BIDashboard.Views
{
    public partial class DesignViewControl : UserControl
    {
        public DesignViewControl()
        {
            InitializeComponent();
        }
    }
}
