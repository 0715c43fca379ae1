/*
 * Accepts a click only while its first child is active; the click plays a clip, shows barBoiKem
 * and destroys bar.
 */
using UnityEngine;

public class KemDuongDa_8 : MonoBehaviour
{
    public GameObject barBoiKem;
    public GameObject bar;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // OnMouseDown needs an enabled collider, so toggling the CircleCollider2D every frame ties
        // clicks to the child's state.
        if (transform.GetChild(0).gameObject.activeSelf)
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
        AudioManager.audioManager.PlaySingle(audioClip, false);
        barBoiKem.SetActive(true);
        Destroy(bar);
    }
}
