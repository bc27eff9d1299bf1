/*
 * Content kinds numbered from 1. No member uses 7 or 8, so PRODUCTATTRIBUTE is 9, and none is 0.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum ContentType
    {
        CATEGORY = 1,
        SHORTDESCRIPTION = 2,
        LONGDESCRIPTION = 3,
        SEOKEYWORD = 4,
        SEOTITLE = 5,
        SEODESCRIPTION = 6,
        PRODUCTATTRIBUTE = 9,
        PRODUCTIMAGEURL = 10,
    }
}
