/*
 * Backs a modal barcode popup whose one action, BackCommand, pops the modal from the navigation
 * stack it was given, enabled only while CanPopPage allows it.
 */
using System;
using System.Windows.Input;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    public class BarcodePopupPageModel : BasePageModel
    {
        private readonly INavigation _navigation;

        public BarcodePopupPageModel(INavigation navigation)
        {
            _navigation = navigation;
        }

        public ICommand BackCommand
        {
            get
            {
                // Each read of the property builds a fresh Command instance.
                return new Command(async () =>
                {
                    await NavigationPopModalAsync(_navigation);
                }, () => CanPopPage());
            }
        }
    }
}
