/*
 * Handles items dropped on colliders tagged "Tui". Every hit increments a drop count shared by all
 * instances through static fields and spawns an effect at the hit collider. If banTayNext is set,
 * the item also hides itself and runs DelayTime1. On drops 9 to 12, DelayTime1 brings the next
 * listNvChinh object in and back out before showing the next prompt. On drop 12, DelayTime then
 * moves listTui off, runs conMeo and the thungRac Animator, and scatters listHoaQua. It ends by
 * moving nvChinh and showing banTayChiRac.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemLv4 : MonoBehaviour
{
    public GameObject banTayNext;
    public GameObject effect;
    public GameObject conMeo;
    public GameObject thungRac;
    public AudioClip audioClip;

    public GameObject[] listNvChinh;
    public GameObject[] listHoaQua;
    public GameObject[] listTui;
    public GameObject banTayChiRac;
    public GameObject nvChinh;

    /// <summary>
    /// Static, so every ItemLv4 instance adds to one shared count of hits on "Tui" colliders.
    /// </summary>
    static int dem;
    /// <summary>
    /// Static index into listNvChinh, advanced once for each of drops 9 to 12, so listNvChinh needs
    /// at least four entries.
    /// </summary>
    static int idNv;

    // Use this for initialization
    void Start()
    {
        // Start runs on each instance and each one writes zero here, so an instance activated
        // after drops were counted would reset the shared count.
        dem = 0;
        idNv = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Tui")
        {
            // The count rises before the banTayNext check, so items without banTayNext still count
            // as drops.
            dem++;
            // With banTayNext unset, the item stays visible and draggable, and only the effect
            // below is spawned.
            if (banTayNext != null)
            {
                // Hides the first child of the bag that was hit.
                col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                GetComponent<Dragable>().check2 = false;
                // Only the renderer is hidden, so DelayTime1 can run on this object before
                // destroying it.
                GetComponent<SpriteRenderer>().enabled = false;
                StartCoroutine(DelayTime1());
            }
            // Spawned at the bag's position on every "Tui" hit and removed five seconds later.
            GameObject effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity) as GameObject;
            Destroy(effectClone, 5);
        }
    }

    IEnumerator DelayTime1()
    {
        Debug.Log(dem);
        // dem already includes this drop. For example, the ninth drop gives 9 and moves
        // listNvChinh[0], and the twelfth moves listNvChinh[3]. dem is read again after the waits
        // below, so it then includes any drops made meanwhile.
        if (dem == 9 || dem == 10 || dem == 11 || dem == 12)
        {
            // The character arrives in one second, the clip plays, four seconds pass, and it
            // leaves to x = 8 in half a second; the wait after that is one second.
            iTween.MoveTo(listNvChinh[idNv], iTween.Hash("position", new Vector3(1.5f, 0.43f), "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            AudioManager.audioManager.PlaySingle(audioClip);
            yield return new WaitForSeconds(4f);
            iTween.MoveTo(listNvChinh[idNv], iTween.Hash("position", new Vector3(8f, 0.43f), "time", 0.5f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            // idNv advances only after the character has left, just before the next prompt
            // appears.
            idNv++;
            banTayNext.SetActive(true);
            // On the twelfth drop the object is kept with its renderer hidden, because DelayTime
            // runs on it; on 9 to 11 it is destroyed.
            if (dem == 12)
            {
                StartCoroutine(DelayTime());
                gameObject.transform.GetComponent<SpriteRenderer>().enabled = false;
            }
            else
            {
                Destroy(gameObject);
            }
        }
        else
        {
            // Drops outside 9 to 12 only wait 1.5 seconds, show the next prompt and remove the
            // item.
            yield return new WaitForSeconds(1.5f);
            banTayNext.SetActive(true);
            Destroy(gameObject);
        }
    }

    IEnumerator DelayTime()
    {
        GetComponent<Dragable>().check2 = false;
        GetComponent<SpriteRenderer>().enabled = false;
        // Each bag slides to x = 6 and keeps its y, with a 0.5 second gap between starts, so n
        // bags take 0.5·n seconds.
        for (int i = 0; i < listTui.Length; i++)
        {
            iTween.MoveTo(listTui[i], iTween.Hash("position", new Vector3(6, listTui[i].transform.position.y), "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
            yield return new WaitForSeconds(0.5f);
        }
        // conMeo moves to a fixed point over five seconds and is hidden on arrival; then the
        // thungRac Animator runs for two seconds.
        conMeo.SetActive(true);
        iTween.MoveTo(conMeo, iTween.Hash("position", new Vector3(1.52f, -0.89f), "time", 5, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(5f);
        conMeo.SetActive(false);
        thungRac.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(2);

        // listHoaQua needs at least eight entries. Each one moves in local space to its own fixed
        // point, scales to 1 and turns 720 degrees, and all eight tweens run together over one
        // second.
        iTween.MoveTo(listHoaQua[0], iTween.Hash("position", new Vector3(0.48f, -1.24f), "time", 1, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.ScaleTo(listHoaQua[0], iTween.Hash("scale", new Vector3(1, 1), "time", 1, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(listHoaQua[0], iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(listHoaQua[1], iTween.Hash("position", new Vector3(-0.18f, -0.17f), "time", 1, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.ScaleTo(listHoaQua[1], iTween.Hash("scale", new Vector3(1, 1), "time", 1, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(listHoaQua[1], iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(listHoaQua[2], iTween.Hash("position", new Vector3(-1.56f, 0.14f), "time", 1, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.ScaleTo(listHoaQua[2], iTween.Hash("scale", new Vector3(1, 1), "time", 1, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(listHoaQua[2], iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(listHoaQua[3], iTween.Hash("position", new Vector3(-1.77f, -0.55f), "time", 1, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.ScaleTo(listHoaQua[3], iTween.Hash("scale", new Vector3(1, 1), "time", 1, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(listHoaQua[3], iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(listHoaQua[4], iTween.Hash("position", new Vector3(-3f, -0.47f), "time", 1, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.ScaleTo(listHoaQua[4], iTween.Hash("scale", new Vector3(1, 1), "time", 1, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(listHoaQua[4], iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(listHoaQua[5], iTween.Hash("position", new Vector3(2.68f, -1.13f), "time", 1, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.ScaleTo(listHoaQua[5], iTween.Hash("scale", new Vector3(1, 1), "time", 1, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(listHoaQua[5], iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(listHoaQua[6], iTween.Hash("position", new Vector3(1.46f, -1.04f), "time", 1, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.ScaleTo(listHoaQua[6], iTween.Hash("scale", new Vector3(1, 1), "time", 1, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(listHoaQua[6], iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(listHoaQua[7], iTween.Hash("position", new Vector3(-1.19f, -0.89f), "time", 1, "easetype", iTween.EaseType.linear, "isLocal", true));
        iTween.ScaleTo(listHoaQua[7], iTween.Hash("scale", new Vector3(1, 1), "time", 1, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(listHoaQua[7], iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(1);

        // The Animator is disabled again, and conMeo returns and moves to x = 6. Its negative x
        // scale mirrors it for the trip back.
        thungRac.GetComponent<Animator>().enabled = false;
        conMeo.SetActive(true);
        iTween.MoveTo(conMeo, iTween.Hash("position", new Vector3(6f, -0.89f), "time", 3, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(conMeo, iTween.Hash("scale", new Vector3(-0.7f, 0.7f), "time", 0.1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        conMeo.SetActive(false);
        // After conMeo is hidden, nvChinh moves in over one second, and then banTayChiRac is
        // shown.
        iTween.MoveTo(nvChinh, iTween.Hash("position", new Vector3(3.16f, 0.43f), "time", 1, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1);
        banTayChiRac.SetActive(true);
    }
}
