/*
 * Counts hits of this dragged object on "Mat"-tagged targets. Each new hit swaps the target's
 * first child for its second and points the Dragable2 hint at matTrai's first child. Once dem
 * passes 1, DelayTime hides that hint, moves duaChuot away and shows a clock for 10 s. It then
 * plays the finish sound, animation and effect and shows finishJob half a second later.
 */
using UnityEngine;
using System.Collections;

public class DuaChuot : MonoBehaviour
{
    private int dem;

    public GameObject matTrai, duaChuot, dongHo, duaChuotMat, effect, finishJob;
    public AudioClip audioClip1;

    // Use this for initialization
    void Start()
    {
        dem = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // A target whose second child is already active has been counted, so entering it again
        // adds nothing.
        if (col.gameObject.tag == "Mat" && !col.gameObject.transform.GetChild(1).gameObject.activeSelf)
        {
            dem++;
            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            col.gameObject.transform.GetChild(1).gameObject.SetActive(true);

            matTrai.transform.GetChild(0).gameObject.SetActive(true);
            transform.GetComponent<Dragable2>().banTayNext = matTrai.transform.GetChild(0).gameObject;

            // Fires on the second counted hit and again on any later one.
            if(dem > 1)
            {
                StartCoroutine(DelayTime());
            }

        }
    }

    IEnumerator DelayTime()
    {
        matTrai.transform.GetChild(0).gameObject.SetActive(false);
        transform.GetComponent<Dragable2>().check2 = false;
        iTween.MoveTo(duaChuot, iTween.Hash("position", new Vector3(-6f, -0.42f), "time", 1f, "easetype", iTween.EaseType.easeInQuint));
        yield return new WaitForSeconds(1f);
        dongHo.SetActive(true);
        // The clock stays up for 10 s after the 1 s exit tween.
        yield return new WaitForSeconds(10f);
        dongHo.SetActive(false);
        Destroy(duaChuotMat);
        AudioManager.audioManager.PlayMusic(audioClip1);
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
        GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity) as GameObject;
        Destroy(effectClone, 5f);
        yield return new WaitForSeconds(0.5f);
        finishJob.SetActive(true);
        
    }
}
