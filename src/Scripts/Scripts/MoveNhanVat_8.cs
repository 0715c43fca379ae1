/*
 * One second after start, plays music and moves this object's parent linearly to (2.88, 0.59),
 * then shows the parent's first child once the move ends. When this object enters a trigger tagged
 * Ghe, it clears check2 on drag2, hides drag2's banTayNext and shows objectSetActive and
 * actionNext. It then spawns a five-second effect at the target and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveNhanVat_8 : MonoBehaviour
{
    public GameObject objectSetActive;
    public GameObject actionNext;
    public Dragable2 drag2;
    public GameObject effect;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(DelayTime());
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(1f);
        AudioManager.audioManager.PlayMusic(audioClip);
        // The parent is moved, not this object, so this object and its siblings travel together.
        iTween.MoveTo(gameObject.transform.parent.gameObject, iTween.Hash("position", new Vector3(2.88f, 0.59f), "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        gameObject.transform.parent.GetChild(0).gameObject.SetActive(true);
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Ghe")
        {
            drag2.check2 = false;
            drag2.banTayNext.SetActive(false);
            objectSetActive.SetActive(true);
            actionNext.SetActive(true);
            GameObject effectClone2 = (GameObject)Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
            Destroy(effectClone2, 5f);
            // Destroying itself ensures a later Ghe contact cannot repeat these steps.
            Destroy(gameObject);

        }
    }
}
