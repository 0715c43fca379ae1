/*
 * While this object touches "Mun"-tagged spots, each spot's alpha falls by 0.02 per physics step,
 * and the spot is destroyed at zero. The first six removals each reveal the next listChiMun hint
 * and hand it to drag2. A later removal starts DelayTime, which plays the finish and clears
 * drag2.check2. It then moves kimNanMun off and tiaLongMay in and reveals tiaLongMay's first
 * child.
 */
using UnityEngine;
using System.Collections;

public class LayMun : MonoBehaviour
{

    private int dem;
    public GameObject[] listChiMun;
    public Dragable2 drag2;
    public GameObject kimNanMun, tiaLongMay, effect;
    public AudioClip audioClip, audioClip1, audioClip3;
    // Use this for initialization
    void Start()
    {
        dem = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Mun")
        {
            Color colorAlpha = col.gameObject.GetComponent<SpriteRenderer>().color;
            // From alpha 1 a spot takes 50 steps to vanish.
            colorAlpha.a -= 0.02f;
            col.gameObject.GetComponent<SpriteRenderer>().color = colorAlpha;
            if (colorAlpha.a <= 0f)
            {
                AudioManager.audioManager.PlaySingle(audioClip, false);
                Destroy(col.gameObject);
                // listChiMun needs six entries, and removal n (0–5) shows entry n. dem stays at 6
                // afterwards, so the seventh and any later removal each start DelayTime.
                if (dem < 6)
                {
                    listChiMun[dem].SetActive(true);
                    drag2.banTayNext = listChiMun[dem];
                    dem++;
                }
                else
                {
                    StartCoroutine(DelayTime());
                }

            }
        }
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity) as GameObject;
        Destroy(effectClone, 5f);
        AudioManager.audioManager.PlayMusic(audioClip1);
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
        drag2.check2 = false;
        iTween.MoveTo(kimNanMun, iTween.Hash("position", new Vector3(6f, -0.42f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        // The 2 s pause lets the 1 s exit tween finish before tiaLongMay moves in.
        yield return new WaitForSeconds(2f);
        AudioManager.audioManager.PlaySingle(audioClip3, false);
        iTween.MoveTo(tiaLongMay, iTween.Hash("position", new Vector3(-2.66f, 0.067f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        tiaLongMay.transform.GetChild(0).gameObject.SetActive(true);
    }
}
