using System;
using System.Globalization;
using System.Threading;
using ValsaVik.Pretension.Calculator.Platform;
using ValsaVik.Pretension.Calculator.Services;
using ValsaVik.Pretension.Calculator.ViewModels;
using Xamarin.Forms;

namespace ValsaVik.Pretension.Calculator.Launcher
{
    /// <summary>
    /// Does what a phone's platform project does: puts the platform in place and starts the app.
    /// </summary>
    public static class Program
    {
        public static void SetUp()
        {
            StandInPlatform.Init();
            DependencyService.Register<ILocalize, Localize>();
        }

        public static void Main()
        {
            SetUp();
            var app = new App();
            StandInPlatform.LoadApplication(app);

            // App always puts a HomePage bound to a HomeViewModel inside a NavigationPage, so
            // these casts hold at start.
            var home = (HomeViewModel)((NavigationPage)app.MainPage).CurrentPage.BindingContext;
            Console.WriteLine(home.AppName);
            Console.WriteLine($"[{home.CheckButton}] [{home.SetButton}] [{home.ContactButton}]");
            Console.WriteLine($"Language: {home.SelectedLanguage}");
        }
    }

    public class Localize : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo() => CultureInfo.CurrentUICulture;

        public void SetLocale(CultureInfo ci)
        {
            // Both cultures change, so number formatting follows the chosen language as well as
            // resource lookup, on the calling thread only.
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
