/*
 * Builds a splash screen with a version label, a provider label and a logo, the last two bound to
 * a SplashScreenPageModel. It also listens for messages that either push the login page or ask the
 * model to connect to the server. The constructor registers the subscriptions before Init creates
 * the model. The handlers read PageModel only when a message arrives, so a later call to Init
 * makes them use the new model. The hardware back button is swallowed, so the splash cannot be
 * dismissed that way.
 */
using System;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using Xamarin.Forms;

namespace EldaVio.Pages
{
	public class SplashScreenPage : ContentPage
	{
		private readonly ITransactionsService _transactionsService;
		/// <summary>
		/// Stored once by the constructor and passed to every model that Init creates.
		/// </summary>
		private          bool                 _alreadySentSMS;
		private          bool                 _loginNeeded;

		public SplashScreenPageModel PageModel
		{
			get => BindingContext as SplashScreenPageModel;

			set
			{
				// Assigning the model that is already set does nothing, so no PropertyChanged
				// event is raised.
				if (Equals(PageModel, value))
				{
					return;
				}

				BindingContext = value;

				OnPropertyChanged();
			}
		}

		public SplashScreenPage(bool alreadySentSMS, bool requiredOpenChat = false)
		{
			_alreadySentSMS = alreadySentSMS;

			_transactionsService = Globals.IOCContainer.Container.Resolve<ITransactionsService>();

			this.RegMessages();

			this.Init(false, requiredOpenChat);
		}

		/// <summary>
		/// Public so the page can be rebuilt with loginNeeded set. Each call replaces both the
		/// model and the whole Content tree.
		/// </summary>
		public void Init(bool loginNeeded = false, bool requiredOpenChat = false)
		{
			_loginNeeded = loginNeeded;

			BackgroundColor = StyleKit.Colors.White;

			// The model receives this page's Navigation, so it can navigate on its own.
			PageModel = new SplashScreenPageModel(Navigation, _alreadySentSMS, _loginNeeded, requiredOpenChat);

			var versionLabel = new Label
			{
				HorizontalOptions = LayoutOptions.Center,
				FontSize          = StyleKit.Font.FontSize,
				Text              = $"{nameof(EldaVio)} {Config.Version}"
			};

			var labelProvider = new Label
			{
				HorizontalOptions = LayoutOptions.Center,
				FontSize = StyleKit.Font.FontSize
			};

			// The binding path is resolved against BindingContext, which is the model assigned
			// above, so the label follows the model's provider and company name.
			labelProvider.SetBinding(
				Label.TextProperty,
				new Binding(nameof(SplashScreenPageModel.ProviderNameAndCompanyName))
			);

			var image = new Image
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			// The image source follows the model's Logo property. SetLogoAndProviderName is called
			// before connecting after a provider is selected.
			image.SetBinding(Image.SourceProperty, nameof(SplashScreenPageModel.Logo));

			Padding = new Thickness(10, 100, 10, 5);

			Content = new StackLayout
			{
				Children =
				{
					versionLabel,
					labelProvider,
					image
				}
			};
		}
		
		/// <summary>
		/// Every subscription uses this page as the subscriber, and each handler goes through
		/// PageModel.
		/// </summary>
		void RegMessages()
		{
			// Go to login
			MessagingCenter.Subscribe<SplashScreenPageModel>(
			                                                 this,
			                                                 Messages.Message_DisplayLogin,
			                                                 (sender) =>
			                                                 {
				                                                 // Navigation is marshalled onto the UI thread,
				                                                 // because the message may be sent from another
				                                                 // thread.
				                                                 Device.BeginInvokeOnMainThread(() =>
				                                                 {
					                                                 this.Navigation.PushModalAsyncSingle(
						                                                                      new LoginPage());
				                                                 });
			                                                 }
			                                                );

			// Connect after provider is selected in QR Code Scan
			MessagingCenter.Subscribe<string>(this, Messages.Message_ConnectAfterProviderSelected,
			                                  async (s) =>
			                                  {
				                                  // Refreshes the logo and provider label for the
				                                  // newly selected provider before connecting. A null
				                                  // argument means no employee credentials are passed.
				                                  PageModel.SetLogoAndProviderName();

				                                  await PageModel.ConnectToServerAsync(null);
			                                  }
			                                 );

			// Connect after login
			MessagingCenter.Subscribe<LoginPage, Tuple<string, string>>(this, Messages.Message_ConnectAfterLogin,
			                                                            (sender, employeeNumberAndPassword) =>
			                                                            {
				                                                            // The connection is started on the UI thread and
				                                                            // receives the employeeNumberAndPassword tuple that
				                                                            // LoginPage sent.
				                                                            Device.BeginInvokeOnMainThread(async () =>
				                                                            {
					                                                            await PageModel.ConnectToServerAsync(
						                                                             employeeNumberAndPassword);
				                                                            });
			                                                            }
			                                                           );
		}

		/// <summary>
		/// Returning true marks the back press as handled, so the page stays put.
		/// </summary>
		protected override bool OnBackButtonPressed() => true;
	}
}
