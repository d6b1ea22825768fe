/*
 * Payload of ScenariosObtained: a success flag, the scenario list and whether RFID reading is
 * available.
 */
using System.Collections.Generic;

namespace EldaVio.Globals
{
    public interface IDocReaderInitEvent
    {
        bool IsSuccess { get; }

        IList<Scenario> Scenarios { get; }

        bool IsRfidAvailable { get; }
    }
}
