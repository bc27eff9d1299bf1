/// <summary>
/// Options for encoding a search term, numbered 0 to 4, with None as 0.
/// </summary>
public enum SearchAutoMatchLogicEncodeSearchTerm
{
    None = 0,
    PathEncode = 1,
    UrlEncode = 2,
    SpecialEncode = 3,
    UrlEncodeUTF8 = 4
}
