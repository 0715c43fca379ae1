/*
 * On a click on this object's collider, plays a clip, hides its first two children, shows the
 * third, and one second later activates finishJob.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CanhCua : MonoBehaviour
{
    public GameObject finishJob;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnMouseDown()
    {
        StartCoroutine(DelayTime());
    }
    IEnumerator DelayTime()
    {
        AudioManager.audioManager.PlaySingle(audioClip);
        // Children are read by index, so this object needs at least three children in this order.
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(2).gameObject.SetActive(true);
        yield return new WaitForSeconds(1);
        finishJob.SetActive(true);
    }
}
