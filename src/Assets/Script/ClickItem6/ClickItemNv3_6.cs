/*
 * Same item-picking logic as ClickItemNv1_6, on its own set of lists. When this component is
 * enabled, a click handler flies a copy of the paired prefab (same index in listX_Prefab) onto the
 * scene item, then shows only that item in its list. The check flag makes listAoTam1Manh and
 * listAoTam2Manh clear each other. After each pick an effect plays and barItem gives way to barUI.
 */
using System.Collections;
using UnityEngine;

public class ClickItemNv3_6 : MonoBehaviour {
    /// <summary>
    ///  id==0
    /// </summary>
    #region 
    public GameObject[] listAoTam1Manh;
    public GameObject[] listAoTam1Manh_Prefab;

    public GameObject[] listDep;
    public GameObject[] listDep_Prefab;

    public GameObject[] listToc;
    public GameObject[] listToc_Prefab;

    public GameObject[] listVongCo;
    public GameObject[] listVongCo_Prefab;
    #endregion
    /// <summary>
    /// id==1
    /// </summary>
    #region
    public GameObject[] listAoTam2Manh;
    public GameObject[] listAoTam2Manh_Prefab;

    public GameObject[] listHoaTai;
    public GameObject[] listHoaTai_Prefab;

    public GameObject[] listPhaoBoi;
    public GameObject[] listPhaoBoi_Prefab;
    #endregion
    public GameObject[] listKinhMat;
    public GameObject[] listKinhMat_Prefab;

    public GameObject effect;
    public GameObject barItem;
    public GameObject barUI;
    #region 
    /// <summary>
    /// Set to true only by the two listAoTam handlers; MoveClickItem reads it once at its start.
    /// </summary>
    private bool check;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    #region 

    public void OnClickAoTam1Manh(int id)
    {
        // Clicks are ignored while disabled; ManagerUIClick6.ChangeNv enables one ClickItemNv*_6
        // component at a time.
        if (enabled)
        {
            check = true;
            StartCoroutine(MoveClickItem(id, listAoTam1Manh, listAoTam1Manh_Prefab));
        }
    }

    public void OnClickDep(int id)
    {
        if (enabled)
        {
            check = false;
            StartCoroutine(MoveClickItem(id, listDep, listDep_Prefab));
        }
    }

    public void OnClickToc(int id)
    {
        if (enabled)
        {
            check = false;
            StartCoroutine(MoveClickItem(id, listToc, listToc_Prefab));
        }
    }

    public void OnClickVongCo(int id)
    {
        if (enabled)
        {
            check = false;
            StartCoroutine(MoveClickItem(id, listVongCo, listVongCo_Prefab));
        }
    }

    public void OnClickAoTam2Manh(int id)
    {
        if (enabled)
        {
            check = true;
            StartCoroutine(MoveClickItem(id, listAoTam2Manh, listAoTam2Manh_Prefab));
        }
    }

    public void OnClickHoaTai(int id)
    {
        if (enabled)
        {
            check = false;
            StartCoroutine(MoveClickItem(id, listHoaTai, listHoaTai_Prefab));
        }
    }

    public void OnClickPhaoBoi(int id)
    {
        if (enabled)
        {
            check = false;
            StartCoroutine(MoveClickItem(id, listPhaoBoi, listPhaoBoi_Prefab));
        }
    }

    public void OnClickKinhMat(int id)
    {
        if (enabled)
        {
            check = false;
            StartCoroutine(MoveClickItem(id, listKinhMat, listKinhMat_Prefab));
        }
    }
    #endregion

    IEnumerator DelayTime()
    {
        // barItem moves toward (-8, -0.5) over one second but is deactivated at 0.5 seconds, when
        // barUI is shown.
        iTween.MoveTo(barItem, iTween.Hash(
            "position", new Vector3(-8, -0.5f),
            "time", 1,
            "easetype", iTween.EaseType.linear
            ));
        yield return new WaitForSeconds(0.5f);
        barUI.SetActive(true);
        barItem.SetActive(false);
    }
    IEnumerator MoveClickItem(int id, GameObject[] listItem, GameObject[] listItemMove)
    {
        // Copied before the first yield, so a click during the flight cannot alter this run.
        bool checkClick = check;
        // An id outside listItemMove throws here, before any item changes.
        GameObject iTem = Instantiate(listItemMove[id], new Vector3(-2.4f, -0.5f), Quaternion.identity) as GameObject;
        iTween.MoveTo(iTem, iTween.Hash(
                 "position", listItem[id].transform.position,
                     "time", 1,
                     "easetype", iTween.EaseType.linear
                  ));
        // Equal to the tween time, so the copy is destroyed as it arrives.
        yield return new WaitForSeconds(1);
        Destroy(iTem);
        for (int i = 0; i < listItem.Length; i++)
        {
            // Both listAoTam arrays are indexed up to listItem.Length and must be at least that
            // long. Example: id 1 in a three-entry listAoTam2Manh turns both lists off at every i,
            // and at i = 1 listAoTam2Manh[1] is switched back on right after.
            if (checkClick)
            {
                listAoTam1Manh[i].SetActive(false);
                listAoTam2Manh[i].SetActive(false);
            }
            if (id == i)
            {
                listItem[i].SetActive(true);
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity) as GameObject;
                // The effect clone removes itself after five seconds; DelayTime starts once, since
                // only one i equals id.
                Destroy(effectClone, 5f);
                StartCoroutine(DelayTime());
            }
            else
            {
                listItem[i].SetActive(false);
            }
        }
    }
}
#endregion
