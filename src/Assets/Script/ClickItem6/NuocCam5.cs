/*
 * A click-to-trigger object. Update ties its collider and Animator to whether child 0 is active. A
 * click hides that child and runs a timed sequence that ends with finishJob being shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NuocCam5 : MonoBehaviour {

    public GameObject nuocCam;
    public GameObject bar;
    public AudioClip audioClip;
    public AudioClip audioClip1;
    public AudioClip audioClip2;
    public GameObject finishJob;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Runs every frame, so hiding child 0 on click turns the collider off and stops further
        // OnMouseDown calls.
        if (transform.GetChild(0).gameObject.activeSelf)
        {
            GetComponent<CircleCollider2D>().enabled = true;
            if (GetComponent<Animator>() != null)
            {
                GetComponent<Animator>().enabled = true;
            }
        }

        else
        {
            GetComponent<CircleCollider2D>().enabled = false;
            if (GetComponent<Animator>() != null)
            {
                 GetComponent<Animator>().enabled = false;
                // The scale is reset only when an Animator exists.
                transform.localScale = new Vector3(1, 1);
            }   
        }
	}


    void OnMouseDown()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        StartCoroutine(DelayTime());
    }
    /// <summary>
    /// Timeline: at 0 s the sprite hides and nuocCam shows; at 1 s the looping sound starts; at 6 s
    /// it stops, nuocCam is destroyed and audioClip1 plays; at 8 s bar slides to (0, -6); at 9 s
    /// finishJob appears.
    /// </summary>
    IEnumerator DelayTime()
    {
        GetComponent<SpriteRenderer>().enabled = false;        
        nuocCam.SetActive(true);
        yield return new WaitForSeconds(1f);
        AudioManager.audioManager.PlaySingleLoop(audioClip);
        yield return new WaitForSeconds(5f);
        AudioManager.audioManager.StopSingle(audioClip);
        Destroy(nuocCam);
        AudioManager.audioManager.PlayMusic(audioClip1);
        yield return new WaitForSeconds(2f);
        AudioManager.audioManager.PlaySingle(audioClip2, false);
        iTween.MoveTo(bar, iTween.Hash(
            "position", new Vector3(0, -6),
            "time", 0.5f,
            "easetype", iTween.EaseType.linear
            ));
        yield return new WaitForSeconds(1f);

        // vào mini game
        finishJob.SetActive(true);
    }
}
