/*
 * Drives the top-level menu of the dress-up screen. ChangItem opens the item bar and shows one
 * category panel. ChangeNv picks a character by enabling the matching item-handler component on
 * managerItemClick, showing that character and locking its selection button. Both play a one-shot
 * sound through AudioManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerUIClick : MonoBehaviour {
    public GameObject[] listUI;
    public GameObject bar;
    public AudioClip audioClip;
    public GameObject barNgang;

    public GameObject[] listNv;
    public GameObject managerItemClick;
    public AudioClip audioClip1;

    /// <summary>
    /// Plays audioClip, activates bar and bounces it to (0, -1.8) over 0.7 seconds. Only listUI[id]
    /// stays visible. An id outside the array hides every panel. barNgang is hidden in all cases.
    /// </summary>
    public void ChangItem (int id) {
        AudioManager.audioManager.PlaySingle (audioClip, false);
        bar.SetActive (true);
        iTween.MoveTo (bar, iTween.Hash ("position", new Vector3 (0, -1.8f), "time", 0.7f, "easetype",
            iTween.EaseType.easeOutBounce));
        for (int i = 0; i < listUI.Length; i++) {
            if (id == i) {
                listUI[i].SetActive (true);
            } else {
                listUI[i].SetActive (false);
            }
        }

        barNgang.SetActive (false);
    }

    /// <summary>
    /// Index 0 enables ManagerClickItemLv2, and indices 1, 2 and 3 enable ClickItemNv2,
    /// ClickItemNv3 and ClickItemNv4. The other three handler components are disabled. An id
    /// outside 0..3 leaves all four flags as they were but still updates listNv and the buttons
    /// below.
    /// </summary>
    public void ChangeNv (int id) {
        AudioManager.audioManager.PlaySingle (audioClip1, false);

        switch (id) {
            case 0:
                managerItemClick.GetComponent<ManagerClickItemLv2> ().enabled = true;
                managerItemClick.GetComponent<ClickItemNv2> ().enabled = false;
                managerItemClick.GetComponent<ClickItemNv3> ().enabled = false;
                managerItemClick.GetComponent<ClickItemNv4> ().enabled = false;
                Debug.Log (0);
                break;
            case 1:
                managerItemClick.GetComponent<ManagerClickItemLv2> ().enabled = false;
                managerItemClick.GetComponent<ClickItemNv2> ().enabled = true;
                managerItemClick.GetComponent<ClickItemNv3> ().enabled = false;
                managerItemClick.GetComponent<ClickItemNv4> ().enabled = false;
                Debug.Log (1);
                break;
            case 2:
                managerItemClick.GetComponent<ManagerClickItemLv2> ().enabled = false;
                managerItemClick.GetComponent<ClickItemNv2> ().enabled = false;
                managerItemClick.GetComponent<ClickItemNv3> ().enabled = true;
                managerItemClick.GetComponent<ClickItemNv4> ().enabled = false;
                Debug.Log (2);
                break;
            case 3:
                managerItemClick.GetComponent<ManagerClickItemLv2> ().enabled = false;
                managerItemClick.GetComponent<ClickItemNv2> ().enabled = false;
                managerItemClick.GetComponent<ClickItemNv3> ().enabled = false;
                managerItemClick.GetComponent<ClickItemNv4> ().enabled = true;
                Debug.Log (3);
                break;

        }

        // Buttons are found by the name equal to their index, so each index of listNv needs an
        // active object named "0", "1" and so on that carries a Button. Example: id 2 shows
        // listNv[2], makes button "2" non-interactable so it cannot be picked again, and
        // re-enables the other buttons.
        for (int i = 0; i < listNv.Length; i++) {

            if (id == i) {
                listNv[i].SetActive (true);
                GameObject.Find ("" + i).GetComponent<Button> ().interactable = false;
            } else {
                listNv[i].SetActive (false);
                GameObject.Find ("" + i).GetComponent<Button> ().interactable = true;
            }
        }
    }

}
