/*
 * Opens the contact page from the home page and runs each of its commands, checking the text that
 * TestApp.Output captures. Mail and phone are each tried first with the messaging service unable
 * to act, then with it able.
 */
using Plugin.Messaging;
using ValsaVik.Pretension.Calculator.ViewModels;
using Xunit;

namespace ValsaVik.Pretension.Calculator.Tests
{
    public class ContactPageTests
    {
        private static ContactViewModel OpenContactPage() =>
            (ContactViewModel)TestApp.Tap(TestApp.Start(), "contactButton").BindingContext;

        [Fact]
        public void SendMailsTheMessageOrAlertsWithoutMail()
        {
            var contact = OpenContactPage();
            contact.Message = "Which belt fits?";

            // The email messenger starts unable to send, so the command gives an alert instead of
            // composing a message.
            Assert.Contains("Email not configured", TestApp.Output(() => contact.SendEmailCommand.Execute(null)));

            CrossMessaging.Current.EmailMessenger.CanSendEmail = true;
            var output = TestApp.Output(() => contact.SendEmailCommand.Execute(null));
            // The flag is shared through CrossMessaging.Current, so it is set back at once to
            // leave later tests with no mail configured.
            CrossMessaging.Current.EmailMessenger.CanSendEmail = false;
            Assert.Contains("info@melledex.example", output);
            Assert.Contains("Which belt fits?", output);
        }

        [Fact]
        public void PhoneDialsTheCompanyOrAlertsWithoutAPhone()
        {
            var contact = OpenContactPage();

            Assert.Contains("Phone Call Failed", TestApp.Output(() => contact.CallPhoneCommand.Execute(null)));

            CrossMessaging.Current.PhoneDialer.CanMakePhoneCall = true;
            var output = TestApp.Output(() => contact.CallPhoneCommand.Execute(null));
            // Set back for the same reason as the email flag.
            CrossMessaging.Current.PhoneDialer.CanMakePhoneCall = false;
            Assert.Contains("555-010-0100", output);
        }

        [Fact]
        public void LocationOpensTheCompanyAddressInMaps()
        {
            var contact = OpenContactPage();

            Assert.Contains("100 Sample Street", TestApp.Output(() => contact.OpenLocationCommand.Execute(null)));
        }

        [Fact]
        public void WebsiteOpensTheCompanySite()
        {
            var contact = OpenContactPage();

            Assert.Contains("http://www.melledex.example", TestApp.Output(() => contact.OpenWebsiteCommand.Execute(null)));
        }
    }
}
