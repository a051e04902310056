/*
 * Tests the check and set modes of the pretension page and the unit converter that App fills. Each
 * page test opens a page from a fresh TestApp.Start, fills it through Enter and reads the results
 * back from the named entries, which update as soon as the inputs allow.
 */
using System.Collections.Generic;
using ValsaVik.Pretension.Calculator.Services;
using Xamarin.Forms;
using Xunit;

namespace ValsaVik.Pretension.Calculator.Tests
{
    public class PretensionPageTests
    {
        // T5 steel cord is 0.024 kg per metre per cm: 20 mm wide over a 0.5 m span at 100 Hz is
        // 4 · 100² · 0.5² · 0.024 · 2 = 480 N.
        internal static void Enter(Page page, int pitch, string width, string span)
        {
            // Index -1 leaves the pitch unchosen, which the tests use to clear the result.
            page.FindByName<Picker>("beltPitchPicker").SelectedIndex = pitch;
            page.FindByName<Entry>("beltWidthEntry").Text = width;
            page.FindByName<Entry>("freeSpanEntry").Text = span;
        }

        [Fact]
        public void CheckGivesTheTensionInTheChosenUnit()
        {
            var page = TestApp.Tap(TestApp.Start(), "checkButton");

            Enter(page, pitch: 0, width: "20", span: "0.5");
            page.FindByName<Entry>("frequencyEntry").Text = "100";
            Assert.Equal("480", page.FindByName<Entry>("tensionEntry").Text);

            page.FindByName<Picker>("forcePicker").SelectedIndex = 1;
            // Index 1 shows kgf: 480 / 9.80665 = 48.946…, shown to two decimals.
            Assert.Equal("48.95", page.FindByName<Entry>("tensionEntry").Text);
        }

        [Fact]
        public void SetGivesTheFrequencyToAimFor()
        {
            var page = TestApp.Tap(TestApp.Start(), "setButton");

            Enter(page, pitch: 0, width: "20", span: "0.5");
            page.FindByName<Entry>("tensionEntry").Text = "480";

            // Set mode runs the formula backwards: √(480 / (4 · 0.5² · 0.024 · 2)) = √10000 = 100
            // Hz.
            Assert.Equal("100", page.FindByName<Entry>("frequencyEntry").Text);

            page.FindByName<Entry>("freeSpanEntry").Text = "";
            // An empty span clears the result to null rather than giving zero.
            Assert.Null(page.FindByName<Entry>("frequencyEntry").Text);
        }

        [Fact]
        public void ResetClearsTheInputsAndTheResult()
        {
            var page = TestApp.Tap(TestApp.Start(), "checkButton");
            Enter(page, pitch: 0, width: "20", span: "0.5");
            page.FindByName<Entry>("frequencyEntry").Text = "100";

            page.FindByName<Button>("resetButton").SendClicked();

            // Reset puts the span unit back to m rather than to no choice, while the pitch goes
            // back to unchosen.
            Assert.Equal(-1, page.FindByName<Picker>("beltPitchPicker").SelectedIndex);
            Assert.Equal("m", page.FindByName<Picker>("freeSpanPicker").SelectedItem);
            Assert.Null(page.FindByName<Entry>("beltWidthEntry").Text);
            Assert.Null(page.FindByName<Entry>("frequencyEntry").Text);
            Assert.Null(page.FindByName<Entry>("tensionEntry").Text);
        }

        [Fact]
        public void NoResultShowsBeforeAPitchIsChosenOrWithTheWidthEmpty()
        {
            var page = TestApp.Tap(TestApp.Start(), "checkButton");
            Enter(page, pitch: 0, width: "20", span: "0.5");
            page.FindByName<Entry>("frequencyEntry").Text = "100";

            // A result is produced first, so each later null proves the result was cleared rather
            // than never set.
            Enter(page, pitch: 0, width: "", span: "0.5");
            Assert.Null(page.FindByName<Entry>("tensionEntry").Text);

            Enter(page, pitch: -1, width: "20", span: "0.5");
            Assert.Null(page.FindByName<Entry>("tensionEntry").Text);
        }

        [Fact]
        public void ConvertsRegisteredPairsEachWayAndRefusesOthers()
        {
            // The pairs are registered in the App constructor, so an app is started first.
            TestApp.Start();
            var converter = UniversalUnitConverter.Instance;

            Assert.Equal(9.80665f, converter.Convert(1f, "kgf", "N"), 4);
            Assert.Equal(1f, converter.Convert(9.80665f, "N", "kgf"), 4);
            // Only mm to cm is registered, and no pair is inferred in reverse.
            Assert.Throws<KeyNotFoundException>(() => converter.Convert(1f, "cm", "mm"));
        }
    }
}
