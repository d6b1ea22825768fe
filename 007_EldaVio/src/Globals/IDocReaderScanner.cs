/*
 * Document scanning contract: show the scanner, with RFID reading optional, or recognize an image
 * stream. A scenario is picked by name, and results come back through ResultsObtained.
 */
using System;
using System.IO;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;

namespace EldaVio.Globals
{
    public interface IDocReaderScanner
    {
        void ShowScanner(bool IsReadRfid);

        void RecognizeImage(Stream stream);

        void SelectScenario(string scenarioName);

        event EventHandler<IDocReaderScannerEvent> ResultsObtained;
    }
}
