/*
 * Makes a dress-style icon clickable only while its Animator is running. Clicking it stops the
 * animation, resets its scale and opens the style canvas.
 */
using UnityEngine;

public class KieuVay : MonoBehaviour {
    public GameObject canvas;
    public AudioClip audioClip;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Disabling the Animator in OnMouseDown switches the collider off on the next frame. That
		// stops repeat clicks until something re-enables the Animator.
		if(transform.GetComponent<Animator>().enabled == true) {
            transform.GetComponent<CircleCollider2D>().enabled = true;
        } else {
            transform.GetComponent<CircleCollider2D>().enabled = false;
        }
	}

    private void OnMouseDown() {
        AudioManager.audioManager.PlaySingle(audioClip, false);
        transform.GetComponent<Animator>().enabled = false;
        transform.localScale = new Vector3(1, 1);
        canvas.SetActive(true);
    }
}
