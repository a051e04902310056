// Stand-in for the Xam.Plugins.Messaging plug-in, which is not served: the device's mail client
// and phone dialer. Whether the device can send mail or place calls is a setting that starts as
// no; when it can, the message or call is written to standard output.
using System;

namespace Plugin.Messaging
{
    public class CrossMessaging
    {
        public static CrossMessaging Current { get; } = new CrossMessaging();

        public EmailMessenger EmailMessenger { get; } = new EmailMessenger();

        public PhoneDialer PhoneDialer { get; } = new PhoneDialer();
    }

    public class EmailMessenger
    {
        public bool CanSendEmail { get; set; }

        public void SendEmail(EmailMessage email)
        {
            Console.WriteLine($"Email to {email.To}: {email.Subject}{Environment.NewLine}{email.Body}");
        }
    }

    public class PhoneDialer
    {
        public bool CanMakePhoneCall { get; set; }

        public void MakePhoneCall(string number, string name)
        {
            Console.WriteLine($"Calling {number} ({name})");
        }
    }

    public class EmailMessage
    {
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }

    public class EmailMessageBuilder
    {
        private readonly EmailMessage _email = new EmailMessage();

        public EmailMessageBuilder To(string to)
        {
            _email.To = to;
            return this;
        }

        public EmailMessageBuilder Subject(string subject)
        {
            _email.Subject = subject;
            return this;
        }

        public EmailMessageBuilder Body(string body)
        {
            _email.Body = body;
            return this;
        }

        public EmailMessage Build() => _email;
    }
}
