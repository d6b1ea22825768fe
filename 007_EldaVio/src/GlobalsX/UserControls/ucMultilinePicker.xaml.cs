/*
 * A Grid-based picker that exposes SelectedItem, ItemsSource and Title as two-way bindable
 * properties and leaves the choosing to a popup it reaches through MessagingCenter. A tap first
 * subscribes for a "ReturnedFromPopup" reply, then sends a PopupData message named "Show" that
 * carries the items, the title and the enclosing page. The reply's item is written back into
 * SelectedItem, where bindings can pick it up.
 */
using System;
using System.Collections;
using EldaVio.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.GlobalsX.UserControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ucMultilinePicker : Grid
    {
	    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
		    propertyName: "SelectedItem",
		    returnType: typeof(object),
		    declaringType: typeof(ucMultilinePicker),
		    defaultValue: null,
		    defaultBindingMode: BindingMode.TwoWay);

	    public object SelectedItem
	    {
		    get { return GetValue(SelectedItemProperty); }
		    set
		    {
			    // Skips SetValue and the extra change notification when the same value is assigned
			    // again.
			    if (Equals(SelectedItem, value)) return;
			    SetValue(SelectedItemProperty, value);
			    OnPropertyChanged();
		    }
	    }
	    
	    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
		    propertyName: "ItemsSource",
		    returnType: typeof(IList),
		    declaringType: typeof(ucMultilinePicker),
		    defaultValue: null,
		    defaultBindingMode: BindingMode.TwoWay);

	    public IList ItemsSource
	    {
		    get { return (IList)GetValue(ItemsSourceProperty); }
		    set
		    {
			    if (Equals(ItemsSource, value)) return;
			    SetValue(ItemsSourceProperty, value);
			    OnPropertyChanged();
		    }
	    }
	    
	    public static readonly BindableProperty TitleProperty = BindableProperty.Create(
		    propertyName: "Title",
		    returnType: typeof(string),
		    declaringType: typeof(ucMultilinePicker),
		    defaultValue: "",
		    defaultBindingMode: BindingMode.TwoWay);

	    public string Title
	    {
		    get { return (string)GetValue(TitleProperty); }
		    set
		    {
			    // Ordinal comparison, so titles differing only in letter case count as a change.
			    if (string.Equals(Title, value, StringComparison.Ordinal)) return;
			    SetValue(TitleProperty, value);
			    OnPropertyChanged();
		    }
	    }

        public ucMultilinePicker()
        {
            InitializeComponent();
        }


        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The subscription is made before the message is sent so the reply is not missed, and
            // the handler removes itself after the first reply.
            MessagingCenter.Subscribe<PopupData>(this, "ReturnedFromPopup",
                (popupdata) =>
                {
                    // A null selection leaves the current SelectedItem as it was.
                    if (popupdata.SelectedItem != null)
                        this.SelectedItem = popupdata.SelectedItem;
                    MessagingCenter.Unsubscribe<PopupData>(this, "ReturnedFromPopup");
                });

            var parentpage = ucPopup.GetParentByTypeRecurse<Page>(this);
            
            var pd3 = new PopupData
            {
                ItemsSource = this.ItemsSource,
                Title = this.Title,
                ParentPage = parentpage,
                IsDisplayTitle = false
            };
            // The PopupData object itself is the sender, so subscribers to "Show" receive
            // everything they need from it.
            MessagingCenter.Send<PopupData>(pd3, "Show");
        }
    }
}
