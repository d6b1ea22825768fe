/*
 * Initializes the document reader SDK with a license read from the app's assets and reports the
 * outcome through ScenariosObtained. InitDocReader stores the JSON settings and starts
 * initialization. The SDK later calls OnInitCompleted on this object, which is why the class
 * derives from Java.Lang.Object. On success the callback maps the settings' blur options to
 * numeric field ids, writes a de-personalization JSON into the reader's CustomParams, then copies
 * the available scenarios and RFID availability into the event. The event is raised on failure
 * too, with only IsSuccess set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Lorbevel.Documentreader.Api;
using Com.Lorbevel.Documentreader.Api.Completions;
using Com.Lorbevel.Documentreader.Api.Errors;
using Com.Lorbevel.Documentreader.Api.Results;
using Newtonsoft.Json;
using EldaVio.DataModels.DatabaseTables.Forms;
using EldaVio.Globals;
using Org.Json;

[assembly: Xamarin.Forms.Dependency(typeof(EldaVio.Droid.Dependencies.DocReaderInit))]
namespace EldaVio.Droid.Dependencies
{
    public class DocReaderInit : Java.Lang.Object, IDocReaderInit, IDocumentReaderInitCompletion
    {
        /// <summary>
        /// Raised once per completion callback; Scenarios stays null when initialization fails.
        /// </summary>
        public event EventHandler<IDocReaderInitEvent> ScenariosObtained;
        /// <summary>
        /// Held from InitDocReader until the completion callback reads it; a later InitDocReader
        /// call replaces it.
        /// </summary>
        private string _additionalSettings;

        public DocReaderInit() { }

        public void InitDocReader(string additionalSettings)
        {
            Logger.GetLogger().Information("Native Android InitDocReader");

            // Must be stored before InitReader, since the completion callback reads this field.
            _additionalSettings = additionalSettings;

            InitReader();
        }

        protected void InitReader()
        {
            byte[] license = null;
            // The asset is copied whole into a byte array; the StreamReader is used only for its
            // underlying stream.
            using (var sr = new StreamReader(Application.Context.Assets.Open("regula.license")))
            {
                using (var stream = new MemoryStream())
                {
                    sr.BaseStream.CopyTo(stream);
                    license = stream.ToArray();
                }
            }

            // Passing this instance as the completion makes the SDK call OnInitCompleted when it
            // finishes.
            DocumentReader.Instance().InitializeReader(Application.Context, license, this);
        }

        public void OnInitCompleted(bool success, DocumentReaderException error)
        {
            var eventArgs = new DocReaderInitEvent { IsSuccess = success };

            if (success)
            {
                // Set blur arameters
                if (!string.IsNullOrEmpty(_additionalSettings))
                {
                    try
                    {
                        // Bad JSON throws here and is logged below. Scenarios and the event still
                        // follow, and CustomParams is left unchanged.
                        IDRecognitionAdditionalSettings additionalParams = JsonConvert.DeserializeObject<IDRecognitionAdditionalSettings>(_additionalSettings);
                        if (additionalParams != null)
                        {
                            // Sets drop repeats: choosing both MrzIdentityCardNumber and
                            // MrzUniqueSpecificData adds 459, 2, 27 and 2, leaving {459, 2, 27}.
                            // Values with no matching case are ignored.
                            bool allTextFields = false;
                            HashSet<int> textFieldsToBlur = new HashSet<int>();
                            if (additionalParams.TextFieldsToBlur != null)
                            {
                                foreach (var textFieldToBlur in additionalParams.TextFieldsToBlur)
                                {
                                    // https://docs.regulaforensics.com/develop/doc-reader-sdk/amd-ios/search/Constants/TextFieldID.html#/c:@T@RGLTextFieldID@RGL_TFID_PTERSONAL_NUMBER
                                    switch (textFieldToBlur)
                                    {
                                        // Each option adds one or two fixed ids, passed to the
                                        // reader as they are; the "All" option sets a flag
                                        // instead.
                                        case (int)TextFieldType.BlurTextFieldPapersOrg: textFieldsToBlur.Add(17); break;
                                        case (int)TextFieldType.BlurTextFieldAll: allTextFields = true; break;
                                        case (int)TextFieldType.BlurTextFieldMrzAdditionalOptionalData: textFieldsToBlur.Add(24); break;
                                        case (int)TextFieldType.BlurTextFieldMrzOptionalData: textFieldsToBlur.Add(443); break;
                                        case (int)TextFieldType.BlurTextFieldMrzIinDocNumber: textFieldsToBlur.Add(5); break;
                                        case (int)TextFieldType.BlurTextFieldMrzDateOfBirth: textFieldsToBlur.Add(3); break;
                                        case (int)TextFieldType.BlurTextFieldMrzNationality: textFieldsToBlur.Add(4); break;
                                        case (int)TextFieldType.BlurTextFieldMrzDateOfExpiry: textFieldsToBlur.Add(129); break;
                                        case (int)TextFieldType.BlurTextFieldMrzSex: textFieldsToBlur.Add(9); textFieldsToBlur.Add(645); break;
                                        case (int)TextFieldType.BlurTextFieldMrzCountry: textFieldsToBlur.Add(497); break;
                                        case (int)TextFieldType.BlurTextFieldPersonalNumber: textFieldsToBlur.Add(38); break;
                                        case (int)TextFieldType.BlurTextFieldMrzIssuingCountry: textFieldsToBlur.Add(8); textFieldsToBlur.Add(650); break;
                                        case (int)TextFieldType.BlurTextFieldMrzIdentityCardNumber: textFieldsToBlur.Add(459); textFieldsToBlur.Add(2); break;
                                        case (int)TextFieldType.BlurTextFieldMrzName: textFieldsToBlur.Add(10); break;
                                        case (int)TextFieldType.BlurTextFieldMrzUniqueIdentityNumber: textFieldsToBlur.Add(11); break;
                                        case (int)TextFieldType.BlurTextFieldMrzUniqueSpecificData: textFieldsToBlur.Add(27); textFieldsToBlur.Add(2); break;
                                        case (int)TextFieldType.BlurTextFieldMrzTravelDocNumber: textFieldsToBlur.Add(7); break;
                                        case (int)TextFieldType.BlurTextFieldMrzTravelDocType: textFieldsToBlur.Add(6); break;
                                        case (int)TextFieldType.BlurTextFieldMrzVisaType: textFieldsToBlur.Add(12); break;
                                    }
                                }
                            }

                            bool allGraphicFields = false;
                            HashSet<int> graphicFieldsToBlur = new HashSet<int>();
                            if (additionalParams.GraphicFieldsToBlur != null)
                            {
                                foreach (var graphicFieldToBlur in additionalParams.GraphicFieldsToBlur)
                                {
                                    // https://docs.regulaforensics.com/develop/doc-reader-sdk/amd-ios/search/Constants/GraphicFieldID.html#/c:@T@RGLGraphicFieldID@RGL_GFID_PORTRAIT
                                    switch (graphicFieldToBlur)
                                    {
                                        // As for text fields, "All" only sets a flag and each
                                        // other option adds one fixed id.
                                        case (int)GraphicFieldType.BlurGraphicFieldAll: allGraphicFields = true; break;
                                        case (int)GraphicFieldType.BlurGraphicFieldDocSignport: graphicFieldsToBlur.Add(209); break;
                                        case (int)GraphicFieldType.BlurGraphicFieldVisa: graphicFieldsToBlur.Add(210); break;
                                        case (int)GraphicFieldType.BlurGraphicFieldFaceportrait: graphicFieldsToBlur.Add(201); break;
                                        case (int)GraphicFieldType.BlurGraphicFieldImagequalityPortrait: graphicFieldsToBlur.Add(211); break;
                                    }
                                }
                            }


                            // Four shapes of JSON are built. With both id sets filled, e.g. text
                            // {3, 4} and graphic {201}, the result is {"dePersonalize":
                            // [{"textFieldTypes": [3,4]},{"graphicFieldTypes": [201]}]} and both
                            // "all" flags are left out.
                            if (textFieldsToBlur.Count > 0 && graphicFieldsToBlur.Count > 0)
                            {
                                DocumentReader.Instance().ProcessParams().CustomParams =
                                    new JSONObject($"{{\"dePersonalize\": [{{\"textFieldTypes\": [{string.Join(",", textFieldsToBlur)}]}},{{\"graphicFieldTypes\": [{string.Join(",", graphicFieldsToBlur)}]}}]}}");
                            }
                            else if (textFieldsToBlur.Count > 0)
                            {
                                // Only text ids: an allGraphicFields entry comes first if that
                                // flag is set, and allTextFields is not written because explicit
                                // text ids exist.
                                DocumentReader.Instance().ProcessParams().CustomParams =
                                   new JSONObject($"{{\"dePersonalize\": [{(allGraphicFields ? "{\"allGraphicFields\":true}," : "")}{{\"textFieldTypes\": [{string.Join(",", textFieldsToBlur)}]}}]}}");
                            }
                            else if (graphicFieldsToBlur.Count > 0)
                            {
                                // Only graphic ids: the mirror case, with an allTextFields entry
                                // prepended when that flag is set.
                                DocumentReader.Instance().ProcessParams().CustomParams =
                                   new JSONObject($"{{\"dePersonalize\": [{(allTextFields ? "{\"allTextFields\":true}," : "")}{{\"graphicFieldTypes\": [{string.Join(",", graphicFieldsToBlur)}]}}]}}");
                            }
                            else
                            {
                                // No ids at all: only the flags decide, and with neither flag set
                                // CustomParams is not touched.
                                if (allGraphicFields && allTextFields)
                                {
                                    DocumentReader.Instance().ProcessParams().CustomParams =
                                        new JSONObject("{\"dePersonalize\":[{\"allTextFields\":true},{\"allGraphicFields\":true}]}");
                                }
                                else if (allTextFields)
                                {
                                    DocumentReader.Instance().ProcessParams().CustomParams =
                                        new JSONObject("{\"dePersonalize\":[{\"allTextFields\":true}]}");
                                }
                                else if (allGraphicFields)
                                {
                                    DocumentReader.Instance().ProcessParams().CustomParams =
                                        new JSONObject("{\"dePersonalize\":[{\"allGraphicFields\":true}]}");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.GetLogger().Error(ex, "unable to set blur parameters of id recognition");
                    }
                }

                Logger.GetLogger().Information($"Document Reader Recognition - Initialization sucessfully");
                // Each Scenario copies just Name and Description from an SDK scenario.
                IList<Scenario> scenarios = new List<Scenario>();

                foreach (DocumentReaderScenario docReaderScenario in DocumentReader.Instance().AvailableScenarios)
                {
                    var newScenario = new Scenario
                    {
                        Name = docReaderScenario.Name,
                        Description = docReaderScenario.Description
                    };
                    scenarios.Add(newScenario);
                }
                eventArgs.Scenarios = scenarios;
                // RFID availability is read from the SDK at this moment.
                eventArgs.IsRfidAvailable = DocumentReader.Instance().IsRFIDAvailableForUse;
            }
            else
            {
                // On failure eventArgs carries only IsSuccess false.
                Logger.GetLogger().Error($"Document Reader Recognition - Initialization failed with error: {error}");
            }

            // Raised on both paths, after CustomParams has been set, so handlers run with the
            // final settings in place.
            ScenariosObtained.Invoke(this, eventArgs);
        }
    }
    /// <summary>
    /// Event data for ScenariosObtained; OnInitCompleted fills Scenarios and IsRfidAvailable only
    /// on success.
    /// </summary>
    public class DocReaderInitEvent : EventArgs, IDocReaderInitEvent
    {
        public IList<Scenario> Scenarios { get; set; }
        public bool IsSuccess { get; set; }
        public bool IsRfidAvailable { get; set; }

        public DocReaderInitEvent() { }
    }
}
