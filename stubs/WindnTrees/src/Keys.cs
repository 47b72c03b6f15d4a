// Stands in for the WindnTrees.CRUDS.Utility key names: the roles and the claim types of a signed-in profile.
namespace WindnTrees.CRUDS.Utility
{
    public static class RoleKeys
    {
        public const string Client = "Client";
        public const string Administrator = "Administrator";
        public const string Provider = "Provider";
    }

    public static class WebKeys
    {
        public const string ProfileIdClaim = "ProfileId";
        public const string EntityIdClaim = "EntityId";
    }
}
