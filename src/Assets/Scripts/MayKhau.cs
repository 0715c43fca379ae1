/*
 * Runs a clickable step that is only live while this object's Animator is enabled. A click stops
 * that animation, finds the active listKieuVay entry, and shows its child at idListKieuVay. A
 * timed sequence follows: mayKhau animates with a looping clip for ten seconds, and the shown
 * child is turned upright and moved to the height of the matching listAoTrenNguoi child. That
 * child is then swapped for the matching listBikini child while listQuanAo is hidden. Two seconds
 * later finishJob is activated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MayKhau : MonoBehaviour
{
    public GameObject mayKhau;
    public GameObject listQuanAo;
    public GameObject[] listBikini;
    public GameObject effect;
    public AudioClip audioClip;
    public AudioClip audioClip1;

    public GameObject finishJob;

    public GameObject[] listKieuVay;
    public GameObject[] listAoTrenNguoi;

    /// <summary>
    /// Not assigned in this class. The same index picks the child in listKieuVay, listAoTrenNguoi
    /// and listBikini, so all three need a child at that index.
    /// </summary>
    public static int idListKieuVay;
    int id;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The collider follows the Animator every frame, so clicks only register while it is
        // enabled. Disabling it in OnMouseDown therefore also blocks repeat clicks.
        if (GetComponent<Animator>().enabled == true)
        {
            GetComponent<CircleCollider2D>().enabled = true;
        }
        else
        {
            GetComponent<CircleCollider2D>().enabled = false;
        }
    }
    void OnMouseDown()
    {
        GetComponent<Animator>().enabled = false;
        transform.localScale = new Vector3(1, 1);

        // If several entries are active, id ends at the last one. If none is, id keeps its
        // previous value (0 at first) and no child is shown.
        for (int i = 0; i < listKieuVay.Length; i++)
        {
            if (listKieuVay[i].activeSelf == true)
            {
                id = i;
                listKieuVay[i].transform.GetChild(idListKieuVay).gameObject.SetActive(true);
            }
        }
        StartCoroutine(DelayTime());
    }
    IEnumerator DelayTime()
    {
        AudioManager.audioManager.PlaySingleLoop(audioClip1);
        mayKhau.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(10);
        AudioManager.audioManager.StopSingle(audioClip1);
        mayKhau.GetComponent<Animator>().enabled = false;
        iTween.RotateTo(listKieuVay[id].transform.GetChild(idListKieuVay).gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1);
        listKieuVay[id].transform.GetChild(idListKieuVay).gameObject.GetComponent<Animator>().enabled = false;
        // x goes to 0, and y to the world y of the matching listAoTrenNguoi child.
        iTween.MoveTo(listKieuVay[id].transform.GetChild(idListKieuVay).gameObject, iTween.Hash("position", new Vector3(0, listAoTrenNguoi[id].transform.GetChild(idListKieuVay).gameObject.transform.position.y), "time", 1, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1);
        GameObject effectClone = Instantiate(effect,listKieuVay[id].transform.GetChild(idListKieuVay).position, Quaternion.identity) as GameObject;
        Destroy(effectClone, 5);
        listQuanAo.SetActive(false);
        listBikini[id].transform.GetChild(idListKieuVay).gameObject.SetActive(true);
        listKieuVay[id].transform.GetChild(idListKieuVay).gameObject.SetActive(false);
        yield return new WaitForSeconds(2);
        finishJob.SetActive(true);
    }
}
