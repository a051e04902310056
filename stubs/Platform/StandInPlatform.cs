// Stand-in for a Xamarin.Forms platform (Android, iOS), none of which runs here: it lets the app
// run without drawing. Alerts and the addresses the app opens are written to standard output.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ValsaVik.Pretension.Calculator.Platform
{
    public class StandInPlatform : IPlatformServices, ISystemResourcesProvider
    {
        /// <summary>
        /// Puts the platform in place, as Forms.Init does on a phone.
        /// </summary>
        public static void Init()
        {
            var platform = new StandInPlatform();
            Device.PlatformServices = platform;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
            MessagingCenter.Subscribe<Page, AlertArguments>(platform, "Xamarin.SendAlert", (page, alert) =>
            {
                Console.WriteLine($"{alert.Title}: {alert.Message}");
                alert.SetResult(true);
            });
        }

        /// <summary>
        /// Shows the app: its pages are enabled as a renderer would enable them, so that their
        /// alerts are sent.
        /// </summary>
        public static void LoadApplication(Application application)
        {
            application.MainPage.IsPlatformEnabled = true;
            application.DescendantAdded += (sender, e) =>
            {
                if (e.Element is Page page)
                    page.IsPlatformEnabled = true;
            };
        }

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public bool IsInvokeRequired => false;

        public string RuntimePlatform => "StandIn";

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public void BeginInvokeOnMainThread(Action action) => action();

        public void OpenUriAction(Uri uri) => Console.WriteLine($"Open: {uri}");

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public Color GetNamedColor(string name) => Color.Default;

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();
    }
}
