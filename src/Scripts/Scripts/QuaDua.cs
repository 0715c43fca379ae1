/*
 * When this object enters a trigger tagged Mom, it clears check2 and hides banTayNext on its
 * Dragable2, hides its sprite, shows quaDua and plays a clip through PlaySingleLoop. Five seconds
 * later an effect appears on quaDua and quaDua is hidden; banTayNext is shown one second after
 * that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuaDua : MonoBehaviour
{
    public GameObject quaDua;
    public GameObject banTayNext;
    public GameObject effect;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Mom")
        {
            transform.GetComponent<Dragable2>().check2 = false;
            transform.GetComponent<Dragable2>().banTayNext.SetActive(false);
            transform.GetComponent<SpriteRenderer>().enabled = false;
            quaDua.SetActive(true);
            AudioManager.audioManager.PlaySingleLoop(audioClip);
            StartCoroutine(DelayTime());

        }
    }
    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(5f);
        // The effect is placed before quaDua is hidden; from contact to banTayNext takes 5 + 1 = 6
        // s.
        GameObject effectClone2 = (GameObject)Instantiate(effect, quaDua.transform.position, Quaternion.identity);
        Destroy(effectClone2, 5f);
        quaDua.SetActive(false);
        yield return new WaitForSeconds(1);
        banTayNext.SetActive(true);
    }
}
