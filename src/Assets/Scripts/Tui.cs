/*
 * Marks drops on this object: each collider tagged "Item" that enters sets the sprite of the next
 * child to sao and plays a short scale pulse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tui : MonoBehaviour
{
    int dem;
    public Sprite sao;
    // Use this for initialization
    void Start()
    {
        // dem starts at 1, so the first hit changes child 1 and child 0 is never changed. The nth
        // hit changes child n, so there must be a child for every hit.
        dem = 1;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Item")
        {
            transform.GetChild(dem).GetComponent<SpriteRenderer>().sprite = sao;
            dem++;
            StartCoroutine(DelayTime());
        }
    }
    IEnumerator DelayTime()
    {
        // Scale alternates 1.2, 0.8, 1.2, 0.8, with each 0.5 second tween started 0.3 seconds
        // after the last, so the object ends at scale 0.8.
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1.2f, 1.2f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        yield return new WaitForSeconds(0.3f);
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.8f, 0.8f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        yield return new WaitForSeconds(0.3f);
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1.2f, 1.2f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        yield return new WaitForSeconds(0.3f);
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.8f, 0.8f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
    }
}
