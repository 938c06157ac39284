namespace BusinessController
{
    /// <summary>
    /// The order of the members sets their values from 0 to 3, so reordering them changes those
    /// values.
    /// </summary>
    public enum MoveDirection
    {
        First,
        Next,
        Previous,
        Last
    }
}
