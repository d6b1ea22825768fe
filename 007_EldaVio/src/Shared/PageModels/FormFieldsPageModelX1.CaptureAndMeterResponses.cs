/*
 * Captures responses for form fields and builds fixed XML replies for two meter actions, all on
 * the shared page model state. The location handlers read the location service's last known fix:
 * one writes it into a field, the other opens a map page centred on it. Video capture goes through
 * the media plugin, then StreamToFile stores the bytes as a video file record tied to the field
 * and to _outboxItem, and sets the field's value. The two XML builders read their inputs from
 * AllFormFields, and the scales one also from _task.AdditionalInfoParsed. Each returns a
 * ResponseV3 string built by plain concatenation.
 */
using File = EldaVio.Shared.DataModels.DatabaseTables.File;
using Xamarin.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Collections.Generic;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using System.Text;
using EldaVio.Globals;
using EldaVio.Shared.Globals;

namespace EldaVio.Shared.PageModels
{
    public partial class FormFieldsPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Writes the current fix into the field in two forms: Value is a machine-readable
        /// "lat,lon,accuracy" triple, and ValueBehind is a localized three-line text for display.
        /// For example, latitude 32.1, longitude 34.8 and accuracy 5.456 give Value
        /// "32.1,34.8,5.456" and an accuracy line ending "5.46m". When no fix is usable, the field
        /// is left unchanged and only an alert is shown.
        /// </summary>
        private async Task OnAcquireLocation(FormFieldToSend formFieldToSend)
        {
            // With no fix at all, the method alerts and returns before any field value is touched.
            if (!_locationService.HasLocation())
            {
                await MyUtils.AlertAsync(EldaVio.Globals.Strings.NoCurrentLocation, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.OK);
                return;
            }

            // Only the GPS subtype insists that the last fix came from GPS. Any other subtype
            // accepts whatever location type the service holds.
            if (formFieldToSend.SubTypeAsEnum == LocSubType.GPS && _locationService.GetLastKnownLocation().Type != LocationType.GPS)
            {
                await MyUtils.AlertAsync(EldaVio.Globals.Strings.NoGPSLocation, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.OK);
                return;
            }

            // Reading the fix once into loc keeps latitude, longitude and accuracy from the same
            // reading.
            var loc = _locationService.GetLastKnownLocation();
            // Invariant formatting forces '.' as the decimal separator, so the commas in Value
            // only ever separate the three numbers, whatever the device culture. ValueBehind below
            // uses current-culture formatting because it is only shown to the user.
            formFieldToSend.Value = FormattableString.Invariant($"{loc.Latitude},{loc.Longitude},{loc.Accuracy}");
            formFieldToSend.ValueBehind = $"{EldaVio.Globals.Strings.Latitude}: {loc.Latitude}\n" +
                                          $"{EldaVio.Globals.Strings.Longitude}: {loc.Longitude}\n" +
                                          $"{EldaVio.Globals.Strings.Accuracy}: {loc.Accuracy:0.##}m";
        }

        /// <summary>
        /// Opens the map page modally, centred on the last known fix. It passes the field's current
        /// Value, its MinLength and MaxLength, the icon set id, and whether the configured user
        /// type is Manager. The method itself never writes to ffts.
        /// </summary>
        private async Task OnLocations(long iconSetId, FormFieldToSend ffts)
        {
            // Like OnAcquireLocation, the method refuses to open the map without a fix, so the map
            // page is never built without a centre position.
            if (!_locationService.HasLocation())
            {
                await MyUtils.AlertAsync(EldaVio.Globals.Strings.NoCurrentLocation, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.OK);
                return;
            }


            // Latitude and longitude come from two separate GetLastKnownLocation calls here rather
            // than from one saved fix.
            await _navigation.PushModalAsyncSingle(
                new MapPage(
                    Config.UserType == UserType.Manager,
                    new Xamarin.Forms.Maps.Position(_locationService.GetLastKnownLocation().Latitude, _locationService.GetLastKnownLocation().Longitude), "", "", true,
                    ffts.Value,
                    ffts.MinLength, ffts.MaxLength, iconSetId));
        }

        /// <summary>
        /// Records a video through the media plugin and hands its stream to StreamToFile, which
        /// stores the bytes and sets the field value. Afterwards the plugin's copy on disk is
        /// deleted. The desired length is MaxLength in seconds, or 120 when MaxLength is null; for
        /// example, MaxLength 30 asks for a 30-second clip. Every failure is tracked and logged,
        /// and none is rethrown or shown to the user.
        /// </summary>
        private async Task OnCaptureVideo(FormFieldToSend formFieldToSend)
        {
            try
            {

                // The plugin must be initialized before TakeVideoAsync is called.
                await CrossMedia.Current.Initialize();

                // The capture call is run on the main thread. The using block disposes the
                // returned media file only after its stream has been copied and its path deleted.
                using (var file = await Device.InvokeOnMainThreadAsync(() => CrossMedia.Current.TakeVideoAsync(new StoreVideoOptions
                {
                    DesiredLength = TimeSpan.FromSeconds(formFieldToSend.MaxLength ?? 120)
                })))
                {
                    await MyUtils.TaskDelayWaitingForMainActivity();

                    // A null result means no video came back, such as when the user cancels. The
                    // field is then left as it was.
                    if (file == null)
                        return;

                    // The return value of StreamToFile is ignored, because it catches and logs its
                    // own failures.
                    StreamToFile(file.GetStream(), formFieldToSend);

                    try
                    {
                        // The bytes are already stored by now, so a failed delete is only logged.
                        // The field keeps its new value.
                        System.IO.File.Delete(file.Path);
                    }
                    catch (Exception e)
                    {
                        // This inner catch tags its event "GalleryPageModel". The outer catch uses
                        // "FormFieldsPageModel", so the two failure points can be told apart in
                        // tracking.
                        MyUtils.TrackEvent("GalleryPageModel", "TakeVideo1:" + e.Message, "Exception Occurred");
                        Logger.GetLogger().Error(e, "In OnCaptureVideo");
                    }
                }
            }
            catch (Exception e)
            {
                // The outer catch covers initialization, the capture itself and anything that
                // escapes the inner block.
                MyUtils.TrackEvent("FormFieldsPageModel", "TakeVideo2:" + e.Message, "Exception Occurred");
                Logger.GetLogger().Error(e, "In OnCaptureVideo 2");
            }
        }

        /// <summary>
        /// Reads the whole stream into memory and builds a Video file record from it. The record
        /// gets a new Guid and links to the field's Guid and to _outboxItem's Guid. It is saved
        /// through _filesService and appended to the field's Files, and the field's Value and
        /// ValueBehind are set. The method returns false on every path, on success and on exception
        /// alike.
        /// </summary>
        bool StreamToFile(System.IO.Stream stream, FormFieldToSend formFieldToSend)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Rewinding assumes a seekable stream. A stream that cannot seek throws here,
                    // and the catch below then leaves the field unchanged.
                    stream.Position = 0;
                    stream.CopyTo(ms);

                    // The source stream is closed here. The caller must not read it again, though
                    // its own using block still disposes the media file.
                    stream.Close();
                    stream.Dispose();

                    byte[] data = ms.ToArray();
                    
                    // One timestamp feeds both the record time and the file name, so the two
                    // always agree.
                    var currentDateTime = MyUtils.GetCurrentDateTime(clockShift: true, fixInaccurateClock: false);
                    // The name is built from the timestamp as day, month, four-digit year, hours,
                    // minutes and seconds, followed by ".mp4". Two captures in the same second
                    // therefore get the same name, though each record has its own Guid.
                    var file = new File(Guid.NewGuid(), formFieldToSend.Guid, _outboxItem.Guid, data, null, FileType.Video, currentDateTime, null,
                        currentDateTime.ToString("ddMMyyyyHHmmss") + ".mp4", -1, formFieldToSend.AdditionalSettings, "");

                    // The list is created only when missing. Earlier files are kept, so repeated
                    // captures append to Files while Value below points only to the newest one.
                    if (formFieldToSend.Files == null)
                    {
                        formFieldToSend.Files = new List<File>();
                    }

                    // The record is passed by ref, so the lines below use whatever instance the
                    // service leaves in the variable.
                    _filesService.Insert(ref file);
                    // Data is cleared only after the insert has stored the bytes. The copy kept in
                    // Files then holds metadata without the video content.
                    file.Data = null;
                    formFieldToSend.Files.Add(file);

                    // Value pairs the field Guid with the stored name, shaped like "<field
                    // guid>_<timestamp>.mp4".
                    formFieldToSend.Value = $"{file.FormFieldGuid}_{file.Name}";
                    formFieldToSend.ValueBehind = EldaVio.Globals.Strings.VideoCaptured;

                    data = null;
                }
            }
            catch (Exception exc)
            {
                MyUtils.TrackEvent("FormFieldsPageModel", "StreamToFile:" + exc.Message, "Exception Occurred");
                Logger.GetLogger().Error(exc, "In StreamToFile");
            }


            // The result does not report whether the file was stored. Callers learn that only from
            // the field's Files and Value.
            return false;
        }
        /// <summary>
        /// Collects five values from AllFormFields by field ID and returns a ResponseV3 XML string.
        /// The reply sets CurrentMeter to code plus number, carries the saved code and number and
        /// the previous meter, and resets MeterAction to fixed text with ValueBehind 0. It also
        /// blanks a long list of meter, table, log and file fields. It requires a field with ID
        /// "MeterAction", because that field's ValueBehind is read on both return paths.
        /// </summary>
        private string SYTERIA_GetUpdateMeterResponse()
        {
            // Each variable stays null when its field ID is absent from AllFormFields.
            string meterNumber = null, meterCode = null, meterCodeSaved = null;
            FormFieldToSend updateMeterAction = null;
            string previousMeterNumber = null;

            // IDs are matched exactly and case-sensitively. If an ID appears more than once, the
            // last occurrence wins.
            foreach (var ffts in AllFormFields)
            {
                switch (ffts.ID)
                {
                    case "CurrentMeter":
                        meterNumber = ffts.Value;
                        break;
                    case "UpdateNewMeterCode":
                        meterCode = ffts.Value;
                        // The code is normalized to at least four digits: empty or null becomes
                        // "0000", and "12" becomes "0012". PadLeft never truncates, so "12345"
                        // stays five characters long.
                        if (string.IsNullOrEmpty(meterCode)) meterCode = "0000";
                        else meterCode = meterCode.PadLeft(4, '0');
                        break;
                    case "UpdateNewMeterNumber":
                        // The value of the UpdateNewMeterNumber field feeds meterCodeSaved. That
                        // variable supplies both the UpdateNewMeterNumber and
                        // UpdateNewMeterNumberSaved values in the reply.
                        meterCodeSaved = ffts.Value;
                        break;
                    case "MeterAction":
                        updateMeterAction = ffts;
                        break;
                    case "PreviousMeterSaved":
                        previousMeterNumber = ffts.Value;
                        break;
                    default: break;
                }
            }

            // Only a number of 9 to 12 characters takes this branch. That is room for an
            // 8-character tail plus a prefix of 1 to 4 characters. Null, empty, 8-or-shorter or
            // 13-or-longer values fall through to the second reply.
            if (!string.IsNullOrEmpty(meterCodeSaved) && meterCodeSaved.Length > 8 && meterCodeSaved.Length <= 12)
            {
                // The prefix before the last 8 characters is padded and compared with the code.
                // With code "0012" and number "1212345678", prefix "12" pads to "0012" and
                // matches, so the number becomes "12345678" and CurrentMeter becomes
                // "001212345678". With number "3412345678", "0034" does not match, so the number
                // stays whole and CurrentMeter becomes "00123412345678".
                if (string.Equals(meterCodeSaved.Substring(0, meterCodeSaved.Length - 8).PadLeft(4,'0'), meterCode))
                    meterCodeSaved = meterCodeSaved.Substring(meterCodeSaved.Length - 8);
                // This branch returns even when the prefix does not match. It differs from the
                // later reply only by the extra UpdateNewMeterNumber field.
                // UpdateNewMeterActionSaved is "2" only when MeterAction's ValueBehind is exactly
                // "2", and "1" otherwise. PreviousMeterSaved falls back to CurrentMeter when no
                // previous value was saved.
                return "<?xml version=\"1.0\" encoding=\"utf-16\"?>"
            + "<ResponseV3 xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
            + "<MessageV3></MessageV3><ReturnValueV3>"
            + "<Fields>"

            + "<Field>"
            + "<ID>CurrentMeter</ID>"
            + "<Value>" + meterCode + meterCodeSaved + "</Value>"
            + "</Field>"

            + "<Field>"
            + "<ID>UpdateNewMeterNumber</ID>"
            + "<Value>" + meterCodeSaved + "</Value>"
            + "</Field>"

            + "<Field>"
            + "<ID>UpdateNewMeterActionSaved</ID>"
            + "<Value>" + (string.Equals(updateMeterAction.ValueBehind, "2") ? "2" : "1") + "</Value>"
            + "</Field>"

            + "<Field>"
            + "<ID>PreviousMeterSaved</ID>"
            + "<Value>" + (string.IsNullOrEmpty(previousMeterNumber) ? meterNumber : previousMeterNumber) + "</Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MeterAction</ID>"
            + "<Value>קריאת מונה</Value>"
            + "<ValueBehind>0</ValueBehind>"
            + "</Field>"
            + "<Field>"
            + "<ID>DeviceCodeId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>DeviceNumberId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MroNumberId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>DeviceStatusId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>LocationId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>NotesId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>LastReadingId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>LastReadingCodeId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>PlaceDeviceId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>PlaceKeyId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileMeterLog1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileMeterLog2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileMeterLog3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput1Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput2Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput3Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterResult1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterResult2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterResult3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>StatusReadMeter1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>StatusReadMeter2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>StatusReadMeter3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDSTPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDSTNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDSTUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableTOUPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableTOUNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableTOUUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableHolidayPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableHolidayNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableHolidayUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDisplayPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDisplayNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDisplayUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableGeneralPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableGeneralNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableGeneralUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FilePhoneClockOnReadMeter</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>PhoneClockOnReadMeter</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MeterLog1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput1Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterResult1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MeterLog2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput2Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterResult2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MeterLog3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput3Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterResult3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>UpdateNewMeterNumberSaved</ID>"
            + "<Value>" + meterCodeSaved + "</Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>UpdateNewMeterCodeSaved</ID>"
            + "<Value>" + meterCode + "</Value>"
            + "</Field>"

            + "</Fields>"
            + "<ShortText>בצע</ShortText>"
            + "<LongText/>"
            + "<Value>0</Value>"
            + "</ReturnValueV3>"
            + "</ResponseV3>";
            
            }

            // This reply is used when the number is missing or outside 9 to 12 characters. It has
            // the same fields as the branch above, minus UpdateNewMeterNumber, and the number is
            // used unstripped. C# concatenation treats null as empty, so a missing number gives
            // CurrentMeter as just the code, such as "0012". An empty UpdateNewMeterNumberSaved
            // value results.
            return "<?xml version=\"1.0\" encoding=\"utf-16\"?>"
            + "<ResponseV3 xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
            + "<MessageV3></MessageV3><ReturnValueV3>"
            + "<Fields>"

            + "<Field>"
            + "<ID>CurrentMeter</ID>"
            + "<Value>" + meterCode + meterCodeSaved + "</Value>"
            + "</Field>"

            + "<Field>"
            + "<ID>UpdateNewMeterActionSaved</ID>"
            + "<Value>" + (string.Equals(updateMeterAction.ValueBehind, "2") ? "2" : "1") + "</Value>"
            + "</Field>"

            + "<Field>"
            + "<ID>PreviousMeterSaved</ID>"
            + "<Value>" + (string.IsNullOrEmpty(previousMeterNumber) ? meterNumber : previousMeterNumber) + "</Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MeterAction</ID>"
            + "<Value>קריאת מונה</Value>"
            + "<ValueBehind>0</ValueBehind>"
            + "</Field>"
            + "<Field>"
            + "<ID>DeviceCodeId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>DeviceNumberId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MroNumberId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>DeviceStatusId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>LocationId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>NotesId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>LastReadingId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>LastReadingCodeId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>PlaceDeviceId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>PlaceKeyId</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileMeterLog1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileMeterLog2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileMeterLog3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput1Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput2Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterOutput3Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterResult1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterResult2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FileReadMeterResult3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>StatusReadMeter1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>StatusReadMeter2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>StatusReadMeter3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDSTPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDSTNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDSTUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableTOUPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableTOUNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableTOUUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableHolidayPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableHolidayNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableHolidayUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDisplayPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDisplayNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableDisplayUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableGeneralPrevious</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableGeneralNew</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>TableGeneralUpdateResult</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>FilePhoneClockOnReadMeter</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>PhoneClockOnReadMeter</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MeterLog1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput1Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterResult1</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MeterLog2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput2Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterResult2</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>MeterLog3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterOutput3Verification</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>ReadMeterResult3</ID>"
            + "<Value></Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>UpdateNewMeterNumberSaved</ID>"
            + "<Value>" + meterCodeSaved + "</Value>"
            + "</Field>"
            + "<Field>"
            + "<ID>UpdateNewMeterCodeSaved</ID>"
            + "<Value>" + meterCode + "</Value>"
            + "</Field>"

            + "</Fields>"
            + "<ShortText>בצע</ShortText>"
            + "<LongText/>"
            + "<Value>0</Value>"
            + "</ReturnValueV3>"
            + "</ResponseV3>";
        }

        /// <summary>
        /// Builds a ResponseV3 XML string with one group of three fields per scale of the current
        /// meter. The groups are Scale{n}ID, NumberOfDigitScale{n}ID and an empty
        /// Scale{n}ReadingID. Scales are taken from _task.AdditionalInfoParsed entries keyed
        /// "&lt;meter&gt;|&lt;scale&gt;". If either the meter number or the parsed info is null,
        /// the Fields element is returned empty.
        /// </summary>
        string SYTERIA_GetReadMeterScalesResponse()
        {
            string meterNumber = null;

            foreach (var ffts in AllFormFields)
            {
                // Every field is scanned, so the last "CurrentMeter" wins when there are several.
                if (ffts.ID == "CurrentMeter")
                {
                    meterNumber = ffts.Value;
                }
            }

            string fieldScalesStr = "";
            if (meterNumber != null && _task.AdditionalInfoParsed != null)
            {
                // The default of 8 digits applies whenever a scale has no "NumberDigitId" entry,
                // and to every placeholder scale.
                int defaultNumberOfDigitScale = 8;
                StringBuilder sb = new StringBuilder();
                int scaleIndex = 0;
                foreach (var kvp in _task.AdditionalInfoParsed)
                {
                    // The "|" separator keeps meter "123" from matching key "1234|A", while key
                    // "123|A" matches. The Replace below removes every occurrence of "123|" in the
                    // key, not just the leading one.
                    if (kvp.Key.StartsWith(meterNumber + "|"))
                    {
                        // Scales are numbered from 1 in the dictionary's enumeration order, so the
                        // numbering follows that order and not the scale names.
                        scaleIndex++;
                        int numberOfDigitScale = defaultNumberOfDigitScale;
                        if (kvp.Value != null)
                            foreach (var tup in kvp.Value)
                            {
                                // Only the first tuple whose Item1 is exactly "NumberDigitId"
                                // counts, and its Item3 holds the digit count.
                                if (string.Equals(tup.Item1, "NumberDigitId"))
                                {
                                    // A failed parse sets the count to 0, not back to the default.
                                    // For example, Item3 "x" yields NumberOfDigitScale 0.
                                    int.TryParse(tup.Item3, out numberOfDigitScale);
                                    break;
                                }
                            }

                        sb.Append(
                                    "<Field>"
                                    + $"<ID>Scale{scaleIndex}ID</ID>"
                                    + $"<Value>{kvp.Key.Replace(meterNumber + "|", "")}</Value>"
                                    + "</Field>"
                                    + "<Field>"
                                    + $"<ID>NumberOfDigitScale{scaleIndex}ID</ID>"
                                    + $"<Value>{numberOfDigitScale}</Value>"
                                    + "</Field>"
                                    + "<Field>"
                                    + $"<ID>Scale{scaleIndex}ReadingID</ID>"
                                    + $"<Value></Value>"
                                    + "</Field>"
                                    );
                    }
                }

                // This runs only when no key matched the meter. It emits Scale1 through Scale11 as
                // blank placeholders with the default digit count, so eleven groups of three
                // fields are returned.
                if (scaleIndex == 0)
                {
                    for (int i = scaleIndex; i < 11; i++)
                    {
                        sb.Append(
                                    "<Field>"
                                    + $"<ID>Scale{i + 1}ID</ID>"
                                    + $"<Value></Value>"
                                    + "</Field>"
                                    + "<Field>"
                                    + $"<ID>NumberOfDigitScale{i + 1}ID</ID>"
                                    + $"<Value>{defaultNumberOfDigitScale}</Value>"
                                    + "</Field>"
                                    + "<Field>"
                                    + $"<ID>Scale{i + 1}ReadingID</ID>"
                                    + $"<Value></Value>"
                                    + "</Field>"
                                    );
                    }
                }

                fieldScalesStr = sb.ToString();
            }

            // The scale fields are wrapped in the same ResponseV3 envelope as the meter update
            // reply. The envelope has a fixed Hebrew ShortText, an empty LongText and return Value
            // 0.
            return "<?xml version=\"1.0\" encoding=\"utf-16\"?>"
                            + "<ResponseV3 xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
                            + "<MessageV3></MessageV3><ReturnValueV3>"
                            + "<Fields>"

                            + fieldScalesStr

                            + "</Fields>"
                            + "<ShortText>הצג סקאלות</ShortText>"
                            + "<LongText/>"
                            + "<Value>0</Value>"
                            + "</ReturnValueV3>"
                            + "</ResponseV3>";
        }
    }
}
