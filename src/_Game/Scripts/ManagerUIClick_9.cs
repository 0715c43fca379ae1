/*
 * Handles three independent clicks. ChangItem shows the listUI entry at id, hides the rest and
 * shows barItem. ClickQuaCauAmNhac sets quaCau's animation and spawns a five-second effect there.
 * ClickKhoi spawns a khoiPrefab copy at the origin, with at most one alive at a time.
 */
using UnityEngine;

public class ManagerUIClick_9 : MonoBehaviour
{
    public GameObject[] listUI;
    public GameObject barItem;
    public GameObject quaCau;
    public GameObject effect;
    public GameObject khoiPrefab;
    public AudioClip audioClip;
    public GameObject khoi;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ChangItem(int id)
    {
       
        for (int i = 0; i < listUI.Length; i++)
        {          
            if(id == i)
            {
                listUI[i].SetActive(true);
                // An id with no matching entry hides every entry and leaves barItem unchanged.
                barItem.SetActive(true);
            }
            else
               listUI[i].SetActive(false);
        }
    }

    public void ClickQuaCauAmNhac()
    {
        quaCau.GetComponent<SkeletonAnimation>().AnimationName = "animation";
        GameObject obj = Instantiate(effect, quaCau.transform.position, Quaternion.identity) as GameObject;
        Destroy(obj, 5);
    }

    public void ClickKhoi()
    {
        // After its 20-second Destroy, khoi compares equal to null in Unity, so the guard opens
        // again.
        if(khoi==null)
        {
            AudioManager.audioManager.PlayMusic(audioClip);
            khoi = Instantiate(khoiPrefab,new Vector3(0,0), Quaternion.identity) as GameObject;
            Destroy(khoi, 20);
        }
    }
}
