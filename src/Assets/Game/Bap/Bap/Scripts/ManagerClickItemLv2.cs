/*
 * Swaps the items shown on the character selected by index 0. Six public handlers each map a
 * button index to one entry of their array, showing it and hiding the rest. A matched pick also
 * plays music, triggers "CuoiTuoi" on NVChinh, spawns a short-lived effect and runs DelayTime,
 * which moves the item bar away and brings back barUI. Every handler first checks that this
 * component is enabled. ManagerUIClick.ChangeNv sets that flag so that only the selected
 * character's handler component reacts to the shared buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ManagerClickItemLv2 : MonoBehaviour {
    /// <summary>
    /// barItem is moved off screen and deactivated, and barUI is reactivated, by DelayTime after
    /// each matched pick.
    /// </summary>
    public GameObject barUI;
    public GameObject barItem;

    //Long May
    public GameObject[] listLongMay;

    //Mau Mat
    public GameObject[] listMauMat;

    //Phan Ma Hong
    public GameObject[] listPhanMaHong;

    //Phan Mat
    public GameObject[] listPhanMat;

    //Son moi
    public GameObject[] listSonMoi;

    //Long Mi
    public GameObject[] listLongMi;

    /// <summary>
    /// A clone of effect appears at (0, 0) per matched pick and lives 5 seconds. audioClip1 plays
    /// through AudioManager.PlayMusic.
    /// </summary>
    public GameObject effect;
    public AudioClip audioClip1;

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }

    /// <summary>
    /// Loops over listLongMay, activating only the entry whose index equals id. An id with no
    /// matching index leaves every entry hidden and plays no feedback. Example: id 0 with three
    /// entries activates entry 0, deactivates entries 1 and 2, and plays the feedback once.
    /// </summary>
    public void OnClickChangeLongMay (int id) {
        // This enabled flag gates the handler because a disabled MonoBehaviour can still be
        // invoked directly by a button. ChangeNv enables this component only for index 0.
        if (transform.GetComponent<ManagerClickItemLv2> ().enabled) {
            for (int i = 0; i < listLongMay.Length; i++) {
                if (id == i) {
                    listLongMay[i].SetActive (true);
                    AudioManager.audioManager.PlayMusic (audioClip1);
                    // Requires an active object named NVChinh with an Animator, because
                    // GameObject.Find skips inactive objects.
                    GameObject.Find ("NVChinh").GetComponent<Animator> ().SetTrigger ("CuoiTuoi");
                    GameObject effectClone = Instantiate (effect, new Vector3 (0, 0), Quaternion.identity) as GameObject;
                    Destroy (effectClone, 5);
                    // Repeated picks each start a separate DelayTime, so their bar moves can
                    // overlap.
                    StartCoroutine (DelayTime ());
                } else {
                    listLongMay[i].SetActive (false);
                }
            }
        }
    }

    /// <summary>
    /// Same steps as OnClickChangeLongMay, over listMauMat.
    /// </summary>
    public void OnClickChangeMauMat (int id) {
        if (transform.GetComponent<ManagerClickItemLv2> ().enabled) {
            for (int i = 0; i < listMauMat.Length; i++) {
                if (id == i) {
                    listMauMat[i].SetActive (true);
                    AudioManager.audioManager.PlayMusic (audioClip1);
                    GameObject.Find ("NVChinh").GetComponent<Animator> ().SetTrigger ("CuoiTuoi");
                    GameObject effectClone = Instantiate (effect, new Vector3 (0, 0), Quaternion.identity) as GameObject;
                    Destroy (effectClone, 5);
                    StartCoroutine (DelayTime ());
                } else {
                    listMauMat[i].SetActive (false);
                }
            }
        }
    }

    /// <summary>
    /// Same steps as OnClickChangeLongMay, over listPhanMaHong.
    /// </summary>
    public void OnClickChangePhanMaHong (int id) {
        if (transform.GetComponent<ManagerClickItemLv2> ().enabled) {
            for (int i = 0; i < listPhanMaHong.Length; i++) {
                if (id == i) {
                    listPhanMaHong[i].SetActive (true);
                    AudioManager.audioManager.PlayMusic (audioClip1);
                    GameObject.Find ("NVChinh").GetComponent<Animator> ().SetTrigger ("CuoiTuoi");
                    GameObject effectClone = Instantiate (effect, new Vector3 (0, 0), Quaternion.identity) as GameObject;
                    Destroy (effectClone, 5);
                    StartCoroutine (DelayTime ());
                } else {
                    listPhanMaHong[i].SetActive (false);
                }
            }
        }
    }

    /// <summary>
    /// Same steps as OnClickChangeLongMay, over listPhanMat.
    /// </summary>
    public void OnClickChangePhanMat (int id) {
        if (transform.GetComponent<ManagerClickItemLv2> ().enabled) {
            for (int i = 0; i < listPhanMat.Length; i++) {
                if (id == i) {
                    listPhanMat[i].SetActive (true);
                    AudioManager.audioManager.PlayMusic (audioClip1);
                    GameObject.Find ("NVChinh").GetComponent<Animator> ().SetTrigger ("CuoiTuoi");
                    GameObject effectClone = Instantiate (effect, new Vector3 (0, 0), Quaternion.identity) as GameObject;
                    Destroy (effectClone, 5);
                    StartCoroutine (DelayTime ());
                } else {
                    listPhanMat[i].SetActive (false);
                }
            }
        }
    }

    /// <summary>
    /// Same steps as OnClickChangeLongMay, over listSonMoi.
    /// </summary>
    public void OnClickChangeSonMoi (int id) {
        if (transform.GetComponent<ManagerClickItemLv2> ().enabled) {
            for (int i = 0; i < listSonMoi.Length; i++) {
                if (id == i) {
                    listSonMoi[i].SetActive (true);
                    AudioManager.audioManager.PlayMusic (audioClip1);
                    GameObject.Find ("NVChinh").GetComponent<Animator> ().SetTrigger ("CuoiTuoi");
                    GameObject effectClone = Instantiate (effect, new Vector3 (0, 0), Quaternion.identity) as GameObject;
                    Destroy (effectClone, 5);
                    StartCoroutine (DelayTime ());
                } else {
                    listSonMoi[i].SetActive (false);
                }
            }
        }
    }

    /// <summary>
    /// Same steps as OnClickChangeLongMay, over listLongMi.
    /// </summary>
    public void OnClickChangeLongMi (int id) {
        if (transform.GetComponent<ManagerClickItemLv2> ().enabled) {
            for (int i = 0; i < listLongMi.Length; i++) {
                if (id == i) {
                    listLongMi[i].SetActive (true);
                    AudioManager.audioManager.PlayMusic (audioClip1);
                    GameObject.Find ("NVChinh").GetComponent<Animator> ().SetTrigger ("CuoiTuoi");
                    GameObject effectClone = Instantiate (effect, new Vector3 (0, 0), Quaternion.identity) as GameObject;
                    Destroy (effectClone, 5);
                    StartCoroutine (DelayTime ());
                } else {
                    listLongMi[i].SetActive (false);
                }
            }
        }
    }

    /// <summary>
    /// Moves barItem linearly to (0, -6) over 1 second. At 0.5 seconds it activates barUI and
    /// deactivates barItem, before the move has finished.
    /// </summary>
    IEnumerator DelayTime () {
        iTween.MoveTo (barItem, iTween.Hash ("position", new Vector3 (0, -6), "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds (0.5f);
        barUI.SetActive (true);
        barItem.SetActive (false);
    }

}
