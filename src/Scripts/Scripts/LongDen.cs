/*
 * Half a second after start, plays music and bounces this object to (0, 0.31); after another 1.5 s
 * it shows its first child and enables its Animator. A click disables the collider and runs a
 * timed sequence. The sequence swaps this object for longDenAnimation, then for longDenTrang with
 * a five-second effect at the origin. Finally it bounces bar to (3.4, -0.7) and destroys this
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LongDen : MonoBehaviour
{
    public GameObject longDenAnimation;
    public GameObject longDenTrang;
    public GameObject bar;
    public GameObject effect;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(DelayTime());
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        // Disabling the collider first keeps a second click from starting the sequence again.
        transform.GetComponent<Collider2D>().enabled = false;
        StartCoroutine(DelayTime1());
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(0.5f);
        AudioManager.audioManager.PlayMusic(audioClip);
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, 0.31f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1.5f);
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetComponent<Animator>().enabled = true;
    }

    IEnumerator DelayTime1()
    {
        longDenAnimation.SetActive(true);
        transform.GetComponent<SpriteRenderer>().enabled = false;
        transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        GameObject effectClone2 = (GameObject)Instantiate(effect, new Vector3(0,0), Quaternion.identity);
        Destroy(effectClone2, 5f);
        Destroy(longDenAnimation);
        longDenTrang.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(bar, iTween.Hash("position", new Vector3(3.4f, -0.7f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        // The bar tween runs on bar itself, so destroying this object as the last step does not
        // stop it.
        Destroy(gameObject);
    }
}
