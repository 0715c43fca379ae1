/*
 * Checks that LoadRemotePolicy reads '|'-separated key=value replies from file URLs, sets its
 * flags and times, and passes four values each to the two loaders on LoadAdsApp. It also checks
 * that a policy whose URLs cannot be read keeps the values asserted at the end.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Scene;

public class RemoteSettingsTests
{
    static string Reply(string text)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text);
        return "file://" + path;
    }

    // J1: the settings reply sets the flags and times and feeds the ad loaders; 3 s later the end reply does.
    [Fact]
    public void RepliesSetFlagsAndFeedAdLoadersAndFailedUrlChangesNothing()
    {
        Begin();
        GameObject ads = Make("LoadAdsApp");
        LoadXmlImage xml = Add<LoadXmlImage>(ads);
        LoadAdsInApp inApp = Add<LoadAdsInApp>(ads);
        LoadRemotePolicy policy = Add<LoadRemotePolicy>(Make("Policy"));
        policy.LinkServer = Reply("privacy=on|policy=off|ads=1|load=7|show=4|f5=a|f6=b|f7=c|f8=d");
        policy.LinkServerForEnd = Reply("e0=w|e1=x|e2=y|e3=z");
        LoadRemotePolicy failed = Add<LoadRemotePolicy>(Make("Failed"));
        failed.LinkServer = failed.LinkServerForEnd = "file:///nonexistent/settings.txt";

        Player.Run(1f);
        Assert.Equal(LoadRemotePolicy.ParentsControl.On, policy.BtPrivacyShow);
        Assert.Equal(LoadRemotePolicy.PolicyControl.Off, policy.PolicyShow);
        Assert.Equal(new[] { 1, 7, 4 }, new[] { policy.caseToUse, policy.loadTime, policy.showTime });
        // The f8, f7, f5 and f6 values land in that order: d and c go to the image loader, a and b
        // to the in-app loader.
        Assert.Equal(new[] { "d", "c", "a", "b" }, new[] { xml.value1, xml.value2, inApp.value1, inApp.value2 });
        Assert.Null(xml.endValue1);

        Player.Run(2.5f);
        Assert.Equal(new[] { "z", "y", "w", "x" }, new[] { xml.endValue1, xml.endValue2, inApp.endValue1, inApp.endValue2 });
        Assert.Equal(LoadRemotePolicy.ParentsControl.Off, failed.BtPrivacyShow);
        Assert.Equal(LoadRemotePolicy.PolicyControl.On, failed.PolicyShow);
        Assert.Equal(new[] { 2, 5, 2 }, new[] { failed.caseToUse, failed.loadTime, failed.showTime });
    }
}
