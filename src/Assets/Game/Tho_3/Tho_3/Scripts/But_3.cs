/*
 * Paints a dress colour gradually while the brush overlaps a collider tagged "Ao". Each physics
 * step of overlap raises the fill of the Image for the current colour and style. When the fill
 * reaches 1, it shows the confirm button, hands the colour index to MayKhau and clears the
 * previously completed colour. idMau is set by BangMau when a swatch is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class But_3 : MonoBehaviour {
    public int idMau;
    public GameObject[] listAo;
    public GameObject[] listAo1;
    public GameObject[] listAo2;
    public GameObject[] listAo3;
    public GameObject[] listAo4;
    /// <summary>
    /// idDem is shared by all instances and starts at 0. It holds the last colour index that
    /// reached full fill, so only one completed colour stays visible.
    /// </summary>
    public static int idDem;
    public AudioClip audioClip;
    public GameObject btnYes;

    public GameObject banTayHuongDan;

    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Runs on every physics step while overlapping. It adds 0.001 each time, so a colour needs
    /// about 1000 steps of contact to fill from 0. The style cases map in reverse, as in BangMau:
    /// style 4 uses listAo and style 0 uses listAo4.
    /// </summary>
    private void OnTriggerStay2D(Collider2D col) {
        if(col.gameObject.tag == "Ao") {
            banTayHuongDan.SetActive(false);
            AudioManager.audioManager.PlaySingle(audioClip, true);
            switch (ManagerUIClick_3.idKieuVay) {
                case 4:
                    listAo[idMau].GetComponent<Image>().fillAmount += 0.001f;
                    if (listAo[idMau].GetComponent<Image>().fillAmount >= 1) {
                        btnYes.SetActive(true);
                        MayKhau.idListKieuVay = idMau;
                        // Example: idDem is 0 and colour 3 fills up, so listAo[0] is reset to 0
                        // and idDem becomes 3. On later steps idDem equals idMau, so nothing more
                        // is reset. Colours that were only partly filled are not reset here.
                        if (idDem != idMau) {
                            listAo[idDem].GetComponent<Image>().fillAmount = 0;
                            idDem = idMau;
                        }
                    }
                    break;
                case 3:
                    listAo1[idMau].GetComponent<Image>().fillAmount += 0.001f;
                    if (listAo1[idMau].GetComponent<Image>().fillAmount >= 1) {
                        btnYes.SetActive(true);
                        MayKhau.idListKieuVay = idMau;
                        if (idDem != idMau) {
                            listAo1[idDem].GetComponent<Image>().fillAmount = 0;
                            idDem = idMau;
                        }
                    }
                    break;
                case 2:
                    listAo2[idMau].GetComponent<Image>().fillAmount += 0.001f;
                    if (listAo2[idMau].GetComponent<Image>().fillAmount >= 1) {
                        btnYes.SetActive(true);
                        MayKhau.idListKieuVay = idMau;
                        if (idDem != idMau) {
                            listAo2[idDem].GetComponent<Image>().fillAmount = 0;
                            idDem = idMau;
                        }
                    }
                    break;
                case 1:
                    listAo3[idMau].GetComponent<Image>().fillAmount += 0.001f;
                    if (listAo3[idMau].GetComponent<Image>().fillAmount >= 1) {
                        btnYes.SetActive(true);
                        MayKhau.idListKieuVay = idMau;
                        if (idDem != idMau) {
                            listAo3[idDem].GetComponent<Image>().fillAmount = 0;
                            idDem = idMau;
                        }
                    }
                    break;
                case 0:
                    listAo4[idMau].GetComponent<Image>().fillAmount += 0.001f;
                    if (listAo4[idMau].GetComponent<Image>().fillAmount >= 1) {
                        btnYes.SetActive(true);
                        MayKhau.idListKieuVay = idMau;
                        if (idDem != idMau) {
                            listAo4[idDem].GetComponent<Image>().fillAmount = 0;
                            idDem = idMau;
                        }
                    }
                    break;
            }

        }
    }
}
