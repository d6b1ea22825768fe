using System.Collections.Generic;
using System.Globalization;
using EldaVio.Converters;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Xunit;
using CellNull2Bool = EldaVio.Pages.Cells.FormFields.Converters.Null2Bool;

namespace EldaVio.Tests.Helpers
{
    public class ConverterTests
    {
        [Fact]
        public void SignatureShowsEitherTheCaptureButtonOrTheImage()
        {
            var null2Bool = new CellNull2Bool();
            byte[] thumbnail = { 1, 2, 3 };

            Assert.Equal(true, null2Bool.Convert(thumbnail, typeof(bool), null, CultureInfo.InvariantCulture));
            Assert.Equal(false, null2Bool.Convert(null, typeof(bool), null, CultureInfo.InvariantCulture));
            Assert.Equal(false, null2Bool.Convert(thumbnail, typeof(bool), "!", CultureInfo.InvariantCulture));
            Assert.Equal(true, null2Bool.Convert(null, typeof(bool), "!", CultureInfo.InvariantCulture));
        }

        [Fact]
        public void TaskListHidesTheStatusesTheCompanyHidesOrRemoves()
        {
            var converter = new TaskStatusToVisibilityConverter();
            var rules = Config.DisplayInMobileRules;
            try
            {
                Config.DisplayInMobileRules = new Dictionary<TaskStatus, DisplayInMobile>
                {
                    { TaskStatus.Closed, DisplayInMobile.Hide },
                    { TaskStatus.Canceled, DisplayInMobile.Remove },
                    { TaskStatus.New, DisplayInMobile.Display }
                };

                Assert.Equal(false, converter.Convert(TaskStatus.Closed, typeof(bool), null, CultureInfo.InvariantCulture));
                Assert.Equal(false, converter.Convert(TaskStatus.Canceled, typeof(bool), null, CultureInfo.InvariantCulture));
                Assert.Equal(true, converter.Convert(TaskStatus.New, typeof(bool), null, CultureInfo.InvariantCulture));
                Assert.Equal(true, converter.Convert(TaskStatus.InProgress, typeof(bool), null, CultureInfo.InvariantCulture));
            }
            finally
            {
                Config.DisplayInMobileRules = rules;
            }
        }
    }
}
