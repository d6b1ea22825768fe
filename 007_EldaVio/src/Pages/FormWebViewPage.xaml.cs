/*
 * Hosts a web form page where the close button, the back command and the hardware back button all
 * run one close action built in the constructor. That action pops the modal only when the page
 * model allows it, and only then calls the caller's callback. OnParentSet notices when the page
 * leaves its parent, and a flag makes sure the page model's OnPopped runs just once.
 */
using System;
using EldaVio.Globals;
using EldaVio.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FormWebViewPage : ContentPage
    {
		bool _pagePopped = false;

		public FormWebViewPageModel PageModel
		{
			get => BindingContext as FormWebViewPageModel;
			set
			{
				if (Equals(PageModel, value))
				{
					return;
				}

				BindingContext = value;
				OnPropertyChanged();
			}
		}
		public FormWebViewPage(string url, Action closeCallback)
        {
			InitializeComponent();

			// PageModel is read from the BindingContext that InitializeComponent sets up, so it
			// must already be a FormWebViewPageModel here or this line throws.
			PageModel.Url = url;
            SetCloseButtom(closeCallback);
            SetBackButton();
        }
        protected override bool OnBackButtonPressed()
        {
			PageModel.CloseAction();
            // Returning true marks the press as handled, so the platform does not pop the page and
            // CloseAction decides instead.
            return true;
        }

        private void SetCloseButtom(Action closeCallback)
        {
            PageModel.CloseAction = async () =>
            {
                if (PageModel.CanPopPage())
                {
                    await PageModel.NavigationPopModalAsync(this.Navigation);
                    // The callback runs after the pop completes, and not at all when CanPopPage
                    // refuses.
                    closeCallback();
                }
            };
            PageModel.CloseButtonCommand = new Command(PageModel.CloseAction);
        }

        private void SetBackButton()
        {
            PageModel.BackCommand  = new Command(PageModel.CloseAction);
        }

		void OnPopped()
		{
			// A second removal only logs an error, so the page model is not told twice.
			if (_pagePopped)
			{
				Logger.GetLogger().Error(
					"double click: {PoppedPage} was ignored because it was already popped.",
					this);
			}
			else
			{
				_pagePopped = true;
				if (PageModel != null)
				{
					PageModel.OnPopped();
				}
			}
		}

		protected override void OnParentSet()
		{
			base.OnParentSet();

			if (Parent == null)
			{
				// back button event
				OnPopped();
			}
		}
    }
}
