/*
 * When the object touches a collider tagged "ThungRac", it hides that collider's first child,
 * stops being draggable, spawns an effect there and runs DelayTime. DelayTime lifts and spins the
 * object, then drops and shrinks it to nothing. After that it shows banTayNext and destroys the
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rac : MonoBehaviour
{
    public GameObject banTayNext;
    public GameObject effect;
    string[] listAnimation = { "votay", "cuoituoi", "vaytay" };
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
        if (col.gameObject.tag == "ThungRac")
        {
            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            GetComponent<Dragable2>().check2 = false;
            GameObject effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity) as GameObject;
            Destroy(effectClone, 5);
            StartCoroutine(DelayTime());
        }
    }

    IEnumerator DelayTime()
    {
        // Positions are local, so the target points depend on the parent. The first half second
        // lifts and spins two turns, and the second half drops the object while its scale goes to
        // zero.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.51f, 1.37f), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.51f, -0.25f), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        // The wait covers the 0.5 second tween plus one more second before the next prompt.
        yield return new WaitForSeconds(1.5f);
        banTayNext.SetActive(true);
        Destroy(gameObject);
    }
}
