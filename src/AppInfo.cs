using System;
using System.Diagnostics;

static class AppInfo
{
    private const string Site = "https://syrodor.com/";

    public static void OpenSite()
    {
        // Mono on Linux does not pass a web address on to the desktop's opener, so xdg-open gets it.
        if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", Site);
        else Process.Start(Site);
    }
}
