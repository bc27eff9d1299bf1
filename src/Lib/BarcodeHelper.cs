/*
 * Classifies a digit string as a barcode format by its length and check digit, and converts
 * between GTIN-14, EAN-13, EAN-8, ISBN-10, UPC-A and UPC-E forms. The string entry points first
 * turn text into an int array with GetBarcodeDigits: dashes and spaces are removed, 'X' becomes 10
 * and other characters become -1. GetBarcodeFormat then classifies the array, the Convert methods
 * transform it, and GetBarcodeString renders it back. Converters return a new array, or an empty
 * one when the input doesn't fit, so callers check Length. The CalculateCheckDigit methods instead
 * overwrite the last slot of the array they are given. GetStandardizedBarcode maps an input to one
 * EAN-13 form, GetBarcodeVariations lists the related forms reachable from it, and BarcodesEqual
 * compares two inputs through standardization plus a looser containment match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WeldeMex.PriteRel.Lib
{
    /// <summary>
    /// Holds no state; every member is static, and only the CalculateCheckDigit methods modify the
    /// array passed to them.
    /// </summary>
    public static class BarcodeHelper
    {

        /// <summary>
        /// Valid barcode (EAN13) format
        /// GTIN-14 Identifiers == EAN13 Identifiers if first GTIN-14 digit is 0
        /// All <see cref="GTIN13"/> digit is always 0
        /// </summary>
        public enum BarcodeFormat : int
        {
            /// <summary>
            /// Values take their default positions, GTIN14 = 0 through InvalidBarcode = 11. GTIN13,
            /// EAN12, UPCA11, UPCA10 and UPCE6 are assigned by length alone (GTIN13 also needs a
            /// leading 0) and have no checksum test.
            /// </summary>
            GTIN14, GTIN13, EAN13, EAN12, EAN8, ISBN10, UPCA12, UPCA11, UPCA10, UPCE8, UPCE6, InvalidBarcode
        }

        /// <summary>
        /// Converts a given barcode to its commersial barcode variations
        /// </summary>
        public static string[] GetBarcodeVariations(string barcode)
        {
            // Null input throws here. Whitespace-only input yields an empty array, which
            // classifies as InvalidBarcode, so the result is a single empty string.
            var digits = BarcodeHelper.GetBarcodeDigits(barcode);
            List<string> barcodeVariations = new List<string>();

            // The cleaned input always comes first, with dashes and spaces removed and
            // unrecognized characters shown as '?'. GTIN13, EAN12, UPCA11 and InvalidBarcode have
            // no case below, so for them this is the only entry.
            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(digits));

            switch (BarcodeHelper.GetBarcodeFormat(digits))
            {
                // The GTIN-14 gives the item's EAN-13, which goes on to the ISBN and UPC forms;
                // the later converters return empty arrays when their prefix checks fail.
                case BarcodeHelper.BarcodeFormat.GTIN14:
                    {
                        // The format check guarantees 14 digits, so this conversion yields 13
                        // digits and ean13 always feeds the ISBN and UPC steps.
                        var ean13 = BarcodeHelper.ConvertGTIN14ToEAN13(digits);
                        if (ean13.Length > 0)
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(ean13));

                        var isbn10 = BarcodeHelper.ConvertEAN13ToISBN10(ean13);
                        if (isbn10.Length > 0)
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(isbn10));

                        var upca12 = BarcodeHelper.ConvertEAN13ToUPCA12(ean13);
                        if (upca12.Length > 0)
                        {
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca12));

                            // Convert UPCA-10 variations
                            var upca10 = BarcodeHelper.ConvertUPCA12ToUPCA10(upca12);
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca10));

                            // Convert UPCE variations
                            var upce8 = BarcodeHelper.ConvertUPCA12ToUPCE8(upca12);
                            if (upce8.Length > 0)
                            {
                                barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce8));

                                // Stripping the number system and check digits from a nonempty
                                // UPC-E 8 form always leaves six digits.
                                var upce6 = BarcodeHelper.ConvertUPCE8ToUPCE6(upce8);
                                barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce6));
                            }
                        }
                        break;
                    }

                // The EAN-13 case follows the same chain as GTIN-14 but starts from the input
                // itself, and it adds the 14-digit form, which is the input with a 0 in front.
                case BarcodeFormat.EAN13:
                    {
                        // Convert GTIN14 and ISBN10 variations
                        var gtin = BarcodeHelper.ConvertEAN13ToGTIN14(digits);
                        if (gtin.Length > 0)
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(gtin));

                        // Only an EAN-13 beginning with 978 produces an ISBN-10 here.
                        var isbn10 = BarcodeHelper.ConvertEAN13ToISBN10(digits);
                        if (isbn10.Length > 0)
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(isbn10));

                        // Convert UPCA-12 variations
                        var upca12 = BarcodeHelper.ConvertEAN13ToUPCA12(digits);
                        // Only an EAN-13 beginning with 0 produces a UPC-A, namely its last 12
                        // digits.
                        if (upca12.Length > 0)
                        {
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca12));

                            // Convert UPCA-10 variations
                            var upca10 = BarcodeHelper.ConvertUPCA12ToUPCA10(upca12);
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca10));

                            // Convert UPCE variations
                            var upce8 = BarcodeHelper.ConvertUPCA12ToUPCE8(upca12);
                            // Empty unless the UPC-A's zeros fit one of the compression patterns
                            // in ConvertUPCA12ToUPCE8.
                            if (upce8.Length > 0)
                            {
                                barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce8));

                                var upce6 = BarcodeHelper.ConvertUPCE8ToUPCE6(upce8);
                                barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce6));
                            }
                        }

                        break;
                    }

                case BarcodeFormat.EAN8:
                    {
                        // An 8-digit code that passes the EAN-8 checksum is classified EAN8 before
                        // UPCE8 is tried, so the UPC-E reading is tested again here. A code valid
                        // both ways gets its UPC variants; otherwise only the input is returned.
                        if (BarcodeHelper.IsValidUPCE8(digits))
                        {
                            // Add UPCA-12 variation
                            var upca12 = BarcodeHelper.ConvertUPCE8ToUPCA12(digits);
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca12));

                            // Add UPCA-10 variation
                            var upca10 = BarcodeHelper.ConvertUPCA12ToUPCA10(upca12);
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca10));

                            // Add UPCE-6 variation
                            var upce6 = BarcodeHelper.ConvertUPCE8ToUPCE6(digits);
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce6));

                            // Add EAN13 variation
                            var ean13 = BarcodeHelper.ConvertUPCA12ToEAN13(upca12);
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(ean13));

                            // Add GTIN14 variation
                            var gtin14 = BarcodeHelper.ConvertEAN13ToGTIN14(ean13);
                            if (gtin14.Length > 0)
                                barcodeVariations.Add(BarcodeHelper.GetBarcodeString(gtin14));
                        }
                        break;
                    }

                // The ISBN-10 gets the 978 prefix and a recomputed check digit, and GTIN-14 is
                // derived from that EAN-13.
                case BarcodeFormat.ISBN10:
                    {
                        // Add EAN13 and GTIN14 variations
                        var ean13 = BarcodeHelper.ConvertISBN10ToEAN13(digits);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(ean13));

                        var gtin14 = BarcodeHelper.ConvertEAN13ToGTIN14(ean13);
                        if (gtin14.Length > 0)
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(gtin14));

                        break;
                    }

                // The UPC-A input is shortened, widened to EAN-13 and GTIN-14, and compressed to
                // UPC-E when its zeros allow.
                case BarcodeFormat.UPCA12:
                    {
                        // Add UPCA-10 variation
                        var upca10 = BarcodeHelper.ConvertUPCA12ToUPCA10(digits);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca10));

                        // Add EAN13 and GTIN14 variations
                        var ean13 = BarcodeHelper.ConvertUPCA12ToEAN13(digits);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(ean13));

                        var gtin14 = BarcodeHelper.ConvertEAN13ToGTIN14(ean13);
                        if (gtin14.Length > 0)
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(gtin14));

                        // Convert UPCE variations
                        var upce8 = BarcodeHelper.ConvertUPCA12ToUPCE8(digits);
                        if (upce8.Length > 0)
                        {
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce8));

                            var upce6 = BarcodeHelper.ConvertUPCE8ToUPCE6(upce8);
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce6));
                        }

                        break;
                    }

                // UPCA10 covers any 10-digit code that failed the ISBN-10 checksum. It is widened
                // with a leading 0 and a fresh check digit before the other forms are derived.
                case BarcodeFormat.UPCA10:
                    {
                        // Add UPCA-12 variation
                        var upca12 = BarcodeHelper.ConvertUPCA10ToUPCA12(digits);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca12));

                        // Add EAN13 and GTIN14 variations
                        var ean13 = BarcodeHelper.ConvertUPCA12ToEAN13(upca12);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(ean13));

                        var gtin14 = BarcodeHelper.ConvertEAN13ToGTIN14(ean13);
                        if (gtin14.Length > 0)
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(gtin14));

                        // Convert UPCE variations
                        var upce8 = BarcodeHelper.ConvertUPCA12ToUPCE8(upca12);
                        if (upce8.Length > 0)
                        {
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce8));

                            var upce6 = BarcodeHelper.ConvertUPCE8ToUPCE6(upce8);
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce6));
                        }

                        break;
                    }

                // The 8-digit form is expanded to UPC-A and the other forms come from that
                // expansion, except UPCE6, which is stripped directly from the input.
                case BarcodeFormat.UPCE8:
                    {
                        // Add UPCA-12 variation
                        var upca12 = BarcodeHelper.ConvertUPCE8ToUPCA12(digits);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca12));

                        // Add UPCA-10 variation
                        var upca10 = BarcodeHelper.ConvertUPCA12ToUPCA10(upca12);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca10));

                        // Add UPCE-6 variation
                        var upce6 = BarcodeHelper.ConvertUPCE8ToUPCE6(digits);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce6));

                        // Add EAN13 variation
                        var ean13 = BarcodeHelper.ConvertUPCA12ToEAN13(upca12);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(ean13));

                        // Add GTIN14 variation;
                        var gtin14 = BarcodeHelper.ConvertEAN13ToGTIN14(ean13);
                        if (gtin14.Length > 0)
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(gtin14));

                        break;
                    }

                // UPCE6 has no number system or check digit, so the expansion assumes number
                // system 0 and computes the check digit. The UPC-E 8 form is rebuilt by
                // compressing the expansion, so 123450 gives 012000003455 and then 01234505.
                case BarcodeFormat.UPCE6:
                    {
                        // Add UPCA-12 variation
                        var upca12 = BarcodeHelper.ConvertUPCE6ToUPCA12(digits);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca12));

                        // Add UPCA-10 variation
                        var upca10 = BarcodeHelper.ConvertUPCA12ToUPCA10(upca12);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upca10));

                        // Add UPCE-8 variation
                        var upce8 = BarcodeHelper.ConvertUPCA12ToUPCE8(upca12);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(upce8));

                        // Add EAN13 variation
                        var ean13 = BarcodeHelper.ConvertUPCA12ToEAN13(upca12);
                        barcodeVariations.Add(BarcodeHelper.GetBarcodeString(ean13));

                        // Add GTIN14 variation;
                        var gtin14 = BarcodeHelper.ConvertEAN13ToGTIN14(ean13);
                        if (gtin14.Length > 0)
                            barcodeVariations.Add(BarcodeHelper.GetBarcodeString(gtin14));

                        break;
                    }
            }

            return barcodeVariations.ToArray();
        }

        /// <summary>
        /// Converts the given barcode to its standardized EAN13 format.
        /// </summary>
        public static string GetStandardizedBarcode(string barcode)
        {
            // Empty or null input returns an empty string before GetBarcodeDigits, which would
            // throw on null. The validity flag is discarded.
            if (string.IsNullOrWhiteSpace(barcode)) return string.Empty;

            bool isValid = false;
            return GetStandardizedBarcode(barcode, out isValid);
        }

        /// <summary>
        /// Converts the given barcode to its standardized EAN13 format.
        /// </summary>
        public static string GetStandardizedBarcode(string barcode, out bool isValid)
        {
            var numberDigits = BarcodeHelper.GetBarcodeDigits(barcode);
            var format = BarcodeHelper.GetBarcodeFormat(numberDigits);
            // isValid depends only on the detected format; a string is returned even when it is
            // false.
            isValid = BarcodeHelper.IsFormatValid(format);

            switch (format)
            {
                case BarcodeHelper.BarcodeFormat.EAN13:
                    return BarcodeHelper.GetBarcodeString(numberDigits); // No need for any conversion

                case BarcodeHelper.BarcodeFormat.GTIN14:
                    // For a GTIN-14 that does not start with 0, the indicator digit is dropped and
                    // the check digit is recomputed.
                    return BarcodeHelper.GetBarcodeString(BarcodeHelper.ConvertGTIN14ToEAN13(numberDigits));

                // GTIN13 here means 13 digits starting with 0 that failed the EAN-13 checksum. The
                // 0 is dropped, the other twelve digits shift left, and a new check digit is
                // appended.
                case BarcodeHelper.BarcodeFormat.GTIN13:
                    return BarcodeHelper.GetBarcodeString(BarcodeHelper.ConvertGTIN13ToEAN13(numberDigits));

                // EAN12 covers any 12 digits that failed the UPC-A checksum. They are treated as
                // an EAN-13 body and given a check digit.
                case BarcodeHelper.BarcodeFormat.EAN12:
                    return BarcodeHelper.GetBarcodeString(BarcodeHelper.ConvertEAN12ToEAN13(numberDigits));

                case BarcodeHelper.BarcodeFormat.ISBN10:
                    // For example, 0306406152 becomes 9780306406157, since the EAN-13 check digit
                    // replaces the ISBN one.
                    return BarcodeHelper.GetBarcodeString(BarcodeHelper.ConvertISBN10ToEAN13(numberDigits));

                case BarcodeHelper.BarcodeFormat.UPCA12:
                    // For example, 036000291452 becomes 0036000291452; the check digit stays valid
                    // without recomputation.
                    return BarcodeHelper.GetBarcodeString(BarcodeHelper.ConvertUPCA12ToEAN13(numberDigits));

                // The 11 digits are taken as a UPC-A body: a check digit is appended, then a
                // leading 0 is added for EAN-13.
                case BarcodeHelper.BarcodeFormat.UPCA11:
                    return BarcodeHelper.GetBarcodeString(BarcodeHelper.ConvertUPCA12ToEAN13(BarcodeHelper.ConvertUPCA11ToUPCA12(numberDigits)));

                case BarcodeHelper.BarcodeFormat.UPCA10:
                    // The 10 digits gain a leading 0 and a check digit, then another leading 0,
                    // giving 00 + the input + check digit.
                    return BarcodeHelper.GetBarcodeString(BarcodeHelper.ConvertUPCA12ToEAN13(BarcodeHelper.ConvertUPCA10ToUPCA12(numberDigits)));

                case BarcodeHelper.BarcodeFormat.UPCE8:
                    // The UPC-E is expanded to UPC-A, keeping its own check digit, then prefixed
                    // with 0.
                    return BarcodeHelper.GetBarcodeString(BarcodeHelper.ConvertUPCA12ToEAN13(BarcodeHelper.ConvertUPCE8ToUPCA12(numberDigits)));

                case BarcodeHelper.BarcodeFormat.UPCE6:
                    return BarcodeHelper.GetBarcodeString(BarcodeHelper.ConvertUPCA12ToEAN13(BarcodeHelper.ConvertUPCE6ToUPCA12(numberDigits)));

                // EAN-8 has no 13-digit form here; its 8 digits are returned unchanged.
                case BarcodeHelper.BarcodeFormat.EAN8:
                    return BarcodeHelper.GetBarcodeString(numberDigits);

                // Only InvalidBarcode reaches this branch, and it returns the cleaned input with
                // '?' for unrecognized characters.
                default:
                    isValid = false;
                    return BarcodeHelper.GetBarcodeString(numberDigits);
            }
        }

        /// <summary>
        /// Checks to see if the two provided barcodes are the same after bring converted to thier EAN13 format.
        /// </summary>
        public static bool BarcodesEqual(string barcode1, string barcode2)
        {
            // Empty or whitespace inputs never match, not even each other.
            if (string.IsNullOrWhiteSpace(barcode1) || string.IsNullOrWhiteSpace(barcode2))
                return false;

            decimal test = 0;
            // Both strings must parse as decimals under the current culture, so a barcode written
            // with dashes, inner spaces or an 'X' check digit returns false here rather than being
            // normalized.
            bool barcode1IsNumeric = decimal.TryParse(barcode1, out test);
            bool barcode2IsNumeric = decimal.TryParse(barcode2, out test);

            if (!barcode1IsNumeric || !barcode2IsNumeric)
                return false;

            decimal barcode1Value = Convert.ToDecimal(barcode1);
            decimal barcode2Value = Convert.ToDecimal(barcode2);

            // All-zero strings such as "0000" never match anything.
            if (barcode1Value == 0 || barcode2Value == 0)
                return false;

            // Three tests run in order: exact text, equal standardized forms, and then, for inputs
            // of 8 or more characters, one containing the other either as written or with leading
            // zeros trimmed. "036000291452" matches "0036000291452" because both standardize to
            // 0036000291452. "00123456" matches "91234567" because the trimmed "123456" lies
            // inside the second.
            return barcode1 == barcode2 || GetStandardizedBarcode(barcode1) == GetStandardizedBarcode(barcode2) || 
                ((barcode1.Length >= 8 && barcode2.Length >= 8) &&
                (barcode1.Contains(barcode2) || barcode2.Contains(barcode1) ||
                barcode1.TrimStart('0').Contains(barcode2.TrimStart('0')) || barcode2.TrimStart('0').Contains(barcode1.TrimStart('0'))));
        }

        /// <summary>
        /// Finds out what type of barcode format the given string
        /// </summary>
        public static BarcodeHelper.BarcodeFormat GetBarcodeFormat(string barcode)
        {
            return BarcodeHelper.GetBarcodeFormat(GetBarcodeDigits(barcode));
        }

        /// <summary>
        /// Finds out what type of barcode format the given string
        /// </summary>
        public static BarcodeHelper.BarcodeFormat GetBarcodeFormat(int[] digits)
        {
            // A zero digit sum rejects empty and all-zero input. Any -1 from an unrecognized
            // character also rejects the input, while 'X' (10) passes and is left to the
            // per-length checks.
            int digitsSum = 0; foreach (int d in digits) digitsSum += d;

            if (digitsSum > 0 && Array.IndexOf(digits, -1) == -1)
            {
                // Within each length, the checksum-backed format is tried before the one accepted
                // by length alone. For example, 12 digits passing the UPC-A checksum are UPCA12
                // and any other 12 digits are EAN12. Lengths not listed here, such as 7, 9 or more
                // than 14, end up as InvalidBarcode.
                switch (digits.Length)
                {
                    case 14:
                        if (BarcodeHelper.IsValidGTIN14(digits))
                            return BarcodeFormat.GTIN14;
                        break;

                    case 13:
                        if (BarcodeHelper.IsValidEAN13(digits))
                            return BarcodeFormat.EAN13;
                        else if (BarcodeHelper.IsValidGTIN13(digits))
                            return BarcodeFormat.GTIN13;
                        break;

                    case 12:
                        if (BarcodeHelper.IsValidUPCA12(digits))
                            return BarcodeFormat.UPCA12;
                        else if (BarcodeHelper.IsValidEAN12(digits))
                            return BarcodeFormat.EAN12;
                        break;

                    case 11:
                        if (BarcodeHelper.IsValidUPCA11(digits))
                            return BarcodeFormat.UPCA11;
                        break;

                    case 10:
                        if (BarcodeHelper.IsValidISBN10(digits))
                            return BarcodeFormat.ISBN10;
                        else if (BarcodeHelper.IsValidUPCA10(digits))
                            return BarcodeFormat.UPCA10;

                        break;

                    case 8:
                        if (BarcodeHelper.IsValidEAN8(digits))
                            return BarcodeFormat.EAN8;
                        else if (BarcodeHelper.IsValidUPCE8(digits))
                            return BarcodeFormat.UPCE8;

                        break;

                    case 6:
                        if (BarcodeHelper.IsValidUPCE6(digits))
                            return BarcodeFormat.UPCE6;

                        break;
                }
            }

            return BarcodeFormat.InvalidBarcode;
        }

        /// <summary>
        /// Is the given barcode a valid barcode after translating it (barcode = s_nvarchar_256)
        /// </summary>
        public static bool IsBarcodeValid(string barcode)
        {
            // Because of the length-only formats, any string of 6, 10, 11 or 12 digits that is not
            // all zeros counts as valid.
            return BarcodeHelper.IsFormatValid(BarcodeHelper.GetBarcodeFormat(barcode));
        }

        /// <summary>
        /// Not all barcode formats are valid. This function determines if one is or not.
        /// </summary>
        public static bool IsFormatValid(BarcodeHelper.BarcodeFormat format)
        {
            // Every format except InvalidBarcode counts as valid.
            switch (format)
            {
                case BarcodeHelper.BarcodeFormat.GTIN14:
                case BarcodeHelper.BarcodeFormat.GTIN13:
                case BarcodeHelper.BarcodeFormat.EAN13:
                case BarcodeHelper.BarcodeFormat.EAN12:
                case BarcodeHelper.BarcodeFormat.EAN8:
                case BarcodeHelper.BarcodeFormat.ISBN10:
                case BarcodeHelper.BarcodeFormat.UPCA12:
                case BarcodeHelper.BarcodeFormat.UPCA11:
                case BarcodeHelper.BarcodeFormat.UPCA10:
                case BarcodeHelper.BarcodeFormat.UPCE8:
                case BarcodeHelper.BarcodeFormat.UPCE6:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Translates a given barcode to an array of int digits
        /// 'X' == 10
        /// ' ' and '-' are ignored
        /// 'Any other character' == -1
        /// </summary>
        public static int[] GetBarcodeDigits(string barcode)
        {
            // Null input throws on Replace. Hyphens and spaces are removed anywhere, but Trim
            // strips other whitespace only at the ends, so an inner tab becomes -1.
            barcode = barcode.Replace("-", "").Replace(" ", "").Trim();
            int[] digits = new int[barcode.Length];

            for (int digit = 0; digit < barcode.Length; digit++)
            {
                // Only uppercase 'X' maps to 10, at any position; lowercase 'x' becomes -1.
                if (Char.IsNumber(barcode[digit]))
                {
                    digits[digit] = Int32.Parse(barcode[digit].ToString());
                    continue;
                }
                else if (barcode[digit] == 'X')
                {
                    digits[digit] = 10;
                    continue;
                }

                digits[digit] = -1;
            }

            return digits;
        }

        /// <summary>
        /// Translates an array of int digits to a string's barcode equivalent.
        /// -1 == '?'
        /// 0 - 9 == 0 - 9 (Coresponding int to char '0' - '9')
        /// 10 == 'X'
        /// </summary>
        public static string GetBarcodeString(int[] digits)
        {
            StringBuilder sb = new StringBuilder();

            foreach (int d in digits)
            {
                // Any value of 10 or more prints as 'X', so a computed ISBN-10 check digit of 10
                // round-trips through GetBarcodeDigits.
                sb.Append(d == -1 ? "?" : d < 10 ? d.ToString() : "X");
            }

            return sb.ToString();
        }

        #region Barcode Format Checks
        public static bool IsValidGTIN14(int[] digits)
        {
            if (digits.Length != 14) return false;

            // The GTIN-14 weights alternate 3,1 starting at the first digit, and the total
            // including the check digit must be a multiple of 10.
            int sum = digits[0] * 3 + digits[1] + digits[2] * 3 + digits[3] + digits[4] * 3 + digits[5] + digits[6] * 3
                + digits[7] + digits[8] * 3 + digits[9] + digits[10] * 3 + digits[11] + digits[12] * 3 + digits[13];

            // A valid EAN-13 with a 0 prepended always passes, because each EAN-13 digit keeps its
            // weight one slot to the right.
            return (sum % 10 == 0);
        }

        public static bool IsValidGTIN13(int[] digits)
        {
            // No checksum is tested. GetBarcodeFormat tries this only after the EAN-13 checksum
            // has failed.
            if ((digits.Length != 13) || (digits[0] != 0))
                return false;

            return true;
        }

        public static bool IsValidEAN13(int[] digits)
        {
            if (digits.Length != 13)
                return false;

            // EAN-13 weights run 1,3,1,... from the left, with the check digit weighted 1; for
            // example, 4006381333931 sums to 90.
            int sum = digits[0] + digits[1] * 3 + digits[2] + digits[3] * 3 + digits[4] + digits[5] * 3
                + digits[6] + digits[7] * 3 + digits[8] + digits[9] * 3 + digits[10] + digits[11] * 3 + digits[12];

            return (sum % 10 == 0);
        }

        public static bool IsValidEAN12(int[] digits)
        {
            // Length alone decides; any 12 digits pass.
            if (digits.Length != 12)
                return false;

            return true;
        }

        public static bool IsValidEAN8(int[] digits)
        {
            if (digits.Length != 8)
                return false;

            // EAN-8 weights start with 3 on the first digit; for example, 96385074 sums to 90.
            int sum = digits[0] * 3 + digits[1] + digits[2] * 3 + digits[3] + digits[4] * 3 + digits[5] + digits[6] * 3 + digits[7];

            return (sum % 10 == 0);
        }

        public static bool IsValidUPCA12(int[] digits)
        {
            if (digits.Length != 12)
                return false;

            // UPC-A weights start with 3; for example, 036000291452 sums to 60.
            int sum = digits[0] * 3 + digits[1] + digits[2] * 3 + digits[3] + digits[4] * 3 + digits[5] +
                digits[6] * 3 + digits[7] + digits[8] * 3 + digits[9] + digits[10] * 3 + digits[11];

            return (sum % 10 == 0);
        }

        public static bool IsValidUPCA11(int[] digits)
        {
            // Length alone decides; any 11 digits pass.
            if (digits.Length != 11)
                return false;

            return true;
        }

        public static bool IsValidUPCA10(int[] digits)
        {
            // Length alone decides; any 10 digits pass.
            if (digits.Length != 10)
                return false;

            return true;
        }

        public static bool IsValidISBN10(int[] digits)
        {
            if (digits.Length != 10)
                return false;

            // Weights run from 10 down to 1, and the check digit may be 10 ('X'); for example,
            // 0306406152 sums to 132, which is 12 × 11.
            int sum = digits[0] * 10 + digits[1] * 9 + digits[2] * 8 + digits[3] * 7 + digits[4] * 6 + digits[5] * 5 +
                digits[6] * 4 + digits[7] * 3 + digits[8] * 2 + digits[9];

            return (sum % 11 == 0);
        }

        public static bool IsValidUPCE8(int[] digits)
        {
            if (digits.Length != 8)
                return false;

            // The UPC-E form is checked by expanding it to UPC-A and testing that checksum. A
            // non-decimal digit at index 6 gives an empty expansion, which fails the length test.
            return BarcodeHelper.IsValidUPCA12(BarcodeHelper.ConvertUPCE8ToUPCA12(digits));
        }

        public static bool IsValidUPCE6(int[] digits)
        {
            if (digits.Length != 6)
                return false;

            // Length alone decides; any 6 digits pass.
            return true;
        }
        #endregion

        #region Calculate Check Digit
        public static void CalculateCheckDigitEAN13(int[] digits)
        {
            if (digits.Length != 13)
                return;

            int sum = digits[0] + digits[1] * 3 + digits[2] + digits[3] * 3 + digits[4] + digits[5] * 3
                + digits[6] + digits[7] * 3 + digits[8] + digits[9] * 3 + digits[10] + digits[11] * 3;

            // The last slot is overwritten regardless of its value, so callers pass -1 as a
            // placeholder; arrays of other lengths are left untouched. The outer % 10 maps
            // remainder 0 to check digit 0 instead of 10: sum 89 gives 1, and sum 90 gives 0.
            digits[12] = (10 - (sum % 10)) % 10;
        }

        public static void CalculateCheckDigitEAN8(int[] digits)
        {
            if (digits.Length != 8)
                return;

            int sum = digits[0] * 3 + digits[1] + digits[2] * 3 + digits[3] + digits[4] * 3 + digits[5] + digits[6] * 3;

            // For 9638507 the sum is 86, giving (10 - 6) % 10 = 4.
            digits[7] = (10 - (sum % 10)) % 10;
        }

        public static void CalculateCheckDigitISBN10(int[] digits)
        {
            if (digits.Length != 10)
                return;

            int sum = digits[0] * 10 + digits[1] * 9 + digits[2] * 8 + digits[3] * 7 + digits[4] * 6 + digits[5] * 5 +
                digits[6] * 4 + digits[7] * 3 + digits[8] * 2;

            // The result ranges from 0 to 10, and 10 is stored as a value that prints as 'X'. For
            // 030640615 the sum is 130, and 130 % 11 = 9 gives (11 - 9) % 11 = 2.
            digits[9] = (11 - (sum % 11)) % 11;
        }

        public static void CalculateCheckDigitUPCA12(int[] digits)
        {
            if (digits.Length != 12)
                return;

            int sum = digits[0] * 3 + digits[1] + digits[2] * 3 + digits[3] + digits[4] * 3 + digits[5] +
                digits[6] * 3 + digits[7] + digits[8] * 3 + digits[9] + digits[10] * 3;

            // For 03600029145 the sum is 58, giving (10 - 8) % 10 = 2.
            digits[11] = (10 - (sum % 10)) % 10;
        }

        public static void CalculateCheckDigitUPCE8(int[] digits)
        {
            // The UPC-E check digit is the one from its UPC-A expansion, so the code expands the
            // number, computes the check digit there and copies it back to index 7. If expansion
            // fails (wrong length, or index 6 not 0-9), the array is left unchanged.
            int[] upca12 = BarcodeHelper.ConvertUPCE8ToUPCA12(digits);
            BarcodeHelper.CalculateCheckDigitUPCA12(upca12);

            if (upca12.Length == 12)
                digits[7] = upca12[11];
        }
        #endregion

        #region Conversion Funcitons
        public static int[] ConvertUPCA12ToUPCA10(int[] d)
        {
            // A leading 0 is required; the result is the ten digits between that 0 and the check
            // digit.
            if (d.Length != 12 || d[0] != 0)
                return new int[0];

            return new int[] { d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10] };
        }

        public static int[] ConvertUPCA10ToUPCA12(int[] d)
        {
            if (d.Length != 10)
                return new int[0];

            // The -1 is a placeholder that CalculateCheckDigitUPCA12 overwrites.
            int[] upca = new int[] { 0, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], -1 };
            BarcodeHelper.CalculateCheckDigitUPCA12(upca);

            return upca;
        }

        public static int[] ConvertGTIN14ToEAN13(int[] d)
        {
            if (d.Length != 14)
                return new int[0];

            // With a leading 0, the remaining 13 digits are already the EAN-13, check digit
            // included.
            if (d[0] == 0)
                return new int[] { d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11], d[12], d[13] };

            // Any other leading digit is a packaging indicator: the item's EAN-13 is the 12 digits
            // after it with its own check digit.
            return BarcodeHelper.ConvertEAN12ToEAN13(new int[] { d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11], d[12] });
        }

        public static int[] ConvertEAN13ToGTIN14(int[] d)
        {
            if (d.Length != 13)
                return new int[0];

            // Prepending 0 keeps the check digit valid under the GTIN-14 weights.
            return new int[] { 0, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11], d[12] };
        }

        public static int[] ConvertGTIN13ToEAN13(int[] d)
        {
            if (d.Length != 13 || d[0] != 0)
                return new int[0];

            // The 13th input digit is dropped and replaced by a computed one, so 0 followed by 12
            // digits becomes those digits plus their EAN-13 check digit.
            int[] ean13Check = new int[] { d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11], d[12], -1 };
            BarcodeHelper.CalculateCheckDigitEAN13(ean13Check);

            return ean13Check;
        }

        public static int[] ConvertEAN13ToGTIN13(int[] d)
        {
            if (d.Length != 13)
                return new int[0];

            // Prepends 0 and drops the last digit; no check digit is computed.
            return new int[] { 0, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11] };
        }

        public static int[] ConvertISBN10ToEAN13(int[] d)
        {
            if (d.Length != 10)
                return new int[0];

            // The ISBN check digit lands in the last slot and is overwritten by the EAN-13 check
            // digit.
            int[] ean13 = new int[] { 9, 7, 8, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9] };
            BarcodeHelper.CalculateCheckDigitEAN13(ean13);

            return ean13;
        }

        public static int[] ConvertEAN13ToISBN10(int[] d)
        {
            if (d.Length != 13)
                return new int[0];

            // Only 978-prefixed codes have an ISBN-10 form here; any other prefix gives an empty
            // array.
            if ((d[0] != 9) || (d[1] != 7) || (d[2] != 8))
                return new int[0];

            int[] isbn10Check = new int[] { d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11], d[12] };
            // The EAN-13 check digit is replaced by the ISBN-10 one, which may be 10 and prints as
            // 'X'.
            BarcodeHelper.CalculateCheckDigitISBN10(isbn10Check);

            return isbn10Check;
        }

        public static int[] ConvertUPCA12ToEAN13(int[] d)
        {
            if (d.Length != 12)
                return new int[0];

            // No new check digit is needed, because UPC-A weights 3,1 on positions 0-11 become
            // EAN-13 weights 3,1 on positions 1-12 once the 0 is added.
            return new int[] { 0, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11] };
        }

        public static int[] ConvertEAN13ToUPCA12(int[] d)
        {
            if (d.Length != 13)
                return new int[0];

            // A leading 0 is required; the 12 remaining digits are returned with the check digit
            // kept.
            if (d[0] != 0)
                return new int[0];

            return new int[] { d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11], d[12] };
        }

        public static int[] ConvertEAN12ToEAN13(int[] d)
        {
            if (d.Length != 12)
                return new int[0];

            // The trailing -1 is replaced by the computed EAN-13 check digit.
            int[] ean13Check = new int[] { d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11], -1 };
            BarcodeHelper.CalculateCheckDigitEAN13(ean13Check);

            return ean13Check;
        }

        public static int[] ConvertEAN13ToEAN12(int[] d)
        {
            if (d.Length != 13)
                return new int[0];

            // Drops the check digit without computing anything.
            return new int[] { d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11] };
        }

        public static int[] ConvertUPCA11ToUPCA12(int[] d)
        {
            if (d.Length != 11)
                return new int[0];

            // Appends the UPC-A check digit to the 11-digit body.
            int[] upca12 = new int[] { d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], -1 };
            BarcodeHelper.CalculateCheckDigitUPCA12(upca12);

            return upca12;
        }

        public static int[] ConvertUPCA12ToUPCA11(int[] d)
        {
            if (d.Length != 12)
                return new int[0];

            // Drops the last digit without checking it.
            return new int[] { d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10] };
        }



        public static int[] ConvertUPCE8ToUPCA12(int[] d)
        {
            if (d.Length != 8)
                return new int[0];

            // The digit at index 6 says where the suppressed zeros go. For 0-2 it becomes the
            // fourth UPC-A digit, followed by four zeros and the next three body digits. For 3 and
            // 4, three or four body digits are kept before the zeros. For 5-9, five body digits,
            // four zeros and the digit itself are used. Indices 0 and 7 are copied unchanged, so
            // 01234505 expands to 012000003455.
            switch (d[6])
            {
                case 0:
                    return new int[] { d[0], d[1], d[2], 0, 0, 0, 0, 0, d[3], d[4], d[5], d[7] };
                case 1:
                    return new int[] { d[0], d[1], d[2], 1, 0, 0, 0, 0, d[3], d[4], d[5], d[7] };
                case 2:
                    return new int[] { d[0], d[1], d[2], 2, 0, 0, 0, 0, d[3], d[4], d[5], d[7] };
                case 3:
                    return new int[] { d[0], d[1], d[2], d[3], 0, 0, 0, 0, 0, d[4], d[5], d[7] };
                case 4:
                    return new int[] { d[0], d[1], d[2], d[3], d[4], 0, 0, 0, 0, 0, d[5], d[7] };
                case 5:
                    return new int[] { d[0], d[1], d[2], d[3], d[4], d[5], 0, 0, 0, 0, 5, d[7] };
                case 6:
                    return new int[] { d[0], d[1], d[2], d[3], d[4], d[5], 0, 0, 0, 0, 6, d[7] };
                case 7:
                    return new int[] { d[0], d[1], d[2], d[3], d[4], d[5], 0, 0, 0, 0, 7, d[7] };
                case 8:
                    return new int[] { d[0], d[1], d[2], d[3], d[4], d[5], 0, 0, 0, 0, 8, d[7] };
                case 9:
                    return new int[] { d[0], d[1], d[2], d[3], d[4], d[5], 0, 0, 0, 0, 9, d[7] };
                // Any other value, such as 10 from 'X', gives an empty array.
                default:
                    return new int[0];
            }
        }

        public static int[] ConvertUPCA12ToUPCE8(int[] d)
        {
            if (d.Length != 12)
                return new int[0];

            // First digit of UPCA must be 0
            if (d[0] != 0)
                return new int[0];

            // The manufacturer digits (indices 1-5) and product digits (indices 6-10) are packed
            // into integers so that zero runs can be tested with % and ranges; for example,
            // 012000003455 gives 12000 and 345.
            int digits123 = d[1] * 10000 + d[2] * 1000 + d[3] * 100 + d[4] * 10 + d[5];
            int digits456 = d[6] * 10000 + d[7] * 1000 + d[8] * 100 + d[9] * 10 + d[10];

            // digits123 % 1000 is the number formed by indices 3-5.
            switch (digits123 % 1000)
            {
                // M1 = 0, 1, 2
                case 0:
                case 100:
                case 200:
                    // Index 3 is 0-2 and indices 4-5 are 0, so a product part of at most 999 means
                    // indices 6-7 are 0; 012000003455 becomes 01234505.
                    if (digits456 >= 0 && digits456 <= 999)
                        return new int[] { 0, d[1], d[2], d[8], d[9], d[10], d[3], d[11] };
                    break;
                default:

                    // M2 = 3
                    if (digits123 % 100 == 0)
                    {
                        // Indices 4-5 are 0 with index 3 between 3 and 9: three manufacturer
                        // digits are kept, the product part must be at most 99, and the marker is
                        // 3.
                        if (digits456 >= 0 && digits456 <= 99)
                            return new int[] { 0, d[1], d[2], d[3], d[9], d[10], 3, d[11] };
                    }

                    // M3 = 4
                    else if (digits123 % 10 == 0)
                    {
                        // Index 5 is 0 and index 4 is not: four manufacturer digits are kept, the
                        // product part must be at most 9, and the marker is 4.
                        if (digits456 >= 0 && digits456 <= 9)
                            return new int[] { 0, d[1], d[2], d[3], d[4], d[10], 4, d[11] };
                    }

                    // M4 = 5, 6, 7, 8, 9
                    else
                    {
                        // Index 5 is nonzero: all five manufacturer digits are kept, and the
                        // product part must be 5-9, which is then stored as the marker.
                        if (digits456 >= 5 && digits456 <= 9)
                            return new int[] { 0, d[1], d[2], d[3], d[4], d[5], d[10], d[11] };
                    }

                    break;
            }

            // A code whose zeros fit none of these patterns gets an empty array.
            return new int[0];
        }

        public static int[] ConvertUPCE6ToUPCA12(int[] d)
        {
            if (d.Length != 6)
                return new int[0];

            // Number system 0 is assumed and a -1 fills the check slot. Expansion carries that -1
            // to index 11, where the UPC-A check digit replaces it; for example, 123450 becomes
            // 012000003455.
            int[] upca12Check = BarcodeHelper.ConvertUPCE8ToUPCA12(new int[] { 0, d[0], d[1], d[2], d[3], d[4], d[5], -1 });
            BarcodeHelper.CalculateCheckDigitUPCA12(upca12Check);

            return upca12Check;
        }

        public static int[] ConvertUPCA12ToUPCE6(int[] d)
        {
            if (d.Length != 12)
                return new int[0];

            // An empty UPC-E 8 result passes through as an empty array.
            return BarcodeHelper.ConvertUPCE8ToUPCE6(BarcodeHelper.ConvertUPCA12ToUPCE8(d));
        }

        public static int[] ConvertUPCE8ToUPCE6(int[] d)
        {
            if (d.Length != 8)
                return new int[0];

            // Drops the number system and check digits without testing either.
            return new int[] { d[1], d[2], d[3], d[4], d[5], d[6] };
        }

        public static int[] ConvertUPCE6ToUPCE8(int[] d)
        {
            if (d.Length != 6)
                return new int[0];

            // Number system 0 is assumed, and the check digit comes from the UPC-A expansion. It
            // stays -1 if index 6 is not 0-9.
            int[] upce8Check = new int[] { 0, d[0], d[1], d[2], d[3], d[4], d[5], -1 };
            BarcodeHelper.CalculateCheckDigitUPCE8(upce8Check);

            return upce8Check;
        }
        #endregion
    }
}
