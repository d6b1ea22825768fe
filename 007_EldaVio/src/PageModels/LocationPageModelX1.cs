/*
 * Backs a location screen with a bindable title and menu list, plus a back command that pops the
 * current modal page through the navigation passed in at construction. Both properties notify
 * bindings only when the assigned value differs from the current one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.PageModels;
using EldaVio.Views.LocationViews;
using Xamarin.Forms;
using static EldaVio.Globals.Strings;

namespace EldaVio.PageModels
{
    public class LocationPageModelX1 : BasePageModel
    {
        private readonly INavigation _navigation;
        private string title = EldaVio.Globals.Strings.Location;
        private IReadOnlyCollection<MyMenuItem> menuItems;

        public LocationPageModelX1(INavigation navigation, IReadOnlyCollection<MyMenuItem> menuItems = null)
        {
            _navigation = navigation;
            // With no menu items given, the list stays null.
            if (menuItems != null)
            {
                MenuItems = menuItems;
            }
        }

        public string Title
        {
            get => title;
            set
            {
                // Ordinal comparison means titles differing only in letter case still count as
                // changes.
                if (string.Equals(title, value, StringComparison.Ordinal))
                {
                    return;
                }

                title = value;
                OnPropertyChanged();
            }
        }

        public IReadOnlyCollection<MyMenuItem> MenuItems
        {
            get => menuItems;
            set
            {
                if (Equals(menuItems, value))
                {
                    return;
                }

                menuItems = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A new Command is built on every read, and CanPopPage decides whether it can run.
        /// </summary>
        public ICommand BackCommand => new Command(async () => { await NavigationPopModalAsync(_navigation); }, CanPopPage);
    }
}
