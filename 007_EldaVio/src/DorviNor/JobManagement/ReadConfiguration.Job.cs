/*
 * Records one job for a device code and serial number: task number, UTC start and end, its list of
 * steps and an overall result code.
 */
using System;
using System.Collections.Generic;

namespace DorviNor.JobManagement
{
    public class Job
    {
        public int DeviceCode;
        public long SerialNumber;
        public long TaskNumber;

        public DateTime UtcStarted;
        public DateTime UtcEnded;

        public List<JobStepBase> Steps;
        public ResultCodes ResultCode;

        /// <summary>
        /// Recomputed on each read as the enum member name, not a localized string.
        /// </summary>
        public string ResultCodeTxt { get { return ResultCode.ToString(); } }

        public enum ResultCodes
        {
            Success = 0,
            ErrorLoadingTablesConfig = 1,
            StepFailure = 2,
        }
    } //Job
} //DorviNor.JobManagement
