/*
 * Swaps which accessory a character wears, one category per handler. Each handler hands its
 * shown-object and prefab arrays to MoveClickItem. MoveClickItem animates a prefab copy from (2.4,
 * -0.65) to the chosen slot over 1 s, then destroys it. It then activates the slot object and
 * deactivates its siblings. In parallel, DelayTime moves barItem to (8, -0.5) and, after 1.5 s,
 * hides it and shows barUI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClickItemNv3_10 : MonoBehaviour
{
    public GameObject barItem;
    public GameObject barUI;
    /// <summary>
    /// Shown objects and prefabs are matched by position: prefab id flies to the slot of object id.
    /// </summary>
    public GameObject[] listDamDaHoi;
    public GameObject[] listDamDaHoiPrefab;
    public GameObject[] listDep;
    public GameObject[] listDep_Prefab;
    public GameObject[] listToc;
    public GameObject[] listToc_Prefab;
    public GameObject[] listVongCo;
    public GameObject[] listVongCo_Prefab;
    public GameObject[] listHoaTai;
    public GameObject[] listHoaTai_Prefab;
    public GameObject[] listVuongMien;
    public GameObject[] listVuongMien_Prefab;
    public GameObject effect;
    private void Start()
    {
    }

    private void Update()
    {
    }

    public void OnClickDamDaHoi(int id)
    {
        // A disabled component ignores the click.
        if (this.enabled)
        {
            StartCoroutine(MoveClickItem(id, listDamDaHoi, listDamDaHoiPrefab));
        }
    }

    public void OnClickDep(int id)
    {
        if (this.enabled)
        {
            StartCoroutine(MoveClickItem(id, listDep, listDep_Prefab));
        }
    }

    public void OnClickToc(int id)
    {
        if (this.enabled)
        {
            StartCoroutine(MoveClickItem(id, listToc, listToc_Prefab));
        }
    }

    public void OnClickVongCo(int id)
    {
        if (this.enabled)
        {
            StartCoroutine(MoveClickItem(id, listVongCo, listVongCo_Prefab));
        }
    }

    public void OnClickHoaTai(int id)
    {
        if (this.enabled)
        {
            StartCoroutine(MoveClickItem(id, listHoaTai, listHoaTai_Prefab));
        }
    }

    public void OnClickVuongMien(int id)
    {
        if (this.enabled)
        {
            StartCoroutine(MoveClickItem(id, listVuongMien, listVuongMien_Prefab));
        }
    }

    IEnumerator DelayTime()
    {
        // With both tweens at 1 s and this wait at 1.5 s, the bar swap happens 0.5 s after the
        // item arrives.
        iTween.MoveTo(barItem, iTween.Hash("position", new Vector3(8f, -0.5f), "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        barUI.SetActive(true);
        barItem.SetActive(false);
    }

    IEnumerator MoveClickItem(int id, GameObject[] listItem, GameObject[] listItemMove)
    {
        // An id past the end of either array throws here or on the next line, so both arrays need
        // at least id + 1 entries.
        GameObject iTem = Instantiate(listItemMove[id], new Vector3(2.4f, -0.65f), Quaternion.identity) as GameObject;
        iTween.MoveTo(iTem, iTween.Hash("position", listItem[id].transform.position, "time", 1f, "easetype", iTween.EaseType.linear));
        // Started without yielding, so the bar slides away while the item is still flying.
        StartCoroutine(DelayTime());
        yield return new WaitForSeconds(1f);

        // Removed after exactly the tween's 1 s, so the flying copy is gone when the slot object
        // appears.
        Destroy(iTem);
        for (int i = 0; i < listItem.Length; i++)
        {
            if (id == i)
            {
                listItem[i].SetActive(true);
                // Reached once per call, because only one index matches id. The effect at the
                // origin lives 5 s.
                GameObject effectClone = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity) as GameObject;
                Destroy(effectClone, 5f);
            }
            else
            {
                listItem[i].SetActive(false);
            }

        }

    }
}
