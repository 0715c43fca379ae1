/*
 * On start, plays music at once and bounces this object to the origin; after 1.5 s it shows its
 * first child and enables its Animator. On entering a trigger tagged QuayBar, it clears check2 on
 * its Dragable2 and swaps the target's first child for its second. It also hides its sprite,
 * activates phaoBoi and spawns a five-second effect at (3.1, 0.77).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuayBar : MonoBehaviour
{
    public GameObject phaoBoi;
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
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "QuayBar")
        {
            transform.GetComponent<Dragable2>().check2 = false;
            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            col.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            transform.GetComponent<SpriteRenderer>().enabled = false;
            phaoBoi.SetActive(true);
            GameObject effectClone2 = (GameObject)Instantiate(effect, new Vector3(3.1f, 0.77f), Quaternion.identity);
            Destroy(effectClone2, 5f);

        }
    }
    IEnumerator DelayTime()
    {
        // Unlike the similar scripts here, there is no half-second wait before the music and tween
        // start.
        AudioManager.audioManager.PlayMusic(audioClip);
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, 0), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1.5f);
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetComponent<Animator>().enabled = true;
    }
}
