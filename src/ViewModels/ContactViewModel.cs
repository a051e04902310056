/*
 * Exposes contact fields and commands that hand off to the device's email client, phone dialer,
 * maps app and browser. Each command property builds a new Command on every read. The email and
 * call paths check the device's capability first and otherwise invoke an optional callback that
 * the view supplies.
 */
using System;
using System.Windows.Input;
using Plugin.Messaging;
using Plugin.ExternalMaps;
using ValsaVik.Pretension.Calculator.Resources;
using Xamarin.Forms;

namespace ValsaVik.Pretension.Calculator.ViewModels
{
    public class ContactViewModel : ObservableObject
    {
        #region Fields

        private string _name;
        private string _email;
        private string _message;

        #endregion

        #region Constructors

        public ContactViewModel()
        {

        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by the view to show a notice when the device cannot send email or place a call. If
        /// either callback is left null, that failure produces no feedback, because of the
        /// null-conditional invoke.
        /// </summary>
        public Action EmailAlertAction { get; set; }
        public Action PhoneAlertAction { get; set; }
        
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        public string Email
        {
            get { return _email; }
            set { SetProperty(ref _email, value); }
        }

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value); }
        }

        #endregion

        #region Commands

        /// <summary>
        /// A fresh Command is returned on every get, so each binding read gets its own instance and
        /// no command state is kept between reads.
        /// </summary>
        public ICommand SendEmailCommand
        {
            get { return new Command(obj => SendEmail()); }
        }

        private void SendEmail()
        {
            var emailMessenger = CrossMessaging.Current.EmailMessenger;
            if (emailMessenger.CanSendEmail)
            {
                  // Only Message reaches the mail body; the Name and Email properties are not used
                  // when building it.
                  var email = new EmailMessageBuilder()
                  .To("info@melledex.example")
                  .Subject("Message from Tension Meter App")
                  .Body(Message)
                  .Build();

                  emailMessenger.SendEmail(email);
            }
            else
            {
                EmailAlertAction?.Invoke();
            }
        }

        public ICommand OpenLocationCommand
        {
            // The async lambda runs inside the command's action, so Execute returns before the
            // maps app has finished opening.
            get { return new Command(async obj => await OpenLocation()); }
        }

        private async System.Threading.Tasks.Task OpenLocation()
        {
            await CrossExternalMaps.Current.NavigateTo("Melledex Co LLC", "100 Sample Street", "Sampletown", "ST", "00000", "USA", "USA");
        }

        public ICommand OpenWebsiteCommand
        {
            get { return new Command(obj => OpenWebsite()); }
        }

        private void OpenWebsite()
        {
            Device.OpenUri(new Uri("http://www.melledex.example"));
        }

        public ICommand CallPhoneCommand
        {
            get { return new Command(obj => CallPhone()); }
        }

        private void CallPhone()
        {
            var phoneCallTask = CrossMessaging.Current.PhoneDialer;
            if (phoneCallTask.CanMakePhoneCall)
            {
                  // Dials a fixed number with a fixed display name; nothing from the bound fields
                  // is used.
                  phoneCallTask.MakePhoneCall("555-010-0100", "Melledex Co LLC");
            }
            else
            {
                PhoneAlertAction?.Invoke();
            }
        }

        #endregion
    }
}
