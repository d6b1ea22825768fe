using EldaVio.Helpers;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.GlobalsX.UserControls
{
    /// <summary>
    /// Choice pop-up of a page. A picker on the page sends "Show" with PopupData naming the page;
    /// the pop-up lists the items, and the tapped one goes back as "ReturnedFromPopup" (the
    /// background tap sends it with no choice).
    /// </summary>
    public class ucPopup : ContentView
    {
        private readonly Label _title;
        private readonly ListView _list;

        public ucPopup()
        {
            IsVisible = false;
            _title = new Label { FontSize = StyleKit.Font.HeaderFontSize, TextColor = StyleKit.Colors.PageHeaderText, Margin = new Thickness(10) };
            _list = new ListView { BackgroundColor = StyleKit.Colors.White };
            _list.ItemTapped += (sender, e) => Close(e.Item);

            var background = new TapGestureRecognizer();
            background.Tapped += (sender, e) => Close(null);
            GestureRecognizers.Add(background);

            Content = new Frame
            {
                BackgroundColor = StyleKit.Colors.White,
                CornerRadius = 10,
                Margin = new Thickness(20),
                Content = new StackLayout { Children = { _title, _list } }
            };

            MessagingCenter.Subscribe<PopupData>(this, "Show", popupData =>
            {
                if (popupData.ParentPage != null && popupData.ParentPage != GetParentByTypeRecurse<Page>(this))
                {
                    return;
                }

                _title.Text = popupData.Title;
                _title.IsVisible = popupData.IsDisplayTitle;
                _list.ItemsSource = popupData.ItemsSource;
                IsVisible = true;
            });
        }

        /// <summary>
        /// The nearest ancestor of the element of the given type; null when there is none.
        /// </summary>
        public static T GetParentByTypeRecurse<T>(Element element) where T : Element
        {
            var parent = element?.Parent;
            while (parent != null && !(parent is T))
            {
                parent = parent.Parent;
            }
            return parent as T;
        }

        private void Close(object selectedItem)
        {
            IsVisible = false;
            _list.SelectedItem = null;
            MessagingCenter.Send(new PopupData { SelectedItem = selectedItem }, "ReturnedFromPopup");
        }
    }
}
