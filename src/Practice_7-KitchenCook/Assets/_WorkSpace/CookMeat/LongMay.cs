/*
 * Counts "LongMay"-tagged objects this touches. Each hit plays a sound and starts the
 * nhipTiaLongMay Animator. It also leaves a longMayRung clone for 5 s where the object was and
 * destroys the object. From the tenth hit on, DelayTime hides the drag hint, clears drag2.check2,
 * plays the finish and slides nhipTiaLongMay off. It then brings duaChuot in and shows duaChuot's
 * first child. Exiting any trigger pauses the Animator.
 */
using UnityEngine;
using System.Collections;

public class LongMay : MonoBehaviour
{
    public GameObject nhipTiaLongMay, longMayRung;
    private int dem;
    public Dragable2 drag2;
    public GameObject duaChuot, effect;
    public AudioClip audioClip, audioClip1, audioClip2;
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
        if (col.gameObject.tag == "LongMay")
        {
            AudioManager.audioManager.PlaySingle(audioClip, false);
            nhipTiaLongMay.GetComponent<Animator>().enabled = true;
            GameObject longMayRungClone = Instantiate(longMayRung, col.gameObject.transform.position, Quaternion.identity) as GameObject;
            Destroy(longMayRungClone, 5f);
            // Destroying the touched object means each one counts once.
            Destroy(col.gameObject);
            dem++;
            // Uses >=, so an eleventh hit would start DelayTime again.
            if(dem >= 10)
            {
                StartCoroutine(DelayTime());
            }
        }
    }

    IEnumerator DelayTime()
    {
        drag2.banTayNext.SetActive(false);
        drag2.check2 = false;

        GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity) as GameObject;
        Destroy(effectClone, 5f);
        AudioManager.audioManager.PlayMusic(audioClip1);
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");

        iTween.MoveTo(nhipTiaLongMay, iTween.Hash("position", new Vector3(-6f, -0.42f), "time", 1f, "easetype", iTween.EaseType.easeInQuint));
        // The 2 s wait covers the 1 s exit tween before duaChuot moves in.
        yield return new WaitForSeconds(2f);
        AudioManager.audioManager.PlaySingle(audioClip2, false);
        iTween.MoveTo(duaChuot, iTween.Hash("position", new Vector3(-2.66f, 0.067f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        duaChuot.transform.GetChild(0).gameObject.SetActive(true);
    }

    void OnTriggerExit2D(Collider2D col)
    {
        // The collider is not checked, so leaving any trigger stops the animation.
        nhipTiaLongMay.GetComponent<Animator>().enabled = false;
    }
}
