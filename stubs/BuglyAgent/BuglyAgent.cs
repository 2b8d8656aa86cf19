// Stand-in for the Bugly crash-reporting agent, not in the repository: there is no crash service
// here, so every call does nothing.
public static class BuglyAgent
{
    public static void InitWithAppId(string appId)
    {
    }

    public static void EnableExceptionHandler()
    {
    }

    public static void SetUserId(string userId)
    {
    }
}
