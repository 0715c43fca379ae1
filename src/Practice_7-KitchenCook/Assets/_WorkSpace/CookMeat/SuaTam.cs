/*
 * While a "SuaTam" object stays in contact, raises the alpha of the current vetSuaTam sprite by
 * 0.1 per physics step, with a looping sound. Each sprite reaching full alpha hides the current
 * banTayNext hint and hands the next one to drag1. After the third sprite, the finish plays once
 * and banTayChiTan appears 2 s later.
 */
using UnityEngine;

public class SuaTam : MonoBehaviour
{
    public GameObject[] vetSuaTam;
    public GameObject[] banTayNext;
    public GameObject banTayChiTan;
    public Dragable1 drag1;

    public GameObject effect;
    public AudioClip audioClip, audioClip1;

    private int dem;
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
        if (col.gameObject.tag == "SuaTam")
        {
            // Ten steps at +0.1 take a sprite from alpha 0 to 1.
            Color colorAlpha = vetSuaTam[dem].GetComponent<SpriteRenderer>().color;
            colorAlpha.a += 0.1f;
            vetSuaTam[dem].GetComponent<SpriteRenderer>().color = colorAlpha;

            AudioManager.audioManager.PlaySingle(audioClip, true);

            if (colorAlpha.a >= 1f)
            {
                // dem stops at 2, so vetSuaTam and banTayNext each need three entries.
                if (dem < 2)
                {
                    banTayNext[dem].SetActive(false);
                    dem++;
                    drag1.banTayNext = banTayNext[dem];
                    banTayNext[dem].SetActive(true);
                }
                else if (drag1.check2)
                {
                    GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity) as GameObject;
                    Destroy(effectClone, 5f);
                    // Clearing check2 stops the finish from repeating while contact continues.
                    drag1.check2 = false;
                    GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
                    AudioManager.audioManager.PlayMusic(audioClip1);
                    Invoke("BanTayDelay", 2f);
                }

            }
        }
    }

    public void BanTayDelay()
    {
        banTayChiTan.SetActive(true);
    }
}
