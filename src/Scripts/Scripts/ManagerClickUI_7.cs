/*
 * ChangItem shows bar and bounces it to (2.33, -0.7) over 0.7 s, plays a clip, shows only
 * listUI[id] while hiding the rest, and hides barNgang.
 */
using UnityEngine;

public class ManagerClickUI_7 : MonoBehaviour
{

    public GameObject[] listUI;
    public GameObject bar;
    public AudioClip audioClip;
    public GameObject barNgang;

    public void ChangItem(int id)
    {
        bar.SetActive(true);
        iTween.MoveTo(bar, iTween.Hash("position", new Vector3(2.33f, -0.7f), "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
        AudioManager.audioManager.PlaySingle(audioClip, false);
        // An id outside the array leaves every listUI entry hidden instead of throwing.
        for (int i = 0; i < listUI.Length; i++)
        {
            if (id == i)
            {
                listUI[i].SetActive(true);
            }
            else
            {
                listUI[i].SetActive(false);
            }
        }
        barNgang.SetActive(false);
    }

}
