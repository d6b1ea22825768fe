/*
 * Exposes sign-in and sign-up commands for the welcome screen. It does no navigation itself: each
 * command calls the callback the creator passed in, with the matching SigninType, and the creator
 * decides what happens next.
 */
using System;
using EldaVio.Shared.PageModels;
using System.Windows.Input;
using Xamarin.Forms;
using Autofac;
using EldaVio.Shared.Services;
using EldaVio.Shared.Globals;

namespace EldaVio.PageModels
{
    public class WelcomePageModel : BasePageModel
    {
        public enum SigninType
        {
            SignIn,
            SignUp
        }

        /// <summary>
        /// The callback is kept only inside the two command closures; it is not stored in a field.
        /// </summary>
        public WelcomePageModel(Action<SigninType> signinType)
        {
            InitCommands(signinType);
        }

        private ICommand signInCommand = null;
        private ICommand signUpCommand = null;

        public ICommand SignInCommand
        {
            get => signInCommand;
            private set
            {
                if (Equals(signInCommand, value))
                    return;
                signInCommand = value;
                NotifyPropertyChanged(nameof(SignInCommand));
            }
        }

        public ICommand SignUpCommand
        {
            get => signUpCommand;
            private set
            {
                if (Equals(signUpCommand, value))
                    return;
                signUpCommand = value;
                NotifyPropertyChanged(nameof(SignUpCommand));
            }
        }

        private void InitCommands(Action<SigninType> signinType)
        {
            // The commands have no can-execute check, so they are always enabled; setting them
            // through the private setters raises PropertyChanged for bindings.
            SignInCommand = new Command(() => signinType(SigninType.SignIn));
            SignUpCommand = new Command(() => signinType(SigninType.SignUp));
        }
    }
}
