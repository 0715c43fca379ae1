/*
 * Counts "XaPhong"-tagged objects entering. Each one has its CircleCollider2D turned off and its
 * particle loop stopped. On the seventh, suaTam and vetBan are destroyed, and 5 s later DelayTime
 * plays the finish. banTayChiTan appears 2 s after that.
 */
using UnityEngine;

public class VoiHS : MonoBehaviour
{
    public Dragable1 drag1;
    public GameObject banTayChiTan, vetBan, suaTam;
    private int dem;

    public GameObject effect;
    public AudioClip audioClip;

    // Use this for initialization
    void Start()
    {
        dem = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "XaPhong")
        {
            dem++;
            // Turning off the collider keeps the same object from entering again.
            col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
            col.gameObject.GetComponent<ParticleSystem>().loop = false;
            // Uses == 7, so the finish is scheduled once.
            if (dem == 7)
            {
                Destroy(suaTam);
                Destroy(vetBan);
                Invoke("DelayTime", 5f);
            }
        }


    }

    public void DelayTime()
    {
        drag1.check2 = false;
        GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity) as GameObject;
        Destroy(effectClone, 5f);
        AudioManager.audioManager.PlayMusic(audioClip);
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
        Invoke("BanTayDelay", 2f);
    }

    public void BanTayDelay()
    {
        banTayChiTan.SetActive(true);
    }
}
