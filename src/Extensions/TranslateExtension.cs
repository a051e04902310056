using System;
using ValsaVik.Pretension.Calculator.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ValsaVik.Pretension.Calculator.Extensions
{
    /// <summary>
    /// Gives the AppResources string named by Text in the app's current culture.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return AppResources.ResourceManager.GetString(Text, AppResources.Culture);
        }
    }
}
