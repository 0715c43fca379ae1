/*
 * On start, waits half a second and then, one second apart, slides this object, nv2, nv3 and nv4
 * in turn to fixed positions with linear iTween moves, playing audioClip through AudioManager with
 * each move. Three seconds after the last move starts, bar is activated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Nv1_9 : MonoBehaviour
{
    public GameObject nv2;
    public GameObject nv3;
    public GameObject nv4;
    public GameObject bar;
    public AudioClip audioClip;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(DelayTime());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(0.5f);
        AudioManager.audioManager.PlayMusic(audioClip);
        iTween.MoveTo(gameObject,iTween.Hash("position", new Vector3(-2.29f, 0.93f), "time", 1f,"easetype", iTween.EaseType.linear));
        // Each one-second wait matches the one-second tween, so each move starts as the previous
        // one ends.
        yield return new WaitForSeconds(1f);
        AudioManager.audioManager.PlayMusic(audioClip);
        iTween.MoveTo(nv2, iTween.Hash("position", new Vector3(-0.75f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        AudioManager.audioManager.PlayMusic(audioClip);
        iTween.MoveTo(nv3, iTween.Hash("position", new Vector3(0.9f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        AudioManager.audioManager.PlayMusic(audioClip);
        iTween.MoveTo(nv4, iTween.Hash("position", new Vector3(2.51f, 0.95f), "time", 1f, "easetype", iTween.EaseType.linear));
        // This makes bar appear two seconds after the fourth move finishes, which is 0.5+1+1+1+3 =
        // 6.5 seconds after Start.
        yield return new WaitForSeconds(3f);
        bar.SetActive(true);
    }
}
