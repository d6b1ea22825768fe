/*
 * Shows seven label and value rows for a location, first from the Location passed to the
 * constructor and later from the location service's last known location. A timer callback calls
 * UpdateLocation, which empties the same ObservableCollection and refills it. The callback is
 * posted to the synchronization context captured at construction when there is one; otherwise it
 * runs on the timer's own thread. The refreshes continue until CancelTimerSaveForm disposes the
 * timer.
 */
using System;

using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Globals;
using EldaVio.Shared.Services;
using Autofac;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace EldaVio.Shared.PageModels
{

    public class GPSInfoPageModel : BasePageModel
    {

        /// <summary>
        /// Only CancelTimerSaveForm releases this timer, so its callback keeps triggering
        /// UpdateLocation until that method is called.
        /// </summary>
        private readonly Timer _timerSaveForm;
        readonly ILocationService _locationService; 
        /// <summary>
        /// Captured in the constructor. It is null when the page model is built on a thread with no
        /// context, and then UpdateLocation changes the bound collection on the timer's thread.
        /// </summary>
        readonly System.Threading.SynchronizationContext _uiContext;


        ObservableCollection<InfoItem> _GPSInfoItems;
        public ObservableCollection<InfoItem> GPSInfoItems { get => _GPSInfoItems; set { if (Equals(_GPSInfoItems, value)) return; _GPSInfoItems = value; RaisePropertyChanged(); } }



        public GPSInfoPageModel(Location location)
        {

            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _uiContext = System.Threading.SynchronizationContext.Current;

			// The Type row stays an empty string for any LocationType other than GPS, Cell or
			// HoneywellCell.
			string type = "";
            switch (location.Type)
            {
                case LocationType.GPS:
                    type = "GPS"; break;
                case LocationType.Cell:
                case LocationType.HoneywellCell:
                    type = "Cell"; break;
				default:
					break;
            }

            GPSInfoItems = new ObservableCollection<InfoItem>()
            {
                new InfoItem(InfoItemType.General,Strings.Latitude,string.Format("{0}",location.Latitude)),
                new InfoItem(InfoItemType.General,Strings.Longitude,string.Format("{0}",location.Longitude)),
                new InfoItem(InfoItemType.General,Strings.Heading,string.Format("{0}",location.Heading)),
                new InfoItem(InfoItemType.General,Strings.Speed,string.Format("{0}",location.Speed)),
                new InfoItem(InfoItemType.General,Strings.Time,string.Format("{0}",location.TimeStamp)),
                new InfoItem(InfoItemType.General,Strings.Accuracy,string.Format("{0}",location.Accuracy)),
                new InfoItem(InfoItemType.General,Strings.Type,type)
            };

            _timerSaveForm = new Timer(o => { if (_uiContext != null) _uiContext.Post(s => UpdateLocation(), null); else UpdateLocation(); }, null, 5000, 5000);
        }

        /// <summary>
        /// Is posted to the context the page model was created on, and rebuilds the same seven rows
        /// in the same order as the constructor.
        /// </summary>
        void UpdateLocation()
        {
            // From the first tick on, the rows come from the service, not from the Location the
            // page was opened with.
            var location = _locationService.GetLastKnownLocation();

            // The collection instance is kept, so the GPSInfoItems setter raises nothing. Binders
            // see one reset and then seven adds, which means a bound list is briefly empty.
            GPSInfoItems.Clear();
            string type = "";
            switch (location.Type)
            {
                case LocationType.GPS:
                    type = "GPS"; break;
                case LocationType.Cell:
                case LocationType.HoneywellCell:
                    type = "Cell"; break;
            }

            new List<InfoItem>()
            {
                new InfoItem(InfoItemType.General,Strings.Latitude,string.Format("{0}",location.Latitude)),
                new InfoItem(InfoItemType.General,Strings.Longitude,string.Format("{0}",location.Longitude)),
                new InfoItem(InfoItemType.General,Strings.Heading,string.Format("{0}",location.Heading)),
                new InfoItem(InfoItemType.General,Strings.Speed,string.Format("{0}",location.Speed)),
                new InfoItem(InfoItemType.General,Strings.Time,string.Format("{0}",location.TimeStamp)),
                new InfoItem(InfoItemType.General,Strings.Accuracy,string.Format("{0}",location.Accuracy)),
                new InfoItem(InfoItemType.General,Strings.Type,type)
            }.ForEach(item =>
            {
                GPSInfoItems.Add(item);
            });

        }

        /// <summary>
        /// Stops further refreshes. A callback that was already posted to the context may still run
        /// once.
        /// </summary>
        public void CancelTimerSaveForm()
        {
            _timerSaveForm?.Dispose();
        }
  }
}
