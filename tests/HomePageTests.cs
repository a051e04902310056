/*
 * Drives the home page through TestApp: its button texts, the header icon that leads back to it,
 * and the language picker, which must translate both the home page and pages opened after the
 * change.
 */
using System.Globalization;
using ValsaVik.Pretension.Calculator.Pages;
using ValsaVik.Pretension.Calculator.Resources;
using ValsaVik.Pretension.Calculator.Views;
using Xamarin.Forms;
using Xunit;

namespace ValsaVik.Pretension.Calculator.Tests
{
    public class HomePageTests
    {
        [Fact]
        public void AppStartsOnHomePageWithItsTexts()
        {
            var home = Assert.IsType<HomePage>(TestApp.Start().CurrentPage);

            Assert.Equal(AppResources.CheckButton, home.FindByName<Button>("checkButton").Text);
            Assert.Equal(AppResources.SetButton, home.FindByName<Button>("setButton").Text);
            Assert.Equal(AppResources.ContactButton, home.FindByName<Button>("contactButton").Text);
        }

        [Theory]
        [InlineData("checkButton")]
        [InlineData("contactButton")]
        public void HeaderMenuIconGoesBackToHomePage(string buttonName)
        {
            var navigation = TestApp.Start();
            var page = TestApp.Tap(navigation, buttonName);

            // Tapping the icon must bring the navigation back to HomePage from whichever page
            // showed it.
            page.FindByName<HeaderView>("headerView").HamburgerIcon.SendClicked();

            Assert.IsType<HomePage>(navigation.CurrentPage);
        }

        [Fact]
        public void ChoosingALanguageTranslatesTheAppAndTheCheckPageStillComputes()
        {
            var navigation = TestApp.Start();
            var home = navigation.CurrentPage;

            // Index 1 is Norsk bokmål in HomeViewModel.Languages.
            home.FindByName<Picker>("languagePicker").SelectedIndex = 1;

            Assert.Equal("Norsk bokmål", home.FindByName<Button>("languageButton").Text);
            Assert.Equal("Kontroller forspenning", home.FindByName<Button>("checkButton").Text);
            // The thread's UI culture changes too, through ILocalize.SetLocale.
            Assert.Equal("nb", CultureInfo.CurrentUICulture.Name);
            var page = TestApp.Tap(navigation, "checkButton");
            Assert.Equal("Kontroller forspenning", page.FindByName<Label>("modeLabel").Text);
            // Whole-number inputs keep the result the same under either culture's decimal
            // separator: 4 · 100² · 1² · 0.024 · 2 = 1920 N.
            PretensionPageTests.Enter(page, pitch: 0, width: "20", span: "1");
            page.FindByName<Entry>("frequencyEntry").Text = "100";
            Assert.Equal("1920", page.FindByName<Entry>("tensionEntry").Text);

            // Switching back to English resets AppResources.Culture and the thread culture, which
            // other tests share.
            home.FindByName<Picker>("languagePicker").SelectedIndex = 0;
            Assert.Equal("Check pretension", home.FindByName<Button>("checkButton").Text);
        }
    }
}
