/*
 * Shows a page with its navigation bar hidden; tapping the header's hamburger icon pops this page
 * from the navigation stack.
 */
using System;
using Xamarin.Forms;

namespace ValsaVik.Pretension.Calculator.Pages
{
	public partial class PretensionPage : ContentPage
	{
		public PretensionPage()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			headerView.HamburgerIcon.Clicked += async (sender, e) =>
			{
				await this.Navigation.PopAsync();
			};
		}
	}
}
