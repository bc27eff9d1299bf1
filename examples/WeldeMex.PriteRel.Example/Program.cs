/*
 * Runs the library's barcode, price and province helpers on command-line arguments and prints what
 * each returns. Then it writes one log entry and echoes only the text that this run added to the
 * log file. The steps run in order: barcode checks first, then country and price formatting, then
 * the optional city lookup, and logging last.
 */
using System;
using System.IO;
using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.Log;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.Example
{
    /// <summary>
    /// Uses the library as a caller would, on the command line's input:
    ///   Example.exe BARCODE COUNTRY PRICE [CITY] [LOG MESSAGE]
    /// e.g. Example.exe 036000291452 UNITED_KINGDOM 1234.5 "Fort McMurray" "price checked"
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With fewer than three arguments, it prints usage and exits with code 2.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: WeldeMex.PriteRel.Example.exe BARCODE COUNTRY PRICE [CITY] [LOG MESSAGE]");
                return 2;
            }

            string barcode = args[0];
            bool isValid;
            string ean13 = BarcodeHelper.GetStandardizedBarcode(barcode, out isValid);
            Console.WriteLine("Barcode {0}: {1}, format {2}", barcode, isValid ? "valid" : "invalid", BarcodeHelper.GetBarcodeFormat(barcode));
            Console.WriteLine("  EAN-13: {0}", ean13);
            Console.WriteLine("  Variations: {0}", string.Join(", ", BarcodeHelper.GetBarcodeVariations(barcode)));

            // Matching is case-insensitive, so "united_kingdom" works too; an unknown name throws.
            CountryTypes country = (CountryTypes)Enum.Parse(typeof(CountryTypes), args[1], true);
            // The invariant culture makes "1234.5" parse the same way whatever the machine's
            // locale.
            decimal price = decimal.Parse(args[2], System.Globalization.CultureInfo.InvariantCulture);
            Console.WriteLine("Price in {0} ({1}): {2}", country, LocalStoreHelper.GetCountryAbbreviations(country), Localization.FormatPrice(country, price));
            Console.WriteLine("  Whole units: {0}", Localization.FormatPrice(country, price, false));

            if (args.Length > 3)
            {
                Console.WriteLine("Province of {0}: {1}", args[3], CanadianProvinceHelper.GetCanadianProvince(args[3]) ?? "(not in the table)");
            }

            string message = args.Length > 4 ? args[4] : "barcode " + barcode + " checked";
            string logFile = Path.GetFullPath(LogController.ErrorLogFile);
            // The length before logging marks where new text starts; it is zero when no file
            // exists yet.
            long before = File.Exists(logFile) ? new FileInfo(logFile).Length : 0;
            LogController.LogFileLog("Example", message, MessageType.Information);
            // The flush makes NLog write buffered entries before the file is read below.
            NLog.LogManager.Flush();
            Console.WriteLine("Logged through LogController.LogFileLog to {0}:", logFile);
            Console.WriteLine(File.ReadAllText(logFile).Substring((int)before).TrimEnd());
            return 0;
        }
    }
}
