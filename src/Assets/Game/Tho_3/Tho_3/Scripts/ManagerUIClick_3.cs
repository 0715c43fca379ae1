/*
 * Manages the dress-style step. ChangItem stores the chosen style index in the static idKieuVay,
 * which BangMau, But_3 and MauVay read, and shows the matching panel, item and worn dress. The two
 * exit methods close a canvas and re-enable an Animator, which makes that object clickable again.
 */
using UnityEngine;

public class ManagerUIClick_3 : MonoBehaviour {
    public GameObject[] listUI;
    public static int idKieuVay;
    public GameObject button;
    public GameObject canvas;
    public GameObject canvasMau;
    public GameObject uiMauVay;
    public GameObject uiMayKhau;
    public AudioClip audioClip;
    public GameObject effect;
    public GameObject listItemTrai;

    public GameObject[] listKieuVay;
    public GameObject[] listKieuVayTrenNguoi;

    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ChangItem(int id) {

        AudioManager.audioManager.PlaySingle(audioClip, false);
        
        GameObject effectClone = Instantiate(effect,listItemTrai.transform.position, Quaternion.identity) as GameObject;
        Destroy(effectClone, 5);
        button.SetActive(true);
        // listKieuVay and listKieuVayTrenNguoi are indexed with each i, so they need at least as
        // many entries as listUI. An id with no match hides everything and leaves idKieuVay
        // unchanged.
        for (int i = 0; i < listUI.Length; i++) {
            if(id == i) {
                idKieuVay = i;
                listUI[i].SetActive(true);
                listKieuVay[i].SetActive(true);
                listKieuVayTrenNguoi[i].SetActive(true);
              
            }else {
                
                listUI[i].SetActive(false);
                listKieuVay[i].SetActive(false);
                listKieuVayTrenNguoi[i].SetActive(false);
            }
        }
    } 

    /// <summary>
    /// Where uiMauVay runs MauVay, re-enabling its Animator turns its collider back on through
    /// MauVay.Update. ExitCanvasMau does the same for uiMayKhau.
    /// </summary>
    public void ExitCanvas() {
        AudioManager.audioManager.PlaySingle(audioClip, false);
        uiMauVay.GetComponent<Animator>().enabled = true;
        canvas.SetActive(false);
    }

    public void ExitCanvasMau() {

        AudioManager.audioManager.PlaySingle(audioClip, false);
        uiMayKhau.GetComponent<Animator>().enabled = true;
        canvasMau.SetActive(false);
    }
    
}
