/*
 * Parses a SAME header such as "ZCZC-WXR-TOR-006037+0030-1231800-ABCD/XYZ-" into originator,
 * event, location areas, valid time, issue time and station. SAMETextParse splits the text at the
 * first '+', checks each dash-separated field with CheckField, and builds a GeoArea from each
 * six-digit location code. GeoArea turns a code into a portion name, a state and a county. Its
 * names come from a fixed state table and from tables that its static constructor fills once from
 * an embedded CSV resource.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BelnoTra.ToneDecoderNet
{
    public class GeoArea
    {
        int m_StateCode;
        string m_StateName;
        string m_StateNameShort;
        int m_CountyCode;
        string m_CountyName;
        string m_Portion;

        /// <summary>
        /// Indexed by the first digit of a location code, so 0 gives "All" and 9 gives "Southeast".
        /// </summary>
        static readonly string[] m_Portions =
        {
            "All", "Northwest", "North", "Northeast", "West", "Central", "East", "Southwest", "South", "Southeast"
        };

        /// <summary>
        /// Keyed by the two-digit state code; a code with no entry, such as 3 or 7, leaves
        /// StateName null.
        /// </summary>
        static readonly Dictionary<int, string> m_StateNames = new Dictionary<int, string>
        {
            { 1, "Alabama" }, { 2, "Alaska" }, { 4, "Arizona" }, { 5, "Arkansas" }, { 6, "California" },
            { 8, "Colorado" }, { 9, "Connecticut" }, { 10, "Delaware" }, { 11, "District of Columbia" },
            { 12, "Florida" }, { 13, "Georgia" }, { 15, "Hawaii" }, { 16, "Idaho" }, { 17, "Illinois" },
            { 18, "Indiana" }, { 19, "Iowa" }, { 20, "Kansas" }, { 21, "Kentucky" }, { 22, "Louisiana" },
            { 23, "Maine" }, { 24, "Maryland" }, { 25, "Massachusetts" }, { 26, "Michigan" }, { 27, "Minnesota" },
            { 28, "Mississippi" }, { 29, "Missouri" }, { 30, "Montana" }, { 31, "Nebraska" }, { 32, "Nevada" },
            { 33, "New Hampshire" }, { 34, "New Jersey" }, { 35, "New Mexico" }, { 36, "New York" },
            { 37, "North Carolina" }, { 38, "North Dakota" }, { 39, "Ohio" }, { 40, "Oklahoma" }, { 41, "Oregon" },
            { 42, "Pennsylvania" }, { 44, "Rhode Island" }, { 45, "South Carolina" }, { 46, "South Dakota" },
            { 47, "Tennessee" }, { 48, "Texas" }, { 49, "Utah" }, { 50, "Vermont" }, { 51, "Virginia" },
            { 53, "Washington" }, { 54, "West Virginia" }, { 55, "Wisconsin" }, { 56, "Wyoming" },
            { 60, "American Samoa" }, { 66, "Guam" }, { 69, "Northern Mariana Islands" }, { 72, "Puerto Rico" },
            { 74, "U.S. Minor Outlying Islands" }, { 78, "U.S. Virgin Islands" }
        };

        static readonly Dictionary<int, string> m_StateShortNames = new Dictionary<int, string>();
        /// <summary>
        /// Key is state * 1000 + county, so state 6 with county 37 is stored under 6037.
        /// </summary>
        static readonly Dictionary<int, string> m_CountyNames = new Dictionary<int, string>();

        static GeoArea()
        {
            // If the resource is missing, GetManifestResourceStream returns null and StreamReader
            // throws, so the first use of GeoArea fails with a TypeInitializationException.
            using (StreamReader reader = new StreamReader(typeof(GeoArea).Assembly.GetManifestResourceStream("fips-counties.csv")))
            {
                // Skips the header row. Each later row holds the short state name, the state code,
                // the county code and the county name, in that order.
                reader.ReadLine();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] columns = line.Split(',');
                    int state = int.Parse(columns[1]);
                    // Every row of a state writes this entry again, and the last row read wins.
                    m_StateShortNames[state] = columns[0];
                    m_CountyNames[state * 1000 + int.Parse(columns[2])] = columns[3];
                }
            }
        }

        /// <summary>
        /// Expects six digits and does not check them itself; SAMETextParse passes only codes that
        /// CheckField has verified. "006037" gives portion "All", state 6 and county 37.
        /// </summary>
        internal GeoArea(string code)
        {
            m_Portion = m_Portions[code[0] - '0'];
            m_StateCode = int.Parse(code.Substring(1, 2));
            m_CountyCode = int.Parse(code.Substring(3, 3));
            m_StateNames.TryGetValue(m_StateCode, out m_StateName);
            m_StateShortNames.TryGetValue(m_StateCode, out m_StateNameShort);
            // County 0 stands for the whole state, so CountyName stays null.
            if (m_CountyCode != 0)
            {
                m_CountyNames.TryGetValue(m_StateCode * 1000 + m_CountyCode, out m_CountyName);
            }
        }

        public int StateCode { get { return m_StateCode; } }
        public int CountyCode { get { return m_CountyCode; } }
        public string Portion { get { return m_Portion; } }
        public string CountyName { get { return m_CountyName; } }
        public string StateName { get { return m_StateName; } }
        public string StateNameShort { get { return m_StateNameShort; } }
    }


    public class SAMETextParse
    {
        GeoArea[] m_Areas;
        string m_org;
        int m_hour;
        int m_minute;
        string m_station;
        string m_EventType;
        DateTime m_UTC;

        public SAMETextParse(string text)
        {
            if (string.IsNullOrEmpty(text) || !text.StartsWith("ZCZC-", StringComparison.Ordinal))
            {
                throw new FormatException("A SAME header starts with ZCZC-.");
            }
            int plus = text.IndexOf('+');
            if (plus < 0)
            {
                throw new FormatException("The SAME header has no '+' before its valid time.");
            }
            // For "ZCZC-WXR-TOR-006037-006059+0030-1231800-ABCD/XYZ-", head is
            // ["WXR","TOR","006037","006059"] and tail is ["0030","1231800","ABCD/XYZ",""].
            string[] head = text.Substring(5, plus - 5).Split('-');
            string[] tail = text.Substring(plus + 1).Split('-');
            // Three to 33 parts leave 1 to 31 location codes after the originator and the event.
            if (head.Length < 3 || head.Length > 33)
            {
                throw new FormatException("The SAME header needs an originator, an event and 1 to 31 location codes.");
            }
            // A trailing dash produces an empty fourth part, which is accepted. Any other fourth
            // part is rejected.
            if (tail.Length < 3 || tail.Length > 4 || (tail.Length == 4 && tail[3].Length != 0))
            {
                throw new FormatException("The SAME header needs a valid time, an issue time and a station after '+'.");
            }

            m_org = CheckField(head[0], 3, false, "originator");
            m_EventType = CheckField(head[1], 3, false, "event");
            m_Areas = new GeoArea[head.Length - 2];
            for (int i = 0; i < m_Areas.Length; i++)
            {
                m_Areas[i] = new GeoArea(CheckField(head[i + 2], 6, true, "location code"));
            }

            // Only the length and the digits are checked here, not the range of the hours or
            // minutes.
            string valid = CheckField(tail[0], 4, true, "valid time");
            m_hour = int.Parse(valid.Substring(0, 2));
            m_minute = int.Parse(valid.Substring(2, 2));

            string issued = CheckField(tail[1], 7, true, "issue time");
            DateTime now = DateTime.UtcNow;
            int day = int.Parse(issued.Substring(0, 3));
            // The header carries no year. A day more than 182 days after today's day of the year
            // is taken as last year, so day 360 seen on day 5 becomes the previous year.
            int year = day - now.DayOfYear > 182 ? now.Year - 1 : now.Year;
            int hour = int.Parse(issued.Substring(3, 2));
            int minute = int.Parse(issued.Substring(5, 2));
            // The check runs after the year is chosen, so day 366 passes only in a leap year.
            if (day < 1 || day > (DateTime.IsLeapYear(year) ? 366 : 365) || hour > 23 || minute > 59)
            {
                throw new FormatException("The issue time '" + issued + "' is not a day of the year, hour and minute.");
            }
            // Counts from January 1. Day 123 at 18:00 in a non-leap year gives May 3, 18:00 UTC.
            m_UTC = new DateTime(year, 1, 1, hour, minute, 0, DateTimeKind.Utc).AddDays(day - 1);

            m_station = CheckField(tail[2], 8, false, "station");
        }

        /// <summary>
        /// Returns value unchanged or throws FormatException. Every field is checked for length,
        /// and only fields flagged with digits are also checked for ASCII digits.
        /// </summary>
        static string CheckField(string value, int length, bool digits, string name)
        {
            if (value.Length != length)
            {
                throw new FormatException("The " + name + " '" + value + "' is not " + length + " characters long.");
            }
            for (int i = 0; digits && i < length; i++)
            {
                if (value[i] < '0' || value[i] > '9')
                {
                    throw new FormatException("The " + name + " '" + value + "' is not all digits.");
                }
            }
            return value;
        }

        public string Originator { get { return m_org; } }
        public string EventType { get { return m_EventType; } }
        public string Station { get { return m_station; } }
        public DateTime IssueDateTime { get { return m_UTC; } }
        /// <summary>
        /// Returns the stored array itself, so changes a caller makes to its elements show up in
        /// this parser.
        /// </summary>
        public GeoArea[] GeoAreas { get { return m_Areas; } }
    }
}
