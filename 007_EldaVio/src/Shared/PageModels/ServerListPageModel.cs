/*
 * Wraps a caller-supplied list of int/string pairs in an observable collection that a view can
 * bind to when choosing a server; the constructor fills it once, and the public setter can replace
 * it later.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EldaVio.Shared.Helpers;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Page model to select server list from 
    /// </summary>
    public class ServerListPageModel : BasePageModel
    {
        #region Public Properties

        /// <summary>
        /// Item collection
        /// </summary>
        private ObservableCollection<Tuple<int, string>> items;

        public ObservableCollection<Tuple<int, string>> Items
        {
            get => items;
            set
            {
                // Assigning the same collection instance again raises no change notification,
                // while a different instance always does, even if it holds equal items.
                if (Equals(items, value))
                    return;
                items = value;
                OnPropertyChanged();
            }
        }




        #endregion

        #region Fields

        private readonly INavigation _navigation;

        #endregion

        #region Constructor

        public ServerListPageModel(System.Collections.Generic.List<System.Tuple<int, String>> items, INavigation navigation)
        {
            this._navigation = navigation;
            // The new collection copies the list's entries, so later adds or removes on the passed
            // list don't reach the view.
            this.Items = new ObservableCollection<Tuple<int, string>>(items); 
        }

        #endregion
    }
}
