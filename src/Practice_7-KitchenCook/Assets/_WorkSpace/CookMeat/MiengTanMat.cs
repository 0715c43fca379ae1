/*
 * While a "CheckKeDuong" object stays in contact, every vetSuaTam sprite fades by 0.005 alpha per
 * physics step, with a looping sound. The first time a sprite reaches zero while drag1.check2 is
 * still set, the finish plays once and banTayChiTan appears 2 s later.
 */
using UnityEngine;

public class MiengTanMat : MonoBehaviour
{
    public GameObject[] vetSuaTam;
    public Dragable1 drag1;
    public GameObject banTayChiTan, effect;
    public AudioClip audioClip, audioClip1;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "CheckKeDuong")
        {
            // All sprites fade together, so from alpha 1 each takes 200 steps.
            for (int i = 0; i < vetSuaTam.Length; i++)
            {
                Color colorAlpha = vetSuaTam[i].GetComponent<SpriteRenderer>().color;
                colorAlpha.a -= 0.005f;
                vetSuaTam[i].GetComponent<SpriteRenderer>().color = colorAlpha;
                AudioManager.audioManager.PlaySingle(audioClip, true);

                // The check2 test makes the finish one-shot. The break leaves sprites after index
                // i without this step's fade.
                if (colorAlpha.a <= 0f && drag1.check2)
                {
                    drag1.check2 = false;
                    GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity) as GameObject;
                    Destroy(effectClone, 5f);
                    AudioManager.audioManager.PlayMusic(audioClip1);
                    GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
                    Invoke("BanTayDelay", 2f);
                    break;
                }  
            }

        }
    }

    public void BanTayDelay()
    {
        banTayChiTan.SetActive(true);
    }
}
