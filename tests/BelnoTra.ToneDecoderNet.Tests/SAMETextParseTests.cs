/*
 * Checks that SAMETextParse turns a SAME header string into originator, event type, station, a UTC
 * issue time and a list of GeoArea entries, and throws FormatException on malformed input. The
 * constructor does all the parsing, so each test builds one instance and reads its properties. The
 * tests cover the happy path, the year inferred for the issue time, the rejected shapes, the limit
 * on area count, all ten portion digits, and which names come back null when the lookup lists lack
 * a code.
 */
using System;
using System.Linq;
using Xunit;

namespace BelnoTra.ToneDecoderNet.Tests
{
    public class SAMETextParseTests
    {
        [Fact]
        public void ParsesAWholeHeader()
        {
            // Per the assertions below, each six-digit area code reads as portion digit, two-digit
            // state and three-digit county. "148491" is Northwest, state 48, county 491. "3441745"
            // is day 344 at 17:45.
            SAMETextParse parse = new SAMETextParse("ZCZC-WXR-TOR-048453-148491+0030-3441745-KEWX/NWS-");

            Assert.Equal("WXR", parse.Originator);
            Assert.Equal("TOR", parse.EventType);
            Assert.Equal("KEWX/NWS", parse.Station);
            Assert.Equal(DateTimeKind.Utc, parse.IssueDateTime.Kind);
            Assert.Equal(344, parse.IssueDateTime.DayOfYear);
            Assert.Equal(new TimeSpan(17, 45, 0), parse.IssueDateTime.TimeOfDay);

            Assert.Equal(2, parse.GeoAreas.Length);
            GeoArea travis = parse.GeoAreas[0];
            Assert.Equal("All", travis.Portion);
            Assert.Equal(48, travis.StateCode);
            Assert.Equal(453, travis.CountyCode);
            Assert.Equal("Travis County", travis.CountyName);
            Assert.Equal("Texas", travis.StateName);
            Assert.Equal("TX", travis.StateNameShort);
            GeoArea williamson = parse.GeoAreas[1];
            Assert.Equal("Northwest", williamson.Portion);
            Assert.Equal(491, williamson.CountyCode);
            Assert.Equal("Williamson County", williamson.CountyName);
            Assert.Equal("TX", williamson.StateNameShort);
        }

        [Fact]
        public void DatesTheIssueTimeInTheHalfYearBeforeParsing()
        {
            DateTime now = DateTime.UtcNow;
            // Seconds are zeroed because the header carries only hours and minutes. Going back 120
            // days lands inside the half-year window, so the parser must pick the matching year
            // even across a new year.
            DateTime issued = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0, DateTimeKind.Utc).AddDays(-120);
            // D3 pads the day of year, for example day 5 becomes "005", keeping the fixed
            // seven-digit time field.
            string header = "ZCZC-WXR-TOR-048453+0030-" + issued.DayOfYear.ToString("D3") + issued.ToString("HHmm") + "-KEWX/NWS-";

            Assert.Equal(issued, new SAMETextParse(header).IssueDateTime);
        }

        /// <summary>
        /// Each case pairs bad input with a fragment the exception message must contain. Day 000
        /// and a clock of 2460 both fail as an issue time.
        /// </summary>
        [Theory]
        [InlineData("", "ZCZC-")]
        [InlineData("NNNN", "ZCZC-")]
        [InlineData("ZCZC-WXR-TOR-048453-0030-3441745-KEWX/NWS-", "'+'")]
        [InlineData("ZCZC-WXR-048453+0030-3441745-KEWX/NWS-", "location codes")]
        [InlineData("ZCZC-WXR-TOR-048453+0030-3441745-", "station")]
        [InlineData("ZCZC-WXR-TOR-048453+0030-3441745-KEWX/NWS-X", "station")]
        [InlineData("ZCZC-WXRR-TOR-048453+0030-3441745-KEWX/NWS-", "originator")]
        [InlineData("ZCZC-WXR-TOR-04845+0030-3441745-KEWX/NWS-", "location code '04845'")]
        [InlineData("ZCZC-WXR-TOR-04845A+0030-3441745-KEWX/NWS-", "not all digits")]
        [InlineData("ZCZC-WXR-TOR-048453+00:0-3441745-KEWX/NWS-", "valid time")]
        [InlineData("ZCZC-WXR-TOR-048453+0030-0001745-KEWX/NWS-", "issue time")]
        [InlineData("ZCZC-WXR-TOR-048453+0030-3442460-KEWX/NWS-", "issue time")]
        public void RejectsWhatIsNotAHeader(string text, string reason)
        {
            // Assert.Throws demands exactly FormatException, not a derived type.
            FormatException e = Assert.Throws<FormatException>(() => new SAMETextParse(text));
            Assert.Contains(reason, e.Message);
        }

        [Fact]
        public void TakesOneToThirtyOneAreasAndAMissingLastDash()
        {
            // One code plus 30 repeats gives 31 codes.
            string areas = "048453" + string.Concat(Enumerable.Repeat("-048453", 30));

            // Thirty-one codes are accepted here even without the final dash. Adding one more
            // below gives 32 and must throw.
            Assert.Equal(31, new SAMETextParse("ZCZC-WXR-TOR-" + areas + "+0030-3441745-KEWX/NWS").GeoAreas.Length);
            Assert.Throws<FormatException>(() => new SAMETextParse("ZCZC-WXR-TOR-" + areas + "-048453+0030-3441745-KEWX/NWS-"));
        }

        [Fact]
        public void NamesEachPortion()
        {
            SAMETextParse parse = new SAMETextParse(
                "ZCZC-WXR-TOR-048453-148453-248453-348453-448453-548453-648453-748453-848453-948453+0030-3441745-KEWX/NWS-");
            // The array index equals the leading portion digit, 0 to 9.
            string[] portions = { "All", "Northwest", "North", "Northeast", "West", "Central", "East", "Southwest", "South", "Southeast" };

            for (int i = 0; i < portions.Length; i++)
            {
                Assert.Equal(portions[i], parse.GeoAreas[i].Portion);
            }
        }

        [Fact]
        public void NamesOnlyWhatTheListsHold()
        {
            // Codes 048000 and 048999 name the state but no county. State 99 is unknown, so every
            // name is null. 072127 resolves fully.
            GeoArea[] areas = new SAMETextParse("ZCZC-WXR-TOR-048000-048999-099453-072127+0030-3441745-KEWX/NWS-").GeoAreas;

            Assert.Null(areas[0].CountyName);
            Assert.Equal("Texas", areas[0].StateName);
            Assert.Equal("TX", areas[0].StateNameShort);

            Assert.Null(areas[1].CountyName);
            Assert.Equal("Texas", areas[1].StateName);

            Assert.Equal(99, areas[2].StateCode);
            Assert.Null(areas[2].StateName);
            Assert.Null(areas[2].StateNameShort);
            Assert.Null(areas[2].CountyName);

            Assert.Equal("Puerto Rico", areas[3].StateName);
            Assert.Equal("PR", areas[3].StateNameShort);
            Assert.Equal("San Juan Municipio", areas[3].CountyName);
        }
    }
}
