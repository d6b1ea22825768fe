/*
 * Shows a read-only list of GPS details for one location, built from the items of a
 * GPSInfoPageModel that is created from that location and used as the binding context. When the
 * page is detached from its parent, the model is told once that the page was popped, and its save
 * timer is cancelled whenever the page disappears.
 */
using EldaVio.Globals;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using Xamarin.Forms;

namespace EldaVio.Pages
{
	class GPSInfoPage : ContentPage
	{
		public GPSInfoPageModel PageModel
		{
			get => BindingContext as GPSInfoPageModel;

			set
			{
				// Skips re-setting the binding context and raising PropertyChanged when the same
				// model is assigned again.
				if (Equals(PageModel, value))
				{
					return;
				}

				BindingContext = value;

				OnPropertyChanged();
			}
		}

		bool _pagePopped;
		void OnPopped()
		{
			// A second detach is logged and ignored, so PageModel.OnPopped runs at most once per
			// page.
			if (_pagePopped)
			{
				Logger.GetLogger().Error(
					"double click: {PoppedPage} was ignored because it was already popped.",
					this
				);

				return;
			}

			_pagePopped = true;

			PageModel?.OnPopped();
		}

		protected override void OnParentSet()
		{
			base.OnParentSet();
			
			// A null parent means the page was removed from its container, which is treated as the
			// page being popped.
			if (Parent == null)
			{
				OnPopped();
			}
		}

		public GPSInfoPage(Location location)
		{
			BackgroundColor = StyleKit.Colors.WhiteGrey;

			Title = Strings.GPSInfo;

			PageModel = new GPSInfoPageModel(location);

			var templateSelector = new InfoDataTemplateSelector();

			var list = new ListViewWithoutSeparators
			{
				BackgroundColor = Color.Transparent,
				ItemsSource = PageModel.GPSInfoItems,
				HasUnevenRows = true,
				ItemTemplate = templateSelector
			};

			list.ItemTapped += (sender, args) =>
			{
				// Clearing the selection stops the tapped row from staying highlighted.
				list.SelectedItem = null;
			};

			Padding = new Thickness(
				5,
				5,
				5,
				Device.OnPlatform(5, 5, 80)
			);

			Content = new StackLayout
			{
				Children = { list }
			};

			FlowDirection = Config.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
		}

		protected override void OnDisappearing()
		{
			// Runs on every disappearance, including when another page covers this one.
			PageModel?.CancelTimerSaveForm();
			
			base.OnDisappearing();
		}
	}
}
