/*
 * Starts the document reader with extra settings; results arrive through ScenariosObtained as an
 * IDocReaderInitEvent.
 */
using System;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;

namespace EldaVio.Globals
{
    public interface IDocReaderInit
    {
        void InitDocReader(string additionalSettings);

        event EventHandler<IDocReaderInitEvent> ScenariosObtained;
    }
}
