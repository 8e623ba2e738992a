// Stand-in for Plugin.Permissions.Abstractions.Permission and PermissionStatus: what is asked for, and the answer.
namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Location = 4
    }

    public enum PermissionStatus
    {
        Denied = 0,
        Granted = 2
    }
}
