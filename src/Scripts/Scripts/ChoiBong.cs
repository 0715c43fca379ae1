/*
 * Runs two endless coroutines that swap SkeletonAnimation clip names on NvChoiBong1 and
 * NvChoiBong2. Both objects are looked up by name on every switch, so they must exist in the scene
 * while this component is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChoiBong : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StartCoroutine(DelayTime());
        StartCoroutine(DelayTime1());
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Loops forever with a 2.6-second period: choibong for 0.5 s, then dung2 for 2.1 s.
    /// </summary>
    IEnumerator DelayTime()
    {
        while (true)
        {
            GameObject.Find("NvChoiBong1").GetComponent<SkeletonAnimation>().AnimationName = "choibong";
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("NvChoiBong1").GetComponent<SkeletonAnimation>().AnimationName = "dung2";
            yield return new WaitForSeconds(2.1f);
        }
    }
    IEnumerator DelayTime1()
    {
        while (true)
        {
            // The 1-second lead offsets this loop from the NvChoiBong1 loop. Its cycle is 1 + 0.5
            // + 1.1 = 2.6 s, the same period as the other loop, so the offset holds.
            yield return new WaitForSeconds(1f);
            GameObject.Find("NvChoiBong2").GetComponent<SkeletonAnimation>().AnimationName = "choibong";
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("NvChoiBong2").GetComponent<SkeletonAnimation>().AnimationName = "choibong2";
            yield return new WaitForSeconds(1.1f);
        }
    }
}
