/*
 * Builds a Xamarin.Forms page bound to a new TasksPageX1VM, and can make a template for a
 * centered, uppercase filters header label. Resources resolve through the page before the
 * application.
 */
using Java.Lang;
using EldaVio.GlobalsX;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace EldaVio.Pages
{
    public partial class TasksPageX1 : ContentPage
    {
        public TasksPageX1()
        {
            XLabs.Forms.XFormsAppX.Init();
            InitializeComponent();
            this.BindingContext = new ViewModels.TasksPageX1VM();
        }

        private DataTemplate CreateFiltersHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // A binding with a Source and no Path yields that source object, so the text is
                // the current value of Strings.Filters.
                label.SetBinding(Label.TextProperty, new Binding { Source = EldaVio.Globals.Strings.Filters });
                // The cast needs the resource to hold a Color.
                label.BackgroundColor = (Color)FindResource("OcTitlebarColor");
                label.FontFamily = "Poppins-SemiBold";
                label.HorizontalTextAlignment = TextAlignment.Center;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.TextTransform = TextTransform.Uppercase;
                // This binds to the current header font size, as with the text.
                label.SetBinding(Label.FontSizeProperty, new Binding { Source = EldaVio.Shared.Globals.StyleKit.Font.HeaderFontSize });
                return label;
            });
        }

        private object FindResource(string key)
        {
            // Checking the page dictionary first lets page keys override application keys of the
            // same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // If neither dictionary has the key, this indexer throws.
            return Application.Current.Resources[key];
        }
    }
}
