// Stands in for Plugin.Messaging: the phone dialer and SMS composer; what the device would open is written to the console.
using System;

namespace Plugin.Messaging
{
    public interface IPhoneCallTask
    {
        bool CanMakePhoneCall { get; }
        void MakePhoneCall(string number, string name = null);
    }

    public interface ISmsTask
    {
        bool CanSendSms { get; }
        void SendSms(string recipient = null, string message = null);
    }

    public interface IMessaging
    {
        IPhoneCallTask PhoneDialer { get; }
        ISmsTask SmsMessenger { get; }
    }

    public class PhoneSettings
    {
        public bool AutoDial { get; set; }
    }

    public class MessagingSettings
    {
        public PhoneSettings Phone { get; } = new PhoneSettings();
    }

    public static class CrossMessaging
    {
        public static IMessaging Current { get; } = new MessagingImplementation();

        static readonly MessagingSettings MessagingSettings = new MessagingSettings();

        public static MessagingSettings Settings(this IMessaging messaging) => MessagingSettings;
    }

    sealed class MessagingImplementation : IMessaging, IPhoneCallTask, ISmsTask
    {
        public IPhoneCallTask PhoneDialer => this;
        public ISmsTask SmsMessenger => this;
        public bool CanMakePhoneCall => true;
        public bool CanSendSms => true;

        public void MakePhoneCall(string number, string name = null) => Console.WriteLine("phone call: " + number);

        public void SendSms(string recipient = null, string message = null) => Console.WriteLine("sms to " + recipient + ": " + message);
    }
}

namespace Plugin.Messaging.Abstractions
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
