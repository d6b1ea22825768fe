using System.Collections.Generic;
using EldaVio.Globals;
using EldaVio.PageModels;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Shared.Pages.Menus
{
    /// <summary>
    /// Side menu of a form filled for several tasks: its title, the number of tasks left and one
    /// row per task. The owner handles the taps on ListView.
    /// </summary>
    public class FormsSubMenuPage : ContentPage
    {
        public ListViewWithoutSeparators ListView { get; }

        public FormsSubMenuPageModel PageModel
        {
            get { return BindingContext as FormsSubMenuPageModel; }
            set
            {
                if (Equals(PageModel, value))
                {
                    return;
                }

                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        public FormsSubMenuPage(IEnumerable<MyMenuItem> menuItems = null)
        {
            PageModel = new FormsSubMenuPageModel();
            // A side menu needs a title before it is set as the master page.
            Title = Strings.Tasks;
            BackgroundColor = StyleKit.Colors.WhiteGrey;

            ListView = new ListViewWithoutSeparators
            {
                BackgroundColor = Color.Transparent,
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof(IconOneRowViewCell)),
                ItemsSource = menuItems
            };

            var lblTitle = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontSize = StyleKit.Font.HeaderFontSize,
                FontAttributes = FontAttributes.Bold,
                TextColor = StyleKit.Colors.PageHeaderText,
                HorizontalTextAlignment = TextAlignment.Center
            };
            lblTitle.SetBinding(Label.TextProperty, nameof(FormsSubMenuPageModel.Title));

            var lblCount = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontSize = StyleKit.Font.FontSize,
                TextColor = StyleKit.Colors.BlueFont,
                HorizontalTextAlignment = TextAlignment.Center
            };
            lblCount.SetBinding(Label.TextProperty, nameof(FormsSubMenuPageModel.Count));

            Content = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    lblTitle,
                    lblCount,
                    new Image { HorizontalOptions = LayoutOptions.CenterAndExpand, Source = StyleKit.Icons.Divider },
                    ListView
                }
            };
        }
    }
}
