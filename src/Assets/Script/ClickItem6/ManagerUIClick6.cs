/*
 * Drives panel and character switching. ChangItem plays sounds, bounces bar to (x, y), shows only
 * listUI[id] with its listSoundLv6 music and hides barNgang. For id 0 to 3, ChangeNv enables
 * exactly one of the four ClickItemNv*_6 components on managerItemClick, so only that one reacts
 * to item clicks. It then shows the matching listNv entry and locks its numbered button.
 * ChangeNv_10 does the same with the ClickItemNv*_10 components.
 */
using UnityEngine;
using UnityEngine.UI;
public class ManagerUIClick6 : MonoBehaviour {

    public GameObject[] listUI;
    public GameObject bar;
    public AudioClip audioClip;
    public AudioClip audioClip1;
    public AudioClip audioClip2;
    public GameObject barNgang;

    /// <summary>
    /// Target position for bar in ChangItem; z is left at 0.
    /// </summary>
    public float x;
    public float y;

    public GameObject[] listNv;
    public GameObject managerItemClick;

    /// <summary>
    /// Indexed by the same id as listUI; only listSoundLv6[id] is read, so it needs that entry.
    /// </summary>
    public AudioClip[] listSoundLv6;
    // Use this for initialization
    void Start () {
		
	}
	
	
    public void ChangItem(int id)
    {
        bar.SetActive(true);
        AudioManager.audioManager.PlaySingle(audioClip,false);
        // Played before the loop, so listSoundLv6[id] is the last PlayMusic call in ChangItem.
        AudioManager.audioManager.PlayMusic(audioClip1);
        iTween.MoveTo(bar, iTween.Hash(
            "position", new Vector3(x, y),
            "time", 0.7f,
            "easetype", iTween.EaseType.easeOutBounce
            ));
        // An id outside listUI hides every panel and plays no level sound.
        for (int i = 0; i < listUI.Length; i++)
        {
            if (id == i)
            {
                listUI[i].SetActive(true);
                AudioManager.audioManager.PlayMusic(listSoundLv6[i]);
            }
            else
            {
                listUI[i].SetActive(false);
            }
        }
        // Hidden after the panel switch on every call.
        barNgang.SetActive(false);
    }

    public void ChangeNv(int id)
    {
        AudioManager.audioManager.PlaySingle(audioClip2,false);
        // Only ids 0 to 3 have a case; any other id leaves the components as they were, but the
        // loop below still runs.
        switch (id)
        {
            case 0:
                managerItemClick.GetComponent<ClickItemNv1_6>().enabled = true;
                managerItemClick.GetComponent<ClickItemNv2_6>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv3_6>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv4_6>().enabled = false;
                break;
            case 1:
                managerItemClick.GetComponent<ClickItemNv1_6>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv2_6>().enabled = true;
                managerItemClick.GetComponent<ClickItemNv3_6>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv4_6>().enabled = false;
                break;
            case 2:
                managerItemClick.GetComponent<ClickItemNv1_6>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv2_6>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv3_6>().enabled = true;
                managerItemClick.GetComponent<ClickItemNv4_6>().enabled = false;
                break;
            case 3:
                managerItemClick.GetComponent<ClickItemNv1_6>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv2_6>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv3_6>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv4_6>().enabled = true;
                break;
        }   
        // Each i looks up a GameObject named by its index ("0", "1", ...). GameObject.Find sees
        // only active objects, so these buttons must exist and be active, or GetComponent runs on
        // null and throws. Example with id 2: button "2" becomes non-interactable and "0", "1",
        // "3" interactable, so the shown entry's button cannot be pressed again.
        for (int i = 0; i < listNv.Length; i++)
        {
            if (id == i)
            {
                listNv[i].SetActive(true);
                GameObject.Find(i + "").GetComponent<Button>().interactable = false;
            }
            else
            {
                listNv[i].SetActive(false);
                GameObject.Find(i + "").GetComponent<Button>().interactable = true;
            }
        }
    }

    public void ChangeNv_10(int id)
    {
        AudioManager.audioManager.PlaySingle(audioClip2, false);
        // Same switching as ChangeNv, but on the ClickItemNv*_10 components; each must be on
        // managerItemClick, or reading enabled on the null result throws.
        switch (id)
        {
            case 0:
                managerItemClick.GetComponent<ClickItemNv1_10>().enabled = true;
                managerItemClick.GetComponent<ClickItemNv2_10>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv3_10>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv4_10>().enabled = false;
                break;
            case 1:
                managerItemClick.GetComponent<ClickItemNv1_10>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv2_10>().enabled = true;
                managerItemClick.GetComponent<ClickItemNv3_10>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv4_10>().enabled = false;
                break;
            case 2:
                managerItemClick.GetComponent<ClickItemNv1_10>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv2_10>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv3_10>().enabled = true;
                managerItemClick.GetComponent<ClickItemNv4_10>().enabled = false;
                break;
            case 3:
                managerItemClick.GetComponent<ClickItemNv1_10>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv2_10>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv3_10>().enabled = false;
                managerItemClick.GetComponent<ClickItemNv4_10>().enabled = true;
                break;
        }
        // Shares listNv and the numbered buttons with ChangeNv, with the same rule that the
        // buttons must be active.
        for (int i = 0; i < listNv.Length; i++)
        {
            if (id == i)
            {
                listNv[i].SetActive(true);
                GameObject.Find(i + "").GetComponent<Button>().interactable = false;
            }
            else
            {
                listNv[i].SetActive(false);
                GameObject.Find(i + "").GetComponent<Button>().interactable = true;
            }
        }
    }
}
