/*
 * Fetches two pipe-delimited key=value texts from configurable URLs and spreads their values into
 * this component's flags and timings and into the LoadXmlImage and LoadAdsInApp components on the
 * object named LoadAdsApp. Start fires the first request at once and the second three seconds
 * later. Each coroutine parses only when the download reports no error, so a failed fetch leaves
 * the inspector values in place. Every segment is read as the text between its first and second
 * '='.
 */
using UnityEngine;
using System.Collections;

public class LoadRemotePolicy : MonoBehaviour
{

    public string LinkServer;

    public string LinkServerForEnd;

    /// <summary>
    /// Holds the raw text of whichever response was parsed last; both coroutines write it.
    /// </summary>
    string StringDataJson;

    public enum ParentsControl
    {
        Off, On
    }

    public ParentsControl BtPrivacyShow;

    public enum PolicyControl
    {
        Off, On
    }

    public PolicyControl PolicyShow = PolicyControl.On;

    bool CountTime;

    public int loadTime = 5;

    public int showTime = 2;

    public int caseToUse = 2;

    void Awake()
    {
        // Keeps this object, and its running coroutines, alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
        RequestFromServer();
        // Repeats every 3 s, but delayEndDownload cancels all invokes on its first run. So the
        // second request goes out once, 3 s in, whether or not the first has finished.
        InvokeRepeating("delayEndDownload", 3, 3);
    }

    void delayEndDownload()
    {
        CancelInvoke();
        RequestFromServer2();
        Debug.Log("DOWNLOAD END");
    }

    public void RequestFromServer2()
    {
        WWW w = new WWW(LinkServerForEnd);
        StartCoroutine(WaitForRequestData2(w));
    }

    private IEnumerator WaitForRequestData2(WWW www)
    {
        yield return www;
        if (www.error == null)
        {
            StringDataJson = www.text.ToString();
            ParseDataServerEnd(StringDataJson);
        }
    }

    void ParseDataServerEnd(string data)
    {
        // Segments 0 and 1 go to LoadAdsInApp in that order, and segments 3 then 2 go to
        // LoadXmlImage. Fewer than four segments, or a segment without '=', throws an index
        // exception before either call.
        string[] sResultSpl = data.Split('|');

        string[] xmlImageEnd2 = sResultSpl[2].Split('=');
        string[] xmlImageEnd1 = sResultSpl[3].Split('=');
        GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServerEnd(xmlImageEnd1[1], xmlImageEnd2[1]);

        string[] adsInAppEnd1 = sResultSpl[0].Split('=');
        string[] adsInAppEnd2 = sResultSpl[1].Split('=');
        GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServerEnd(adsInAppEnd1[1], adsInAppEnd2[1]);
    }



    public void RequestFromServer()
    {
        WWW w = new WWW(LinkServer);
        StartCoroutine(WaitForRequestData(w));
    }

    private IEnumerator WaitForRequestData(WWW www)
    {
        yield return www;
        if (www.error == null)
        {
            StringDataJson = www.text.ToString();
            ParseDataServer(StringDataJson);
        }
    }
    void ParseDataServer(string data)
    {
        // Needs at least nine segments: 0 privacy flag, 1 policy flag, 2 caseToUse, 3 loadTime, 4
        // showTime, 5–6 for LoadAdsInApp, 7–8 for LoadXmlImage. For example "a=on|b=off|c=3|..."
        // sets BtPrivacyShow On, PolicyShow Off and caseToUse 3.
        string[] sResultSpl = data.Split('|');
        string[] vData = sResultSpl[0].Split('=');
        string[] vGetPolicy = sResultSpl[1].Split('=');

        string sResultSpl2 = sResultSpl[2];

        //load ads type
        string[] vString = sResultSpl2.Split('=');
        // int.Parse throws on non-numeric text, which aborts the rest of this method, so later
        // fields and both flags keep their old values.
        caseToUse = int.Parse(vString[1]);

        string statusOnBanner = "on";

        string[] sResultSpl1 = sResultSpl[3].Split('=');
        string[] sResultSpl3 = sResultSpl[4].Split('=');
        loadTime = int.Parse(sResultSpl1[1]);
        showTime = int.Parse(sResultSpl3[1]);

        string[] sResultSpl23 = sResultSpl[7].Split('=');
        string[] sResultSpl33 = sResultSpl[8].Split('=');
        // Argument order is segment 8 first, then segment 7.
        GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServer(sResultSpl33[1], sResultSpl23[1]);

        string[] sResultSpl24 = sResultSpl[5].Split('=');
        string[] sResultSpl34 = sResultSpl[6].Split('=');
        GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServer(sResultSpl24[1], sResultSpl34[1]);

        // Exact, case-sensitive match: anything but "on", such as "On", turns the flag Off.
        if (vData[1].Equals(statusOnBanner))
        {
            BtPrivacyShow = ParentsControl.On;         
        }
        else
        {
            BtPrivacyShow = ParentsControl.Off;
        }


        //show status policy
        string PolicyOn = "on";

        if (vGetPolicy[1].Equals(PolicyOn))
        {
            PolicyShow = PolicyControl.On;
        }
        else
        {
            PolicyShow = PolicyControl.Off;
        }

    }
    // Update is called once per frame
    void Update()
    {
    }

}
