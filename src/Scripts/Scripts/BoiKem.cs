/*
 * While an object tagged MatNa overlaps this trigger, raises that object's sprite alpha a little
 * on each physics step and plays a clip. Once alpha reaches 1, it hides banTayHuongDan, spawns a
 * five-second effect at the origin and hides chaiDau. NextStep then shows the hand object again
 * two seconds later.
 */
using UnityEngine;

public class BoiKem : MonoBehaviour
{
    public GameObject chaiDau;
    public AudioClip audioClip;
    public Dragable3 drag3;
    public GameObject effect;
    public GameObject banTayHuongDan;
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
        if (col.gameObject.tag == "MatNa")
        {
            chaiDau.GetComponent<Animator>().enabled = true;
            Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
            // Each step adds 0.005, so a sprite that starts fully transparent needs 200
            // overlapping steps to reach 1.
            color.a += 0.005f;
            col.gameObject.GetComponent<SpriteRenderer>().color = color;
            AudioManager.audioManager.PlaySingle(audioClip, true);
            if (color.a >= 1)
            {
                banTayHuongDan.SetActive(false);
                GameObject effectClone2 = (GameObject)Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
                Destroy(effectClone2, 5f);
                Invoke("NextStep", 2f);
                chaiDau.SetActive(false);
            }
        }
    }

    public void NextStep()
    {
        banTayHuongDan.SetActive(true);
    }
}
