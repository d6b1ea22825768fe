/*
 * POI kind bits; PointOfInterest and Client are other names for POI and Customer, and PoiClient,
 * 3, holds both.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum PoiType
    {
        None = 0,
        POI = 1,
        Customer = 2,
        Polygon = 4,
        DistributionCenter = 8,
        DistributionArea = 16,
        PointOfInterest = POI,
        Client = Customer,
        PoiClient = POI | Customer,
    }
}
