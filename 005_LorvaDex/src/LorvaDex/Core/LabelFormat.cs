/*
 * Label styles: NoHz at 0, WithHz, Abreviated, and CPM at 3.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum LabelFormat
    {
        NoHz,
        WithHz,
        Abreviated,
        CPM
    }
}
