/*
 * Lets a caller pick one object by index from one of four GameObject arrays. The chosen entry is
 * activated and every other entry in that array is deactivated. A copy of the shared effect prefab
 * is then spawned at the chosen entry's position and destroyed after five seconds, and barItem is
 * hidden. The four click methods run the same steps and share only effect and barItem; id must be
 * a valid index of the array used.
 */
using UnityEngine;

public class ManagerItemClick : MonoBehaviour
{
    public GameObject[] listLoa;
    public GameObject[] listPhongNen;
    public GameObject[] listDenChieuSang;
    public GameObject[] listSanKhau;
    public GameObject effect;
    public GameObject barItem;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ClickLoa(int id)
    {
        // With three entries and id 1, entries 0 and 2 are switched off and entry 1 on, so only
        // the chosen entry stays active.
        for (int i = 0; i < listLoa.Length; i++)
        {
            if (id == i)
            {
                listLoa[i].SetActive(true);
            }
            else
                listLoa[i].SetActive(false);
        }
        GameObject obj = Instantiate(effect, listLoa[id].transform.position, Quaternion.identity) as GameObject;
        // Each click schedules its own removal, so rapid clicks can leave several effect copies
        // alive at once.
        Destroy(obj, 5);
        barItem.SetActive(false);
    }

    public void ClickPhongNen(int id)
    {
        for (int i = 0; i < listPhongNen.Length; i++)
        {
            if (id == i)
            {
                listPhongNen[i].SetActive(true);
            }
            else
                listPhongNen[i].SetActive(false);
        }
        GameObject obj = Instantiate(effect, listPhongNen[id].transform.position, Quaternion.identity) as GameObject;
        Destroy(obj, 5);
        barItem.SetActive(false);
    }
    public void ClickDenChieuSang(int id)
    {
        for (int i = 0; i < listDenChieuSang.Length; i++)
        {
            if (id == i)
            {
                listDenChieuSang[i].SetActive(true);
            }
            else
                listDenChieuSang[i].SetActive(false);
        }
        GameObject obj = Instantiate(effect, listDenChieuSang[id].transform.position, Quaternion.identity) as GameObject;
        Destroy(obj, 5);
        barItem.SetActive(false);
    }
    public void ClickSanKhau(int id)
    {
        // This is the same selection as ClickLoa, applied to listSanKhau.
        for (int i = 0; i < listSanKhau.Length; i++)
        {
            if (id == i)
            {
                listSanKhau[i].SetActive(true);
            }
            else
                listSanKhau[i].SetActive(false);
        }
        GameObject obj = Instantiate(effect, listSanKhau[id].transform.position, Quaternion.identity) as GameObject;
        Destroy(obj, 5);
        barItem.SetActive(false);
    }
}
