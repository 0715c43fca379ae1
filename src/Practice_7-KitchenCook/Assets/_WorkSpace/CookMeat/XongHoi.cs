/*
 * Works as a tap target. Update keeps the collider on only while the first child is active, so
 * OnMouseDown fires only when that child shows. A tap hides the child and runs DelayTime: 10 s of
 * this object's animation, then the finish effect, music and animation. After 2 s more, a sound
 * plays and kimNanMun slides in with its first child revealed.
 */
using UnityEngine;
using System.Collections;

public class XongHoi : MonoBehaviour
{

    public GameObject kimNanMun, effect;
    public AudioClip audioClip, audioClip1;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, mirroring the first child's active state onto the collider.
        if(transform.GetChild(0).gameObject.activeSelf)
        {
            transform.GetComponent<CircleCollider2D>().enabled = true;
        }
        else
        {
            transform.GetComponent<CircleCollider2D>().enabled = false;
        }
    }

    void OnMouseDown()
    {
        // Hiding the child also disables the collider on the next Update, which blocks a second
        // tap during the sequence.
        transform.GetChild(0).gameObject.SetActive(false);
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        transform.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(10f);
        transform.GetComponent<Animator>().enabled = false;
        GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity) as GameObject;
        Destroy(effectClone, 5f);
        AudioManager.audioManager.PlayMusic(audioClip);
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
        yield return new WaitForSeconds(2f);
        AudioManager.audioManager.PlaySingle(audioClip1, false);
        iTween.MoveTo(kimNanMun, iTween.Hash("position", new Vector3(2.43f, -0.42f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        kimNanMun.transform.GetChild(0).gameObject.SetActive(true);
    }
}
