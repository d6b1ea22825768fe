using System;
using EldaVio.Shared.Globals;
using Xunit;

namespace EldaVio.Tests.Helpers
{
    public class DateConversionTests
    {
        [Fact]
        public void MillisecondsSinceTheEpochBecomeADateAndBack()
        {
            long millis = 1700000000123;

            DateTime utc = millis.FromUnixTime(false);
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, 123, DateTimeKind.Utc), utc);
            Assert.Equal(millis, MyUtils.ToUnixTime(utc));

            DateTime local = MyUtils.FromUnixTime(millis);
            Assert.Equal(DateTimeKind.Local, local.Kind);
            Assert.Equal(utc, local.ToUniversalTime());
            Assert.Equal(millis, local.ToUnixTime());
        }

        [Fact]
        public void EpochZeroIsTheEpochAndTheCurrentTimeIsNow()
        {
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc), 0L.FromUnixTime(false));

            long before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            long now = MyUtils.CurrentUTCTimeInMillisFromEpoch;
            Assert.InRange(now, before, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
        }
    }
}
