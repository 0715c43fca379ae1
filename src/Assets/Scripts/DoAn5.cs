/*
 * When a collider tagged "Mom" enters the trigger, the object stops being draggable and plays a
 * clip. It then spins, shrinks and moves to a fixed point over one second, hides, plays a second
 * clip, and a second later shows banTayNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoAn5 : MonoBehaviour
{
    public GameObject banTayNext;
    public AudioClip audioClip1;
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
            StartCoroutine(DelayTime());
        }
    }

    IEnumerator DelayTime()
    {
        // check2 is set false when the drop succeeds, as in the other drop handlers in this
        // document.
        GetComponent<Dragable2>().check2 = false;
        AudioManager.audioManager.PlaySingleLoop(audioClip);
        // All three tweens last one second and run together; 720 degrees is two full turns while
        // the scale goes to zero.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.1f, 0.3f), "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0,0), "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // The renderer is hidden rather than the object destroyed, so this coroutine keeps running
        // through the last wait.
        GetComponent<SpriteRenderer>().enabled = false;
        AudioManager.audioManager.PlaySingle(audioClip1);
        yield return new WaitForSeconds(1f);
        banTayNext.SetActive(true);
    }
}
