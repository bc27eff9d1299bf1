namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Price-update request priorities, 1 (Lowest) to 8 (Highest); IPUHelper maps them to the
    /// eight queue priorities.
    /// </summary>
    public enum PriorityLevels
    {
        Lowest = 1,
        Low_2 = 2,
        Low_3 = 3,
        Medium = 4,
        High_5 = 5,
        High_6 = 6,
        High_7 = 7,
        Highest = 8
    }
}
