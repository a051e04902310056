/*
 * Home screen that wires its buttons to push pretension or contact pages, each with a new view
 * model as binding context.
 */
using System;
using ValsaVik.Pretension.Calculator.ViewModels;
using Xamarin.Forms;
using XFGloss;

namespace ValsaVik.Pretension.Calculator.Pages
{
	public partial class HomePage : ContentPage
	{
		public HomePage()
		{
			InitializeComponent();

			Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);

			// Check and set open the same page type, and only the view model's flag differs: true
			// here, false below.
			checkButton.Clicked += async (object sender, EventArgs e) => await Navigation.PushAsync(new PretensionPage()
			{
				BindingContext = new PretensionViewModel(true)
			});

			setButton.Clicked += async (object sender, EventArgs e) => await Navigation.PushAsync(new PretensionPage()
			{
				BindingContext = new PretensionViewModel(false)
			});

			contactButton.Clicked += async (object sender, EventArgs e) => await Navigation.PushAsync(new ContactPage()
			{
				BindingContext = new ContactViewModel()
			});

			// No page is pushed here; the button only gives focus to the language picker.
			languageButton.Clicked += (object sender, EventArgs e) => languagePicker.Focus();
		}
	}
}
