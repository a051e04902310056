/*
 * Supplies the home page's translated button texts and its language choice. The constructor picks
 * the device language's index. Setting SelectedLanguageIndex switches the resource culture and the
 * thread locale, then raises change notices for every text, so bound controls reread them in the
 * new language.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValsaVik.Pretension.Calculator.Models;
using ValsaVik.Pretension.Calculator.Resources;
using ValsaVik.Pretension.Calculator.Services;
using Xamarin.Forms;

namespace ValsaVik.Pretension.Calculator.ViewModels
{
    public class HomeViewModel : ObservableObject
    {
        #region Fields

        // None until the constructor chooses one, so that choosing the first language applies it.
        private int _selectedLanguageIndex = -1;

        #endregion

        #region Constructors

        public HomeViewModel()
        {
            // The app starts in the device's language where it has one, else in the first.
            var deviceCulture = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
            // Matching is on the two-letter language code only, so a device in nb-NO selects Norsk
            // bokmål, while one in de-DE finds no match and falls back to index 0, English.
            var deviceLanguage = Languages.FirstOrDefault(language =>
                language.Culture.TwoLetterISOLanguageName == deviceCulture.TwoLetterISOLanguageName);
            SelectedLanguageIndex = deviceLanguage == null ? 0 : Languages.IndexOf(deviceLanguage);
        }

        #endregion

        #region Properties

        public string AppName => AppResources.AppName;

        public string CheckButton => AppResources.CheckButton;

        public string SetButton => AppResources.SetButton;

        public string ContactButton => AppResources.ContactButton;

        /// <summary>
        /// The list order is the index order that SelectedLanguageIndex uses, and entry 0 is the
        /// fallback.
        /// </summary>
        public IList<Language> Languages { get; } = new List<Language>()
        {
            new Language() { Name = "English", Culture = new CultureInfo("en") },
            new Language() { Name = "Norsk bokmål", Culture = new CultureInfo("nb") }
        };

        public int SelectedLanguageIndex
        {
            get { return _selectedLanguageIndex; }
            set
            {
                SetProperty(ref _selectedLanguageIndex, value, onChanged: () =>
                {
                    // The culture is switched before the notices are raised, so handlers that
                    // reread the texts get the new language.
                    AppResources.Culture = Languages[value].Culture;
                    DependencyService.Get<ILocalize>().SetLocale(AppResources.Culture);
                    RaisePropertyChanged(nameof(AppName));
                    RaisePropertyChanged(nameof(CheckButton));
                    RaisePropertyChanged(nameof(SetButton));
                    RaisePropertyChanged(nameof(ContactButton));
                    RaisePropertyChanged(nameof(SelectedLanguage));
                });
            }
        }

        public string SelectedLanguage => Languages[SelectedLanguageIndex].Name;

        #endregion
    }
}
