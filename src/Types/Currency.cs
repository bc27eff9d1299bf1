/*
 * Currency codes with fixed integer values. Many numbers are unused, such as 4 and 6 to 9, so a
 * value is not a position in the list.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum Currency
    {
        Unknown = 0,
        USD = 1,
        EUR = 2,
        /// <summary>
        /// EURO is an alias of EUR. Both are 2, so turning 2 back into a name may give either one.
        /// </summary>
        EURO = 2,
        GBP = 3,
        CAD = 5,
        RUB = 10,
        CHF = 13,
        AUD = 14,
        CNY = 15,
        INR = 16,
        IDR = 17,
        JPY = 18,
        BGN = 20,
        SGD = 21,
        TWD = 22,
        THB = 23,
        NZD = 24,
        PLN = 25,
        MXN = 26,
        BRL = 27,
        PHP = 28,
        SEK = 29,
        HRK = 30,
        RON = 31,
        DKK = 32,
        HUF = 33,
        LTL = 37,
        PEN = 38,
        COP = 39,
        CLP = 40,
        KRW = 41,
        TRY = 42,
        MYR = 43,
        ILS = 44,
        AED = 45,
        LAK = 46,
        MMK = 47
    }
}
