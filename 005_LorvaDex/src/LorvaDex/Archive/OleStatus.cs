/*
 * Two three-state status enums, one for date-time values and one for currency.
 */
namespace BrireTo.SDK.LorvaDex.Archive {
    public enum OleDateTimeStatus {
        Valid,
        Invalid,
        Null
    }

    public enum OleCurrencyStatus {
        Valid,
        Invalid,
        Null
    }
}
