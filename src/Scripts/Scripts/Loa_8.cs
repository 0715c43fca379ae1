/*
 * A clickable object whose collider follows its first child's active state. A click hides that
 * child, starts the Animator and switches the background from bgMusic1 to bgMusic2. It also shows
 * notNhac and reveals actionNext two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Loa_8 : MonoBehaviour
{
    public GameObject actionNext;
    public GameObject bgMusic1,bgMusic2;
    public GameObject notNhac;
    // Use this for initialization
    void Start()
    {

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
    void OnMouseDown()
    {
        // Hiding child 0 here makes the next Update disable the collider, so a second click is not
        // taken unless the child is shown again.
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetComponent<Animator>().enabled = true;
        bgMusic1.SetActive(false);
        bgMusic2.SetActive(true);
        notNhac.SetActive(true);
        StartCoroutine(DelayTime());
    }
    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(2);
        actionNext.SetActive(true);
    }
}
