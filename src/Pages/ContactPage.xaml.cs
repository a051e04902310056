using System;
using XFGloss;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ValsaVik.Pretension.Calculator.ViewModels;

namespace ValsaVik.Pretension.Calculator.Pages
{
	public partial class ContactPage : ContentPage
	{
		public ContactPage ()
		{
			InitializeComponent ();

			// Hides the Navigation bar
			NavigationPage.SetHasNavigationBar (this, false);

			// Event handler when user  clicked the left menu icon
			headerView.HamburgerIcon.Clicked += async (sender, e) => { 
				// The header menu icon acts as a back button and pops this page off the stack.
				await Navigation.PopAsync();
			};

			// Subscribe to the change on ContactViewModels's BindingContext
			BindingContextChanged += (sender, e) => {

				// Runs on every BindingContext change, so each new ContactViewModel gets its alert
				// actions rewired. If the context is not a ContactViewModel, viewModel is null and
				// the assignments below throw.
				var viewModel = BindingContext as ContactViewModel;

				viewModel.EmailAlertAction = async () => {
					await DisplayAlert ("Email not configured", 
						"Please configure email account for your mail app.", "OK");
				};

				viewModel.PhoneAlertAction = async () => {
					await DisplayAlert ("Phone Call Failed", 
						"This device can't be used for phone call.", "OK");					
				};
			};
		}
	}
}
