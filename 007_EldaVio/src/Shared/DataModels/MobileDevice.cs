/*
 * Builds a map-ready view of one tracked device from raw values. The constructor fills the
 * location, the three display rows, the odometer text and a type icon, then hands the integer
 * status codes to a private helper that picks optional status icons. Icon properties the helper
 * does not set stay null. Every property is settable, so later code can overwrite what the
 * constructor derived.
 */
using Xamarin.Forms;
using EldaVio.Shared.Globals;
using System;
using EldaVio.Globals;
using Xamarin.Forms.Maps;

namespace EldaVio.Shared.DataModels
{
	public class MobileDevice : IMapModel
	{
		public Guid Guid { get; set; }
		public string LastAddress { get; set; }
		public DateTime LastPositionTimeStamp { get; set; }
		public string MobileNumber { get; set; }
		public IAssociatedObject AssociatedObject { get; set; }
		public string DisplayRow1 { get; set; }
		public string DisplayRow2 { get; set; }
		public string DisplayRow3 { get; set; }
		public Position Location { get; set; }
		public string ImageUrl { get; set; }
		public int ImageID { get; set; }

		public FileImageSource IconImageSource { get; set; }

		public FileImageSource LastPositionAccuracyImageSource { get; set; }

		public FileImageSource EnabledModulesImageSource { get; set; }

		public FileImageSource BatteryLevelImageSource { get; set; }

		public FileImageSource CommunicationImageSource { get; set; }

		public FileImageSource IgnitionImageSource { get; set; }

		public FileImageSource CarBatConnWarnImageSource { get; set; }

		public FileImageSource NoGpsWarnImageSource { get; set; }

		public string OdometerDisplay { get; set; }

		public MobileDevice(
			Guid guid, 
			string mobileNumber, 
			string lastAddress, 
			DateTime lastPositionTimeStamp, 
			double x, 
			double y, 
			IAssociatedObject associatedObject, 
			int enabledModules, 
			int lastPositionAccuracy,
			int batteryLevel,
			int communicationIcon,
			int ign,
			int showCarBatConnWarn,
			int showNoGpsWarn,
			int imageID)
		{
			Guid = guid;
			LastAddress = lastAddress;
			LastPositionTimeStamp = lastPositionTimeStamp;
			// Position takes latitude then longitude, so y is used as latitude and x as longitude.
			Location = new Position(y, x);
			AssociatedObject = associatedObject;
			MobileNumber = mobileNumber;
			// With no associated object, the mobile number serves as the title row.
			DisplayRow1 = associatedObject != null ? associatedObject.GetName() : mobileNumber;
			DisplayRow2 = LastAddress;
			// DateTime.MinValue is treated as unset and yields an empty row; otherwise the current
			// culture's short date and time are joined by a space.
			DisplayRow3 = LastPositionTimeStamp == DateTime.MinValue ? "" : LastPositionTimeStamp.ToShortDateString() + " " + LastPositionTimeStamp.ToShortTimeString();
			OdometerDisplay = associatedObject != null ? associatedObject.GetOdometer() : "";

			// Employee is tested before Vehicle; any other object, or null, gets the generic
			// device icon.
			IconImageSource = associatedObject is Employee ? StyleKit.Icons.User : associatedObject is Vehicle ? StyleKit.Icons.Car : StyleKit.Icons.MobileDevice;
			SetAdditionalIconsVector(enabledModules, lastPositionAccuracy, batteryLevel, communicationIcon, ign, showCarBatConnWarn, showNoGpsWarn);

			ImageID = imageID;
		}

		private void SetAdditionalIconsVector(int enabledModules, int lastPositionAccuracy, int batteryLevel, int communicationIcon, int ign, int showCarBatConnWarn, int showNoGpsWarn)
		{
			// Only values above 1 get the warning; 0 and 1 leave it null.
			if (lastPositionAccuracy > 1)
			{
				LastPositionAccuracyImageSource = StyleKit.Icons.Exclamation;
			}
			// -1 skips the check; otherwise a clear bit of value 16 shows the lock, e.g. 15 & 16 =
			// 0 gives the lock, while 31 & 16 = 16 does not.
			if (enabledModules != -1 && (enabledModules & 16) == 0)
			{
				EnabledModulesImageSource = StyleKit.Icons.Lock;
			}

			// Four bands of width 25 cover 0–99, e.g. 60 gives level 3; negative values and 100 or
			// more match no band and leave the icon null.
			if (batteryLevel >= 0 & batteryLevel < 25)
			{
				BatteryLevelImageSource = StyleKit.Icons.BatteryLevel1;
			}
			else if (batteryLevel >= 25 & batteryLevel < 50)
			{
				BatteryLevelImageSource = StyleKit.Icons.BatteryLevel2;
			}
			else if (batteryLevel >= 50 & batteryLevel < 75)
			{
				BatteryLevelImageSource = StyleKit.Icons.BatteryLevel3;
			}
			else if (batteryLevel >= 75 & batteryLevel < 100)
			{
				BatteryLevelImageSource = StyleKit.Icons.BatteryLevel4;
			}

			// Codes other than 1, 2 or 3 leave the communication icon null.
			switch (communicationIcon)
			{
				case 1:
					CommunicationImageSource = StyleKit.Icons.Comm1;
					break;
				case 2:
					CommunicationImageSource = StyleKit.Icons.Comm2;
					break;
				case 3:
					CommunicationImageSource = StyleKit.Icons.Comm3;
					break;
			}

			// These flags must equal exactly 1; any other value, including 2, shows nothing.
			if (ign == 1)
			{
				IgnitionImageSource = StyleKit.Icons.Ignition;
			}
			if (showCarBatConnWarn == 1)
			{
				CarBatConnWarnImageSource = StyleKit.Icons.BatteryDisconnected;
			}
			if (showNoGpsWarn == 1)
			{
				NoGpsWarnImageSource = StyleKit.Icons.SatelliteClose;
			}
		}
	}
}
