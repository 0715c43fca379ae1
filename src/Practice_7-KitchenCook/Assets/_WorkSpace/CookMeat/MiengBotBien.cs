/*
 * Counts entries of "XaPhong"-tagged objects, playing their particle system and a sound each time.
 * On exactly the 40th entry it clears drag1.check2 and plays the finish effect, music and
 * animation. banTayChiTan appears 2 s later.
 */
using UnityEngine;

public class MiengBotBien : MonoBehaviour
{
    private int dem;
    public Dragable1 drag1;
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

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "XaPhong")
        {
            col.gameObject.GetComponent<ParticleSystem>().Play();
            dem++;
            AudioManager.audioManager.PlaySingle(audioClip, false);
            // Uses == rather than >=, so the finish fires once, and entries past 40 only play
            // particles and sound.
            if (dem == 40)
            {
                drag1.check2 = false;
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity) as GameObject;
                Destroy(effectClone, 5f);
                AudioManager.audioManager.PlayMusic(audioClip1);
                GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
                Invoke("BanTayDelay", 2f);
            }

        }
    }

    public void BanTayDelay()
    {
        banTayChiTan.SetActive(true);
    }
}
