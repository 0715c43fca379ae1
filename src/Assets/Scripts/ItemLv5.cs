/*
 * When the draggable item touches a collider tagged "Item", it stops being draggable, swaps that
 * collider's first two children, plays a clip and spawns an effect there. If banTayNext is set,
 * the item hides, then shows banTayNext after one second and destroys itself. Otherwise DelayTime
 * runs the longer sequence: cap drops away, bar bounces in, and each listItem object rises in
 * turn. The object named "NvChinh" then moves and shrinks, and banTayChiDA is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemLv5 : MonoBehaviour
{
    public GameObject banTayNext;
    public GameObject bar;
    public GameObject[] listItem;
    public GameObject cap;
    public GameObject banTayChiDA;
    public GameObject effect;
    public AudioClip audioClip;
    public AudioClip audioClip1;
    public AudioClip audioClip2;

    public string[] animation = { "cuoituoi", "votay" };
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Item")
        {
            GetComponent<Dragable2>().check2 = false;
            // The target's first child is hidden and its second shown, so it needs at least two
            // children.
            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            col.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            // An unset banTayNext selects the longer DelayTime sequence instead of the short
            // hand-off.
            if (banTayNext != null)
            {
                GetComponent<SpriteRenderer>().enabled = false;
                StartCoroutine(DelayTime1());
            }
            else
            {
                StartCoroutine(DelayTime());
            }
            // Runs on both paths, right after the chosen coroutine has started.
            AudioManager.audioManager.PlayMusic(audioClip2);
            GameObject effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity) as GameObject;
            Destroy(effectClone, 5);
        }
    }

    IEnumerator DelayTime1()
    {
        yield return new WaitForSeconds(1f);
        banTayNext.SetActive(true);
        Destroy(gameObject);
    }

    IEnumerator DelayTime()
    {
        // check2 and the renderer are set again here. Hiding the renderer instead of destroying
        // the object keeps the coroutine alive.
        GetComponent<Dragable2>().check2 = false;
        GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(cap, iTween.Hash("position", new Vector3(0, -6), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        AudioManager.audioManager.PlaySingle(audioClip);
        // cap drops to y = -6 over 0.5 seconds, then bar bounces to y = -1.76 over 0.7 seconds,
        // each followed by an equal wait.
        iTween.MoveTo(bar, iTween.Hash("position", new Vector3(0, -1.76f), "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.7f);
        // Each listItem object rises 1.8 units from where it stands, one after another, with the
        // clip replayed and a 0.7 second wait for each; three items take 2.1 seconds.
        for (int i = 0; i < listItem.Length; i++)
        {
            AudioManager.audioManager.PlaySingle(audioClip);
            iTween.MoveTo(listItem[i], iTween.Hash("position", new Vector3(listItem[i].transform.position.x, listItem[i].transform.position.y + 1.8f), "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
            yield return new WaitForSeconds(0.7f);
        }
        AudioManager.audioManager.PlaySingle(audioClip1);
        // GameObject.Find looks the object up by name at this point, so an active object named
        // "NvChinh" must be in the scene.
        iTween.MoveTo(GameObject.Find("NvChinh"), iTween.Hash("position", new Vector3(0.18f, 0.35f), "time", 1, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("NvChinh"), iTween.Hash("scale", new Vector3(0.5f, 0.5f), "time", 1, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1);
        banTayChiDA.SetActive(true);
    }
}
