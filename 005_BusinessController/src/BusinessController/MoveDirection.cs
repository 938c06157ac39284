/*
 * Four ways to move through a sequence: first, next, previous, last.
 */
namespace BusinessController
{
    public enum MoveDirection
    {
        First,
        Next,
        Previous,
        Last
    }
}
