using System;
using System.IO;
using ValsaVik.Pretension.Calculator.Launcher;
using ValsaVik.Pretension.Calculator.Platform;
using Xamarin.Forms;
using Xunit;

// The app's state (current application, culture, plug-in settings) is shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValsaVik.Pretension.Calculator.Tests
{
    /// <summary>
    /// Starts the app as the launcher does, and taps and reads its pages.
    /// </summary>
    public static class TestApp
    {
        static TestApp() => Program.SetUp();

        public static NavigationPage Start()
        {
            var app = new App();
            StandInPlatform.LoadApplication(app);
            return (NavigationPage)app.MainPage;
        }

        public static Page Tap(NavigationPage navigation, string buttonName)
        {
            navigation.CurrentPage.FindByName<Button>(buttonName).SendClicked();
            return navigation.CurrentPage;
        }

        public static string Output(Action action)
        {
            var standardOutput = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            action();
            Console.SetOut(standardOutput);
            return output.ToString();
        }
    }
}
