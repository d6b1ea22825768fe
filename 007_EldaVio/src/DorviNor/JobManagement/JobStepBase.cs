/*
 * Holds the record of one job step: its type, status and result code with matching text fields,
 * UTC start and end times, output and error file paths with their contents, and the current and
 * target table names it works on. GetResultText turns ResultCode into a display string from
 * EldaVio.Globals.Strings and falls back to the stored ResultCodeTxt for codes it has no case for.
 */
using System;

namespace DorviNor.JobManagement
{
    public class JobStepBase
    {
        /// <summary>
        /// Each enum field is paired with a text field, and nothing in this class keeps the two in
        /// step, so whoever fills a step sets both.
        /// </summary>
        public StepType Type;
        public string TypeTxt;
        public ResultCodes ResultCode;
        public string ResultCodeTxt;
        public StepStatus Status;
        public string StatusTxt;
        public int InnerErrorCode;

        /// <summary>
        /// These stay at DateTime.MinValue until assigned.
        /// </summary>
        public DateTime UtcStarted;
        public DateTime UtcEnded;

        public string OutputFilePath;
        public string OutputFileContent;
        public string ErrorFilePath;
        public string ErrorFileContent;

        /// <summary>
        /// Current and target names for each table kind (TOU, DST, holiday, display, general); TOU
        /// keeps both an active and a passive current name.
        /// </summary>
        public string CurrentTOUActiveTableName;
        public string CurrentTOUPassiveTableName;
        public string TargetTOUTableName;
        public string CurrentDSTTableName;
        public string TargetDSTTableName;
        public string CurrentHolidayTableName;
        public string TargetHolidayTableName;
        public string CurrentDisplayTableName;
        public string TargetDisplayTableName;
        public string CurrentGeneralTableName;
        public string TargetGeneralTableName;
        public long MinutesDifference;
        /// <summary>
        /// Both are null until a time has been set.
        /// </summary>
        public DateTime? MeterTime;
        public DateTime? DeviceTime;

        /// <summary>
        /// Single-table counterparts of the per-kind names above, plus the path of the table file.
        /// </summary>
        public string TableToUpdateTxt;
        public string CurrentTableName;
        public string TargetTableName;
        public string TableFilePath;

        /// <summary>
        /// Apart from Success at 0, step codes start at 10001, which keeps them apart from
        /// Job.ResultCodes values 0 to 2.
        /// </summary>
        public enum ResultCodes
        {
            Success = 0,
            IncorrectSerialNumber = 10001,
            NoSerialPortAvailable = 10002,
            DeviceNotImplemented = 10003,
            CommunicationTypeNotImplemented = 10004,
            UnexpectedError = 10005,
            NotConnected = 10006,
            InvalidTableType = 10007,
            ReadingDataError = 10008,
            UpdatingTableError = 10009,
            UnableToConnect = 10010,
            UpdatingClockError = 10011,
            SerialNumberNotFound = 10012,
        }

        public string GetResultText()
        {
            switch(ResultCode)
            {
                case ResultCodes.Success:
                    return EldaVio.Globals.Strings.Success;
                case ResultCodes.IncorrectSerialNumber:
                    return EldaVio.Globals.Strings.DorviNorResultIncorrectSerialNumber;
                case ResultCodes.NoSerialPortAvailable:
                    return EldaVio.Globals.Strings.DorviNorResultNoSerialPortAvailable;
                case ResultCodes.DeviceNotImplemented:
                    return EldaVio.Globals.Strings.DorviNorResultDeviceNotImplemented;
                case ResultCodes.CommunicationTypeNotImplemented:
                    return EldaVio.Globals.Strings.DorviNorResultCommunicationTypeNotImplemented;
                case ResultCodes.UnexpectedError:
                    return EldaVio.Globals.Strings.DorviNorResultUnexpectedError;
                case ResultCodes.NotConnected:
                    return EldaVio.Globals.Strings.DorviNorResultNotConnected;
                case ResultCodes.InvalidTableType:
                    return EldaVio.Globals.Strings.DorviNorResultInvalidTableType;
                case ResultCodes.ReadingDataError:
                    return EldaVio.Globals.Strings.DorviNorResultReadingDataError;
                case ResultCodes.UpdatingTableError:
                    return EldaVio.Globals.Strings.DorviNorResultUpdatingTableError;
                case ResultCodes.UnableToConnect:
                    return EldaVio.Globals.Strings.DorviNorResultUnableToConnect;
                // UpdatingClockError, SerialNumberNotFound and any value outside the enum land
                // here and return ResultCodeTxt as stored, which is null if it was never set.
                default:
                    return ResultCodeTxt;
            }
        }
    } //JobStepBase
} //DorviNor.JobManagement
