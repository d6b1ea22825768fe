/*
 * Wraps a list of scenarios in an observable collection so a page can bind to it and see later
 * additions.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Collections;
using System.Net.Http;
using ZXing;
using ZXing.Common;
using ZXing.Mobile;
using System.Net.Http.Headers;
using Microsoft.AppCenter.Crashes;
using EldaVio.Globals;

namespace EldaVio.PageModels
{
	public class DocumentReaderScannerPageModelX1
	{
        /// <summary>
        /// Filled from the constructor argument in the same order.
        /// </summary>
        public ObservableCollection<EldaVio.Globals.Scenario> Scenarios { get; set; } = new ObservableCollection<EldaVio.Globals.Scenario>();

        public DocumentReaderScannerPageModelX1(IList<EldaVio.Globals.Scenario> scenarios)
        {
            foreach (var scenario in scenarios)
            {
                Scenarios.Add(scenario);
            }
        }
    }
}
