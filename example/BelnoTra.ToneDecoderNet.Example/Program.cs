/*
 * Parses each command-line argument as a header with SAMETextParse and prints its originator,
 * event, station, issue time and areas. Headers that throw FormatException are reported on
 * standard error and skipped. Exit code is 2 with no arguments, 1 if any header failed, otherwise
 * 0.
 */
using System;
using System.Globalization;

namespace BelnoTra.ToneDecoderNet.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: BelnoTra.ToneDecoderNet.Example HEADER...");
                // Exit code 2 marks a usage error, separate from the 1 used for a header that
                // fails to parse.
                return 2;
            }
            int result = 0;
            foreach (string header in args)
            {
                SAMETextParse parse;
                try
                {
                    parse = new SAMETextParse(header);
                }
                catch (FormatException e)
                {
                    Console.Error.WriteLine(header + ": " + e.Message);
                    result = 1;
                    // Later headers are still processed, and result stays 1 even if they all
                    // succeed.
                    continue;
                }
                Console.WriteLine("Originator: " + parse.Originator);
                Console.WriteLine("Event: " + parse.EventType);
                Console.WriteLine("Station: " + parse.Station);
                Console.WriteLine("Issued: " + parse.IssueDateTime.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)
                    + " UTC, day " + parse.IssueDateTime.DayOfYear);
                foreach (GeoArea area in parse.GeoAreas)
                {
                    // D2 and D3 zero-pad the codes, so state code 6 and county code 37 print as
                    // (06037).
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Area: {0} / {1} / {2} / {3} ({4:D2}{5:D3})",
                        area.Portion, area.CountyName, area.StateName, area.StateNameShort, area.StateCode, area.CountyCode));
                }
            }
            return result;
        }
    }
}
