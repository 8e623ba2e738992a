namespace BrireTo.SDK.LorvaDex.Core
{
    public static class CommandDefinitions
    {
        public const string SetMeterTimeDateCmdKey = "setTime";
    }
}
