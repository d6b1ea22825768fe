/*
 * Builds the comma-separated text line that the app sends to the server for one entry, and the
 * layout depends on Config.ServerProtocol. Before building, it tries to recover a missing
 * Config.UniqueID from the key/value repository, first from its own key and then from a stored
 * config backup. Then it appends a version marker, the encoded ID, the entry type, location
 * fields, app time, battery level and, on newer protocols, the employee GUID and beacon readings.
 * The last field is the additional info. Numbers are formatted with the invariant culture so that
 * a decimal comma can never split a field.
 */
using Autofac;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using XLabs.Platform.Device;
using XLabs.Ioc;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;

namespace EldaVio.Shared.Services.Network
{
	public class MessageBuilderService : IMessageBuilderService
	{
		/// <summary>
		/// Resolved once in the constructor and read only by GetBatteryLevel.
		/// </summary>
		private readonly IDevice _device;

		public MessageBuilderService()
		{
			// The IDevice must already be registered with the XLabs resolver when this service is
			// created.
			_device = XLabs.Ioc.Resolver.Resolve<IDevice>();
		}

		public string BuildMessageToServer(EntryType entryType, Location location, string additionalInfo,
			long appTime, Guid? employeeGuid = null, List<BluetoothDevice> beaconsData = null)
		{
			StringBuilder message = new StringBuilder();

			try
			{
				// Invitation verification runs before the device has an ID, so it skips recovery
				// and sends an empty ID field.
				if (entryType != EntryType.VerifyInvitationNumber)
				{
					// If neither lookup finds a value, Config.UniqueID stays as it was and the
					// message is still built with it.
					if (string.IsNullOrEmpty(Config.UniqueID) || Config.UniqueID.Equals(Guid.Empty.ToString()))
					{
						Logger.GetLogger().Error("Trying to send message to server with empty UniqueID");
						var keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();

						var uniqueId = keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(KeyValuePair.Key_UniqueID));
						if (!string.IsNullOrEmpty(uniqueId))
						{
							Config.UniqueID = uniqueId;
							Logger.GetLogger().Warning("UniqueID {UniqueID} retrieved from database", Config.UniqueID);
						}
						else
						{
							var configBackup = keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(KeyValuePair.Key_Config));
							if (!string.IsNullOrEmpty(configBackup))
							{
								// Reads the "Data" tag of the backup, passes it through
								// DecodeData, then reads the "DevIP" tag from the result.
								uniqueId = configBackup.GetXMLTagValue("Data").DecodeData().GetXMLTagValue("DevIP");
								if (!string.IsNullOrEmpty(uniqueId))
								{
									Config.UniqueID = uniqueId;
									Logger.GetLogger().Warning("UniqueID {UniqueID} retrieved from database backup", Config.UniqueID);
								}
							}
						}
					}
				}

				// The first field marks the layout: protocol 34 and above writes 9, 22 to 33
				// writes 8, and anything lower writes 7.
				if (Config.ServerProtocol >= 22)
				{
					if (Config.ServerProtocol >= 34)
					{
						message.Append("9,");
					}
					else
					{
						message.Append("8,");
					}

					message.Append(entryType != EntryType.VerifyInvitationNumber ? Config.UniqueID.Base64Encode() : "").Append(",");
					// Written as hexadecimal, so an entry type with value 26 is sent as "1A".
					message.Append(((int)entryType).ToString("X")).Append(",");
					message.Append(0).Append(",");

					if (location != null && location.HasLocation)
					{
						message.Append((int)location.Type).Append(",");
						message.AppendFormat(CultureInfo.InvariantCulture, "{0:F7}", location.Latitude).Append(",");
						message.AppendFormat(CultureInfo.InvariantCulture, "{0:F7}", location.Longitude).Append(",");
						message.AppendFormat(CultureInfo.InvariantCulture, "{0:F}", location.Speed ?? 0).Append(",");
						message.AppendFormat(CultureInfo.InvariantCulture, "{0:F}", location.Heading ?? 0).Append(",");
						// Milliseconds since the Unix epoch, taken from TimeStamp as it is with no
						// time-zone conversion.
						var time = location.TimeStamp - new DateTime(1970, 1, 1);
						message.AppendFormat(CultureInfo.InvariantCulture, "{0}",
							time.TotalMilliseconds).Append(",");
					}
					else
					{
						// Six zero fields take the place of type, latitude, longitude, speed,
						// heading and time, so the later fields keep their positions.
						message.Append("0,0,0,0,0,0,");
					}

					message.AppendFormat(CultureInfo.InvariantCulture, "{0}", appTime).Append(",");
					// Also hexadecimal: a level of 57 becomes "39", and an unknown level of 255
					// becomes "FF".
					message.Append(GetBatteryLevel().ToString("X")).Append(",");
					// The argument wins over Config.EmployeeGuid, which is used only when no GUID
					// is passed.
					message.Append(employeeGuid ?? Config.EmployeeGuid).Append(",");

					if (Config.ServerProtocol >= 34)
					{
						// Each beacon is written as Type;Id;BatteryVoltage;Temperature;Signal, and
						// beacons are joined with '|'. For two beacons that gives
						// "a;b;c;d;e|f;g;h;i;j".
						if (beaconsData != null && beaconsData.Any())
						{
							bool isFirstItem = true;
							foreach (var beaconData in beaconsData)
							{
								if (isFirstItem)
								{
									isFirstItem = false;
								}
								else
								{
									message.Append('|');
								}

								message.Append(beaconData.Type).Append(";");
								message.Append(beaconData.Id).Append(";");
								message.AppendFormat(CultureInfo.InvariantCulture, "{0}", beaconData.BatteryVoltage).Append(";");
								message.AppendFormat(CultureInfo.InvariantCulture, "{0}", beaconData.Temperature).Append(";");
								message.Append(beaconData.Signal.ToString());
							}
						}

						// The closing comma is written even when there are no beacons, so the
						// field count stays the same.
						message.Append(',');
					}
				}
				else
				{
					// The protocol-7 layout ends after the battery field, with no employee GUID or
					// beacon field.
					message.Append("7,");
					message.Append(entryType != EntryType.VerifyInvitationNumber ? Config.UniqueID.Base64Encode() : "").Append(",");
					message.Append(((int)entryType).ToString("X")).Append(",");
					message.Append(0).Append(",");

					if (location != null && location.HasLocation)
					{
						message.Append((int)location.Type).Append(",");
						message.AppendFormat(CultureInfo.InvariantCulture, "{0:F7}", location.Latitude).Append(",");
						message.AppendFormat(CultureInfo.InvariantCulture, "{0:F7}", location.Longitude).Append(",");
						message.AppendFormat(CultureInfo.InvariantCulture, "{0:F}", location.Speed ?? 0).Append(",");
						message.AppendFormat(CultureInfo.InvariantCulture, "{0:F}", location.Heading ?? 0).Append(",");
						var time = location.TimeStamp - new DateTime(1970, 1, 1);
						message.AppendFormat(CultureInfo.InvariantCulture, "{0}",
							time.TotalMilliseconds).Append(",");
					}
					else
					{
						message.Append("0,0,0,0,0,0,");
					}

					message.AppendFormat(CultureInfo.InvariantCulture, "{0}", appTime).Append(",");
					message.Append(GetBatteryLevel().ToString("X")).Append(",");
				}

				// Temporary-file entry types append additionalInfo as given, and every other type
				// passes it through Base64Encode. This field has no trailing comma.
				message.Append((entryType.Equals(EntryType.AddTemporaryFile) || 
								entryType.Equals(EntryType.AddTemporaryFileChunk) || 
								entryType.Equals(EntryType.AddTemporaryFileChunkWithOffset))
					? additionalInfo
					: additionalInfo.Base64Encode());
			}
			catch (Exception)
			{}

			return message.ToString();
		}

		/// <summary>
		/// Returns 255 when there is no battery object or when the level falls outside 0 to 100.
		/// </summary>
		private int GetBatteryLevel()
		{
			int batteryLevel = 255;
			if (_device.Battery != null)
			{
				batteryLevel = _device.Battery.Level;
			}
			if (batteryLevel < 0 || batteryLevel > 100)
				batteryLevel = 255;

			return batteryLevel;
		}
	}
}
