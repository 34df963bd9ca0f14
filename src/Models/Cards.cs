namespace DraneVik.MoreThanPoker.Models
{
    /// <summary>
    /// Card positions, in deal order; the names are those of the card views on MainPage.
    /// </summary>
    public enum Cards
    {
        Hole1 = 0,
        Hole2 = 1,
        Flop1 = 2,
        Flop2 = 3,
        Flop3 = 4,
        Turn = 5,
        River = 6
    }
}
