/*
 * Click handling matches MayKhau: the collider is on only while this object's Animator runs, and a
 * click stops the animation, resets the scale and plays a clip. DelayTime then shows thuocDay,
 * then thuoc1 to thuoc4 one at a time, with an effect as each one hides. It then shows do3Vong
 * with a second clip and finally enables uiKieuVay's Animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThuocDay : MonoBehaviour
{
    public GameObject thuocDay;
    public GameObject thuoc1;
    public GameObject thuoc2;
    public GameObject thuoc3;
    public GameObject thuoc4;
    public GameObject effect;
    public GameObject uiKieuVay;
    public GameObject do3Vong;
    public AudioClip audioClip;
    public AudioClip audioClip2;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Disabling the Animator in OnMouseDown also turns this collider off on the next frame,
        // which stops repeat clicks.
        if (GetComponent<Animator>().enabled == true)
        {
            GetComponent<CircleCollider2D>().enabled = true;
        }
        else
        {
            GetComponent<CircleCollider2D>().enabled = false;
        }
    }

    void OnMouseDown()
    {
        AudioManager.audioManager.PlaySingle(audioClip);
        GetComponent<Animator>().enabled = false;
        // Set after the Animator is disabled, so it replaces whatever scale the animation left.
        transform.localScale = new Vector3(1, 1);
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        // Timings add up from the click: 3 seconds for thuocDay, 3 per thuoc object (12 in all)
        // and 4 for do3Vong, so uiKieuVay's Animator starts 19 seconds later.
        thuocDay.SetActive(true);
        yield return new WaitForSeconds(2);
        thuocDay.SetActive(false);
        yield return new WaitForSeconds(1);
        thuoc1.SetActive(true);
        yield return new WaitForSeconds(2);
        // Each effect spawns just before its object hides and is destroyed five seconds later.
        GameObject effectClone = Instantiate(effect, thuoc1.transform.position, Quaternion.identity) as GameObject;
        Destroy(effectClone, 5);
        thuoc1.SetActive(false);
        yield return new WaitForSeconds(1);
        thuoc2.SetActive(true);
        yield return new WaitForSeconds(2);
        GameObject effectClone1 = Instantiate(effect, thuoc2.transform.position, Quaternion.identity) as GameObject;
        Destroy(effectClone1, 5);
        thuoc2.SetActive(false);
        yield return new WaitForSeconds(1);
        thuoc3.SetActive(true);
        yield return new WaitForSeconds(2);
        GameObject effectClone2 = Instantiate(effect, thuoc3.transform.position, Quaternion.identity) as GameObject;
        Destroy(effectClone2, 5);
        thuoc3.SetActive(false);
        yield return new WaitForSeconds(1);
        thuoc4.SetActive(true);
        yield return new WaitForSeconds(2);
        GameObject effectClone3 = Instantiate(effect, thuoc4.transform.position, Quaternion.identity) as GameObject;
        Destroy(effectClone3, 5);
        thuoc4.SetActive(false);
        yield return new WaitForSeconds(1);
        AudioManager.audioManager.PlaySingle(audioClip2);
        do3Vong.SetActive(true);
        yield return new WaitForSeconds(4);
        do3Vong.SetActive(false);
        uiKieuVay.GetComponent<Animator>().enabled = true;
    }
}
