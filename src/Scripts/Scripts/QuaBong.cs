/*
 * When this object enters a trigger tagged Nuoc, it clears check2 and hides banTayNext on its
 * Dragable2, hides its sprite and hides nv2 and nv3. It then shows choiBong with a five-second
 * effect on it, and shows this class's banTayNext three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuaBong : MonoBehaviour
{
    public GameObject choiBong;
    public GameObject nv3;
    public GameObject nv2;
    public GameObject banTayNext;
    public GameObject effect;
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
        if (col.gameObject.tag == "Nuoc")
        {
            transform.GetComponent<Dragable2>().check2 = false;
            // This is the Dragable2 component's banTayNext, separate from this class's own
            // banTayNext field that DelayTime shows.
            transform.GetComponent<Dragable2>().banTayNext.SetActive(false);
            transform.GetComponent<SpriteRenderer>().enabled = false;
            nv3.SetActive(false);
            nv2.SetActive(false);
            choiBong.SetActive(true);
            GameObject effectClone2 = (GameObject)Instantiate(effect, choiBong.transform.position, Quaternion.identity);
            Destroy(effectClone2, 5f);
            StartCoroutine(DelayTime());
        }
    }
    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(3f);
        banTayNext.SetActive(true);
    }
}
