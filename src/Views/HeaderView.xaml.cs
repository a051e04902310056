/*
 * Code-behind for a XAML header view; it loads the markup and exposes its hamburger button
 * publicly.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace ValsaVik.Pretension.Calculator.Views {
    public partial class HeaderView : ContentView {
        public HeaderView () {
            InitializeComponent ();
        }

        public Button HamburgerIcon => hamburgerButton;
    }
}
