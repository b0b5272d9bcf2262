/*
 * Lists four direction values, with None as the zero default.
 */
namespace FENVINEX.Basement.FuzzyStrings
{   
    enum LcsDirection
    {
        None = 0,
        North = 1,
        West = 2,
        NorthWest = 3
    }
}
