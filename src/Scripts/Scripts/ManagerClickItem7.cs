/*
 * Holds five groups of alternative scene objects, with one public method per group that shows the
 * chosen index and hides the rest of that group. Each method then spawns a five-second effect at
 * the chosen object, shows bar and hides barItem.
 */
using UnityEngine;

public class ManagerClickItem7 : MonoBehaviour
{
    /// <summary>
    /// Each array is one exclusive group: after its Click method runs with a valid id, exactly one
    /// element of that group is active.
    /// </summary>
    public GameObject[] listQuayBar;
    public GameObject[] listOdu;
    public GameObject[] listGheDai;
    public GameObject[] listPhaoBoi;
    public GameObject[] listDenLong;
    public GameObject effect;
    public GameObject bar,barItem;
    public AudioClip audioClip;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Example: with three entries and id 1, entries 0 and 2 are hidden and entry 1 is shown. An id
    /// outside 0..Length-1 hides every entry, then throws IndexOutOfRangeException at the effect
    /// line, leaving bar and barItem unchanged.
    /// </summary>
    public void ClickQuayBar(int id)
    {
        for(int i = 0; i < listQuayBar.Length; i++)
        {
            if (id == i)
            {
                listQuayBar[i].SetActive(true);
            }
            else
            {
                listQuayBar[i].SetActive(false);
            }
        }
        GameObject effectClone2 = (GameObject)Instantiate(effect, listQuayBar[id].transform.position, Quaternion.identity);
        Destroy(effectClone2, 5f);
        // bar and barItem are shared by all five methods, so any choice leaves the same pair shown
        // and hidden.
        bar.SetActive(true);
        barItem.SetActive(false);
    }
    /// <summary>
    /// Same pattern as ClickQuayBar, applied to listOdu.
    /// </summary>
    public void ClickODu(int id)
    {
        for (int i = 0; i < listOdu.Length; i++)
        {
            if (id == i)
            {
                listOdu[i].SetActive(true);
            }
            else
            {
                listOdu[i].SetActive(false);
            }
        }
        GameObject effectClone2 = (GameObject)Instantiate(effect, listOdu[id].transform.position, Quaternion.identity);
        Destroy(effectClone2, 5f);
        bar.SetActive(true);
        barItem.SetActive(false);
    }
    /// <summary>
    /// Same pattern as ClickQuayBar, applied to listGheDai.
    /// </summary>
    public void ClickGheDai(int id)
    {
        for (int i = 0; i < listGheDai.Length; i++)
        {
            if (id == i)
            {
                listGheDai[i].SetActive(true);
            }
            else
            {
                listGheDai[i].SetActive(false);
            }
        }
        GameObject effectClone2 = (GameObject)Instantiate(effect, listGheDai[id].transform.position, Quaternion.identity);
        Destroy(effectClone2, 5f);
        bar.SetActive(true);
        barItem.SetActive(false);
    }

    /// <summary>
    /// Same pattern as ClickQuayBar, applied to listPhaoBoi.
    /// </summary>
    public void ClickPhaoBoi(int id)
    {
        for (int i = 0; i < listPhaoBoi.Length; i++)
        {
            if (id == i)
            {
                listPhaoBoi[i].SetActive(true);
            }
            else
            {
                listPhaoBoi[i].SetActive(false);
            }
        }
        GameObject effectClone2 = (GameObject)Instantiate(effect, listPhaoBoi[id].transform.position, Quaternion.identity);
        Destroy(effectClone2, 5f);
        bar.SetActive(true);
        barItem.SetActive(false);
    }

    /// <summary>
    /// Same pattern as ClickQuayBar, applied to listDenLong.
    /// </summary>
    public void ClickDenLong(int id)
    {
        for (int i = 0; i < listDenLong.Length; i++)
        {
            if (id == i)
            {
                listDenLong[i].SetActive(true);
            }
            else
            {
                listDenLong[i].SetActive(false);
            }
        }
        GameObject effectClone2 = (GameObject)Instantiate(effect, listDenLong[id].transform.position, Quaternion.identity);
        Destroy(effectClone2, 5f);
        bar.SetActive(true);
        barItem.SetActive(false);
    }




}
