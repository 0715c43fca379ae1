/*
 * On start, raises each listRate object by posY one at a time with a sound, holds, then drops them
 * all back together. Afterwards it bounces cupVang to the origin and turns on its first child.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GroupChamDiem : MonoBehaviour
{
    public GameObject[] listRate;
    public float posY;
    public GameObject cupVang;
    public AudioClip audioClip;
    public AudioClip audioClip1;
    public AudioClip audioClip2;
    void Start()
    {
        StartCoroutine(MoveY());
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator MoveY()
    {
        for (int i = 0; i < listRate.Length; i++)
        {
            AudioManager.audioManager.PlaySingle(audioClip, false);
            iTween.MoveTo(listRate[i], iTween.Hash("position", new Vector3(listRate[i].transform.position.x, listRate[i].transform.position.y + posY), "time", 1f, "easetype", iTween.EaseType.linear));
            // One item starts per second. With three items the rises end at 3 s and the hold ends
            // at 5 s.
            yield return new WaitForSeconds(1f);
        }
        yield return new WaitForSeconds(2f);
        for (int i = 0; i < listRate.Length; i++)
        {
            AudioManager.audioManager.PlaySingle(audioClip1, false);
            // Positions are read after each rise has finished, so y - posY returns every item to
            // its starting height.
            iTween.MoveTo(listRate[i], iTween.Hash("position", new Vector3(listRate[i].transform.position.x, listRate[i].transform.position.y - posY), "time", 1f, "easetype", iTween.EaseType.linear));
        }
        yield return new WaitForSeconds(1f);
        AudioManager.audioManager.PlaySingle(audioClip2, false);
        iTween.MoveTo(cupVang, iTween.Hash("position", new Vector3(0f, 0f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        // Enabled only after the 1 s bounce ends, so the cup's first child appears once the cup
        // has settled.
        cupVang.transform.GetChild(0).gameObject.SetActive(true);
    }
}
