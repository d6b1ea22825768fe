/*
 * Lists POIs on a Xamarin.Forms page whose behaviour lives in a PoisPageModel, built from the
 * constructor arguments and used as the binding context. Taps and the hardware back button are
 * forwarded to that model. When the page is detached from its parent, the model is told once that
 * the page was popped.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EldaVio.Shared.PageModels;
using EldaVio.Modules;
using EldaVio.Shared.Enums;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Globals;
using System.Collections.Generic;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PoisPageX1 : ContentPage
    {
        private readonly double _radius;
        private bool _pagePopped;

        private PoisPageModel PageModel { get; }

        public bool HasPois => PageModel?.Pois?.Any() ?? false;

        public PoisPageX1(bool isPrivate, bool onlyPoisWithLocation, PoiType typeMask, double radius = 0,
            string stringToSearch = null, PoiLayer poiLayer = null, bool isInSelectionMode = false, IEnumerable<Guid> allowedPoiLayersGuids = null)
        {
            InitializeComponent();

            _radius = radius;

            PageModel = new PoisPageModel(Navigation, isPrivate, onlyPoisWithLocation, typeMask, radius, stringToSearch, poiLayer, isInSelectionMode, allowedPoiLayersGuids);
            BindingContext = PageModel;
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection removes the highlight so the row can be tapped again.
            ListViewPois.SelectedItem = null;
            ListViewPois.IsEnabled = false;
            // A tapped item that is not a Poi reaches the model as null.
            Device.BeginInvokeOnMainThread(async () => await PageModel.OnItemTapped(e.Item as Poi));
            ListViewPois.IsEnabled = true;
        }

        protected override bool OnBackButtonPressed()
        {
            PageModel.BackCommand.Execute(null);
            // Returning true cancels the default back navigation, leaving it to the model's
            // command.
            return true;
        }

        private void OnPopped()
        {
            // Makes the model's OnPopped run at most once per page.
            if (_pagePopped)
            {
                Logger.GetLogger().Error<PoisPageX1>("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;

            PageModel?.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // A null parent means the page was detached, which is treated as being popped.
            if (Parent == null)
                OnPopped();
        }
    }
}
