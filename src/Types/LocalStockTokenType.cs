/*
 * Token kinds for local stock processing, numbered 0 to 7 with Basic as the default.
 */
using System.Collections.Generic;

namespace WeldeMex.PriteRel.Types
{
    public enum LocalStockTokenType
    {
        Basic = 0,
        Paginator = 1,
        Collector = 2,
        List = 3,
        Variable = 4,
        Cookie = 5,
        CookieCollector = 6,
        InCookie = 7
    }
}
