/*
 * Fills the shared unit converter with the unit pairs the app uses, then opens a navigation stack
 * on the home page.
 */
using ValsaVik.Pretension.Calculator.Pages;
using ValsaVik.Pretension.Calculator.Services;
using ValsaVik.Pretension.Calculator.ViewModels;
using Xamarin.Forms;

namespace ValsaVik.Pretension.Calculator
{
	public partial class App : Application
	{
		public App()
		{
			InitializeComponent();

			// The pretension page converts every width to cm, every span to m and forces to and from N.
			var converter = UniversalUnitConverter.Instance;
			// Each pair converts one way only, by multiplying by its factor: 20 mm becomes 2 cm,
			// but cm to mm is not registered. Identity pairs let a value already in the target
			// unit pass through.
			converter.Register("mm", "cm", 0.1f);
			converter.Register("cm", "cm", 1f);
			converter.Register("in", "cm", 2.54f);
			converter.Register("mm", "m", 0.001f);
			converter.Register("m", "m", 1f);
			converter.Register("in", "m", 0.0254f);
			converter.Register("N", "N", 1f);
			converter.Register("N", "kgf", 1f / 9.80665f);
			converter.Register("kgf", "N", 9.80665f);
			converter.Register("N", "lbf", 1f / 4.448222f);
			converter.Register("lbf", "N", 4.448222f);

			MainPage = new NavigationPage(new HomePage()
			{
				BindingContext = new HomeViewModel()
			});
		}
	}
}
