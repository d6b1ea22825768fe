/*
 * Turns a list of string triples into general InfoItems for display, and when an item is tapped,
 * opens its Item2 value in the device's browser if it starts with "http".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EldaVio.Shared.DataModels;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Page model to show a task's additional info
    /// </summary>
    public class TaskAdditionalInfoPageModel : BasePageModel
    {
        #region Public Properties

        /// <summary>
        /// Item collection
        /// </summary>
        private ObservableCollection<InfoItem> infoItems;

        public ObservableCollection<InfoItem> InfoItems
        {
            get => infoItems;
            set
            {
                if (Equals(infoItems, value))
                    return;
                infoItems = value;
                OnPropertyChanged();
            }
        }




        #endregion

        #region Constructor

        public TaskAdditionalInfoPageModel(List<Tuple<string, string, string>> infoItems)
        {
            this.InfoItems = new ObservableCollection<InfoItem>();
            // Each triple passes its second and third strings to the InfoItem; a null list throws
            // here.
            infoItems.ForEach((infoItem)=>this.InfoItems.Add(new InfoItem(EldaVio.Shared.Enums.InfoItemType.General, infoItem.Item2, infoItem.Item3, null, null, null))); 
        }

        #endregion

        #region Public methods


        internal void ItemClicked(int itemIndex)
        {
            // itemIndex must be a valid index into the collection, or the indexer throws before
            // the URL check.
            var url = this.infoItems[itemIndex].Item2;

            if (!url.ToLower().StartsWith("http"))
                return;

            // Any failure while building or opening the Uri is swallowed, so tapping a malformed
            // link does nothing.
            try
            {
                Device.OpenUri(new Uri(url));

            }
            catch
            {

            }

        }
        #endregion
    }
}
