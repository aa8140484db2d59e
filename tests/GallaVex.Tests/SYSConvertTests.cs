/*
 * Checks the conversion helpers on SYSConvert: numbers rounded to the nearest whole value with
 * halves going to even, zero for unreadable or out-of-range input, dates read by a named culture,
 * and "Y"/"N" flags.
 */
using System;
using Xunit;

namespace GallaVex.Tests
{
    public class SYSConvertTests
    {
        [Fact]
        public void NumbersRoundHalvesToEvenAndGiveZeroForBadInputOrOverflow()
        {
            Assert.Equal(12.5, SYSConvert.ToDouble("12.5"));
            Assert.Equal(0.0, SYSConvert.ToDouble("twelve"));
            Assert.Equal(0.0, SYSConvert.ToDouble(null));
            // Halves go to the even neighbour: 2.5 gives 2 here, but 3.5 on the next line gives 4.
            Assert.Equal((short)2, SYSConvert.ToInt16(2.5));
            Assert.Equal((short)4, SYSConvert.ToInt16("3.5"));
            // 40000 is above short's maximum of 32767, so the expected result is 0 rather than a
            // wrapped value.
            Assert.Equal((short)0, SYSConvert.ToInt16(40000));
            Assert.Equal(-8, SYSConvert.ToInt32("-7.6"));
            Assert.Equal(0, SYSConvert.ToInt32(3e9));
            // Trailing text makes the whole string unreadable, so the result is 0 and not 7.
            Assert.Equal(0, SYSConvert.ToInt32("7 kg"));
            Assert.Equal(9000000000L, SYSConvert.ToInt64(8999999999.6));
            Assert.Equal(0L, SYSConvert.ToInt64(1e20));
            Assert.Equal(0L, SYSConvert.ToInt64(new object()));
        }

        [Fact]
        public void DatesFollowTheCultureAndGiveMinValueWhenUnparseable()
        {
            // The same text gives 5 December under en-GB (day first) and 12 May under en-US (month
            // first).
            Assert.Equal(new DateTime(2023, 12, 5), SYSConvert.ToDateTime("05/12/2023", "en-GB"));
            Assert.Equal(new DateTime(2023, 5, 12), SYSConvert.ToDateTime("05/12/2023", "en-US"));
            Assert.Equal(DateTime.MinValue, SYSConvert.ToDateTime("31/31/2023", "en-GB"));
            // An unknown culture name throws instead of giving MinValue, unlike an unreadable
            // date.
            Assert.ThrowsAny<ArgumentException>(() => SYSConvert.ToDateTime("05/12/2023", "qq-ZZ"));
        }

        [Fact]
        public void OnlyYMeansTrue()
        {
            Assert.True(SYSConvert.ToBoolean("Y"));
            Assert.True(SYSConvert.ToBoolean("y"));
            // Only the single letter counts, in either case, so "yes" is false.
            Assert.False(SYSConvert.ToBoolean("yes"));
            Assert.False(SYSConvert.ToBoolean("N"));
            Assert.Equal("Y", SYSConvert.ToY_N(true));
            Assert.Equal("N", SYSConvert.ToY_N(false));
        }
    }
}
