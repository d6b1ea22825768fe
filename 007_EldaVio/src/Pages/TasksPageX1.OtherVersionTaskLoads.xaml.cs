/*
 * Builds the task-loads page: the constructor loads the XAML layout, runs the view-model setup and
 * then gives the listTaskLoads list its item template. A static helper creates a template that
 * shows a meter name with "not read" or "already read" state text, each part shown or hidden by
 * the bound item's Item2 and Item3 values.
 */
using Acr.UserDialogs;
using EldaVio.Converters;
using EldaVio.Globals;
using EldaVio.Helpers;
using EldaVio.Models;
using EldaVio.Services;
using EldaVio.Services.OfflineUnitOfWork;
using EldaVio.Styles;
using EldaVio.Shared.Utils;
using EldaVio.ViewModels;
using EldaVio.Statics;
using EldaVio.Controls.ProgressDialog;
using Rg.Plugins.Popup.Services;
using Syncfusion.SfPdfViewer.XForms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EldaVio.Shared.Models.TaskPage;
using EldaVio.Controls;
using static EldaVio.Shared.Globals.Strings;
using System.Dynamic;
using EldaVio.Entity.Context;
using EldaVio.Entity.EntityClasses;
using EldaVio.Enums;
using EldaVio.Shared;
using SQLite;
using EldaVio.Shared.Utils.PDFGenerator;
using GeoLocationHelper = EldaVio.Shared.Helpers.GeoLocationHelper;
using StaticValues = EldaVio.Statics.StaticValues;
using System.Threading.Tasks;
using ZXing.Net.Mobile.Forms;
using ZXing;
using TaskOrderSource = EldaVio.Enums.TaskOrderSource;
using Task = EldaVio.Entity.EntityClasses.Task;
using static Xamarin.Essentials.Permissions;
using EldaVio.Controls.GeoLocationWarning;
using IndoorLayout;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TasksPageX1 : ContentPage
    {
        public TasksPageX1()
        {
            // Must run first, because it builds the XAML layout and sets named elements such as
            // listTaskLoads; touching them before this call would find nothing.
            InitializeComponent();

            configViewModel();

            // Runs after configViewModel, so whatever that setup does is already done when the
            // template is built.
            listTaskLoads.ItemTemplate = LoadDataTemplate();
        }

        /// <summary>
        /// Each bound item must expose Item1 as the meter name and Item2 and Item3 as flags; the
        /// two flags drive which state label shows.
        /// </summary>
        private static DataTemplate CreateMeterStateTemplate()
        {
            // The factory lambda runs once per realized item, so every item gets its own labels
            // and bindings.
            return new DataTemplate(() =>
            {
                var stateLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };

                var nameLabel = new Label { VerticalTextAlignment = TextAlignment.Center };
                nameLabel.SetBinding(Label.TextProperty, "Item1");
                stateLayout.Children.Add(nameLabel);

                var separatorLabel = new Label
                {
                    Text = " - ",
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The separator's visibility combines Item2 and Item3 through IsAnyTrueConverter,
                // so it follows both flags rather than one.
                var separatorVisibility = new MultiBinding { Converter = new IsAnyTrueConverter() };
                separatorVisibility.Bindings.Add(new Binding("Item2"));
                separatorVisibility.Bindings.Add(new Binding("Item3"));
                separatorLabel.SetBinding(VisualElement.IsVisibleProperty, separatorVisibility);
                stateLayout.Children.Add(separatorLabel);

                var notReadLabel = new Label { VerticalTextAlignment = TextAlignment.Center };
                // The "." path with an explicit source binds the text to the string itself, not to
                // the item's binding context.
                notReadLabel.SetBinding(Label.TextProperty, new Binding(".", source: Globals.Strings.MeterNotRead));
                notReadLabel.SetBinding(VisualElement.IsVisibleProperty, "Item2");
                stateLayout.Children.Add(notReadLabel);

                var alreadyReadLabel = new Label { VerticalTextAlignment = TextAlignment.Center };
                alreadyReadLabel.SetBinding(Label.TextProperty, new Binding(".", source: Globals.Strings.MeterAlreadyRead));
                alreadyReadLabel.SetBinding(VisualElement.IsVisibleProperty, "Item3");
                stateLayout.Children.Add(alreadyReadLabel);

                // The zero-padding Frame adds no spacing around the row and fills the space the
                // item gives it.
                return new Frame
                {
                    Padding = new Thickness(0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Content = stateLayout
                };
            });
        }
    }
}
