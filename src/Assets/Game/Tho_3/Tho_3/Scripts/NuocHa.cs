/*
 * Runs a timed intro-and-reward sequence for one object. On start it bounces into place and
 * reveals its first child. Clicking it hides that child, plays its Animator for 10 seconds, then
 * spawns an effect, plays music and triggers "CuoiTuoi" on NVChinh. After 2.5 more seconds it
 * activates moveManager and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NuocHa : MonoBehaviour {
   
    public GameObject moveManager;
    public GameObject effect;

    public AudioClip audioClip;
    public AudioClip audioClip1;

	// Use this for initialization
	void Start () {
        StartCoroutine(DelayTime());
        
	}
	
	// Update is called once per frame
	void Update () {
		// The collider follows the first child's active state, so the object can be clicked only
		// after DelayTime reveals the child. It stops being clickable once a click hides the
		// child.
		if(transform.GetChild(0).gameObject.activeSelf == true) {
            transform.GetComponent<CircleCollider2D>().enabled = true;
        }else {
            transform.GetComponent<CircleCollider2D>().enabled = false;
        }
	}

    /// <summary>
    /// The 1-second bounce to (2.72, -0.04) matches the 1-second wait, so the child appears as the
    /// move ends.
    /// </summary>
    IEnumerator DelayTime() {
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(2.72f, -0.04f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        AudioManager.audioManager.PlaySingle(audioClip, false);
        yield return new WaitForSeconds(1);
        transform.GetChild(0).gameObject.SetActive(true);

    }

    private void OnMouseDown() {
       
        transform.GetChild(0).gameObject.SetActive(false);
        StartCoroutine(DelayTime1());

    }

    /// <summary>
    /// Takes 12.5 seconds in total: 10 seconds of animation, then 2.5 seconds after the feedback.
    /// Destroying the object last also ends this coroutine.
    /// </summary>
    IEnumerator DelayTime1() {
        gameObject.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(10f);
        gameObject.GetComponent<Animator>().enabled = false;
        GameObject effectClone = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity) as GameObject;
        Destroy(effectClone, 5);
        AudioManager.audioManager.PlayMusic(audioClip1);
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
        yield return new WaitForSeconds(2.5f);
        moveManager.SetActive(true);
        Destroy(gameObject);
    }
}
