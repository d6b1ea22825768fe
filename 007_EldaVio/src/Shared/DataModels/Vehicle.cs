/*
 * Implements the associated-object contract for a vehicle, reporting its VIN as the name and its
 * odometer as text.
 */
using EldaVio.Globals;
using System;

namespace EldaVio.Shared.DataModels
{
	public class Vehicle : IAssociatedObject
	{
		public Guid Guid { get; set; }
		public string VIN { get; set; }
		public double Odometer { get; set; }

		public Vehicle(Guid guid, string vin, double odometer)
		{
			Guid = guid;
			VIN = vin;
			Odometer = odometer;
		}

		public string GetName()
		{
			return VIN;
		}

		public string GetOdometer()
		{
			// Uses default formatting in the current culture, so 12345.5 may render as "12345.5"
			// or "12345,5".
			return string.Format("{0}", Odometer);
		}
	}
}
