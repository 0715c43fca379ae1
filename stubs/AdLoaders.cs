// Stand-ins for the LoadXmlImage and LoadAdsInApp ad loaders (ad services, not rebuilt): each keeps
// the two values that LoadRemotePolicy hands it from the remote settings.
using UnityEngine;

public class AdLoader : MonoBehaviour
{
    public string value1, value2, endValue1, endValue2;

    public void ParseDataServer(string value1, string value2)
    {
        this.value1 = value1;
        this.value2 = value2;
    }

    public void ParseDataServerEnd(string endValue1, string endValue2)
    {
        this.endValue1 = endValue1;
        this.endValue2 = endValue2;
    }
}

public class LoadXmlImage : AdLoader { }

public class LoadAdsInApp : AdLoader { }
