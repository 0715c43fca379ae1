/*
 * The collider is enabled only while the first child is active. Dragging over the object lowers
 * its sprite alpha and plays a clip on each frame. When alpha reaches 0, it hides the child,
 * spawns a five-second effect at the origin, and one second later shows finishJob and destroys
 * barBoiKem.
 */
using UnityEngine;

public class XoaBung : MonoBehaviour
{
    public GameObject effect;
    public GameObject finishJob;
    public GameObject barBoiKem;
    /// <summary>
    /// check lets the completion block run only once, even though alpha stays at or below 0 on
    /// later drag frames.
    /// </summary>
    bool check;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {
        check = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.GetChild(0).gameObject.activeSelf)
        {
            transform.GetComponent<CircleCollider2D>().enabled = true;
        }
        else
        {
            transform.GetComponent<CircleCollider2D>().enabled = false;
        }
    }
    void OnMouseDrag()
    {
        Color color = gameObject.GetComponent<SpriteRenderer>().color;
        // At 0.005 per drag frame, a fully opaque sprite needs 200 frames of dragging to reach 0.
        color.a -= 0.005f;
        gameObject.GetComponent<SpriteRenderer>().color = color;
        AudioManager.audioManager.PlaySingle(audioClip, true);
        if (color.a <= 0 && check == true)
        {
            check = false;
            // Hiding child 0 makes the next Update disable the collider, which ends further drag
            // calls.
            transform.GetChild(0).gameObject.SetActive(false);
            GameObject effectClone2 = (GameObject)Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
            Destroy(effectClone2, 5f);
            Invoke("NextStep", 1f);
        }
    }
    public void NextStep()
    {
        finishJob.SetActive(true);
        Destroy(barBoiKem);
    }
}
