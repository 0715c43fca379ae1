/*
 * When clicked, the cup flies to (-0.77, 0.8) while shrinking to nothing, leaves an effect there
 * and enables the sprite of the object named "CupVang". 2 s later it starts looping audioClip and
 * shows phaoHoa. 6 s after that it stops the loop and plays audioClip1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CupVang : MonoBehaviour
{
    public GameObject effect;
    public AudioClip audioClip;
    public AudioClip audioClip1;
    public GameObject finishJob;
    public GameObject phaoHoa;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseDown()
    {
        // Hides the first child, which GroupChamDiem switches on when the cup lands.
        transform.GetChild(0).gameObject.SetActive(false);
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.77f, 0.8f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);

        GameObject effectClone = Instantiate(effect, new Vector3(-0.77f, 0.8f), Quaternion.identity) as GameObject;
        Destroy(effectClone, 5f);
        // GameObject.Find only returns active objects, so an active "CupVang" with a
        // SpriteRenderer must exist.
        GameObject.Find("CupVang").GetComponent<SpriteRenderer>().enabled = true;

        yield return new WaitForSeconds(2f);

        AudioManager.audioManager.PlaySingleLoop(audioClip);
        phaoHoa.SetActive(true);

        yield return new WaitForSeconds(6f);

        AudioManager.audioManager.StopSingle(audioClip);
        AudioManager.audioManager.PlaySingle(audioClip1, false);
    }
}
