namespace BrireTo.SDK.ObviRa.Base
{
    public enum CommandType
    {
        MeterInfo
    }

    /// <summary>The meter's information: its reply to the MeterInfo command.</summary>
    public class KeyInfoObject
    {
    }

    /// <summary>A command whose reply is read as T; its name is the interface it goes to.</summary>
    public class KeyCommand<T>
    {
        public KeyCommand(string name) => Name = name;

        public string Name { get; }
    }

    public class CommandFactory
    {
        public KeyCommand<T> Create<T>(CommandType type) => new KeyCommand<T>(char.ToLowerInvariant(type.ToString()[0]) + type.ToString().Substring(1));
    }

    public enum Issue
    {
        NoIssues,
        InFirmwareUpdateEnum
    }
}
