/*
 * A click activates rem, hides this object's first child, plays the clip and starts DelayTime.
 * After two seconds DelayTime spawns an effect here, and a second later it moves nvChinh to x = 8.
 * Half a second into that move it activates actionNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rem : MonoBehaviour
{
    public GameObject rem;
    public GameObject actionNext;
    public GameObject effect;
    public AudioClip audioClip;
    public GameObject nvChinh;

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
        rem.SetActive(true);
        transform.GetChild(0).gameObject.SetActive(false);
        AudioManager.audioManager.PlaySingle(audioClip, true);
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(2);
        GameObject effectClone = Instantiate(effect, transform.position, Quaternion.identity) as GameObject;
        Destroy(effectClone, 5);
        yield return new WaitForSeconds(1);
        // actionNext appears 3.5 seconds after the click, while nvChinh's one-second move is still
        // running.
        iTween.MoveTo(nvChinh, iTween.Hash("position", new Vector3(8f, -0.89f), "time", 1, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        actionNext.SetActive(true);
    }
}
