/*
 * Fetches attendance report days asynchronously for a given date and an employee chosen by Guid.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EldaVio.Shared.DataModels;

namespace EldaVio.Shared.Services
{
    public interface IAttendanceReportService
    {
        Task<List<AttendanceReportDay>> GetAttendanceReportAsync(DateTime date, Guid employeeGuid);
    }
}
