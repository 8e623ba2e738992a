/*
 * Holds private constants for lettered base-26 numbering; ColumnBase computes to 26, which matches
 * the length of Digits.
 */
namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class SpreadsheetHelpers
    {
        const int ColumnBase = 'Z' - 'A' + 1; //26
        const int DigitMax = 7;
        const string Digits = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    }
}
