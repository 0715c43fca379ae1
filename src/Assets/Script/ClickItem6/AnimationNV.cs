/*
 * Each time the object is enabled, this starts an endless loop that fires the Votay, VayTay and
 * Finish Animator triggers in turn.
 */
using System.Collections;
using UnityEngine;

public class AnimationNV : MonoBehaviour {

    private bool check;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update()
    {
    }
    private void OnEnable()
    {
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        while (true)
        {
            gameObject.GetComponent<Animator>().SetTrigger("Votay");
            // The int overload of Random.Range excludes its maximum, so each pause is 5 to 9 whole
            // seconds.
            yield return new WaitForSeconds(Random.Range(5, 10));
            gameObject.GetComponent<Animator>().SetTrigger("VayTay");
            yield return new WaitForSeconds(Random.Range(5, 10));
            gameObject.GetComponent<Animator>().SetTrigger("Finish");
            yield return new WaitForSeconds(Random.Range(5, 10));
        }
    }
}
