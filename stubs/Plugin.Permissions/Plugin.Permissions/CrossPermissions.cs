// Stand-in for Plugin.Permissions.CrossPermissions: the permissions of this machine.
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        static readonly IPermissions _current = new PermissionsImplementation();

        public static IPermissions Current => _current;
    }
}
