/*
 * While a "SuaTam" object stays in contact, raises the alpha of the current vetSuaTam sprite by
 * 0.1 per physics step, with a looping sound and this object's Animator on. Each sprite reaching
 * full alpha moves the hint to the next banTayNext entry. After the fourth sprite, the finish
 * plays and banTayChiTan appears 2 s later. Leaving contact pauses the Animator.
 */
using UnityEngine;

public class KemDuong : MonoBehaviour
{
    public GameObject[] vetSuaTam;

    private int dem;
    public Dragable1 drag1;
    public GameObject[] banTayNext;
    public GameObject banTayChiTan, effect;
    public AudioClip audioClip, audioClip1;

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
            // From alpha 0 a sprite takes ten steps to reach 1.
            Color colorAlpha = vetSuaTam[dem].GetComponent<SpriteRenderer>().color;
            colorAlpha.a += 0.1f;
            vetSuaTam[dem].GetComponent<SpriteRenderer>().color = colorAlpha;
            transform.GetComponent<Animator>().enabled = true;

            AudioManager.audioManager.PlaySingle(audioClip, true);

            if (colorAlpha.a >= 1f)
            {
                // dem stops at 3, so both arrays need four entries, and every step after the last
                // sprite fills lands in the else branch.
                if(dem < 3)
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
                    // Clearing check2 makes the finish run once even while contact continues.
                    drag1.check2 = false;
                    AudioManager.audioManager.PlayMusic(audioClip1);
                    GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
                    Invoke("BanTayDelay", 2f);
                }

            }
        }
    }

    public void BanTayDelay()
    {
        banTayChiTan.SetActive(true);
    }

    private void OnTriggerExit2D()
    {
        transform.GetComponent<Animator>().enabled = false;
    }
}
