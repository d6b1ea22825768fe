using EldaVio.DataModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.Services.Network
{
	public interface IMessageBuilderService
	{
		string BuildMessageToServer(EntryType entryType, Location location, string additionalInfo,
			long appTime, Guid? employeeGuid = null, List<BluetoothDevice> beaconsData = null);
	}
}
