/*
 * Acts as one colour swatch that the player drags as a paint brush. Pressing it shows the guide
 * and the brush, passes the swatch's colour index to But_3, and raises that colour's layer for the
 * current dress style. Dragging moves the brush to the cursor, and releasing hides the brush and
 * the guide again.
 */
using UnityEngine;

public class BangMau : MonoBehaviour {
    public GameObject butVe;
    public int idMauVe;
    public GameObject[] listMauAo;
    public GameObject[] listMauAo1;
    public GameObject[] listMauAo2;
    public GameObject[] listMauAo3;
    public GameObject[] listMauAo4;

    public AudioClip audioClip;
    public GameObject banHuongDan;
    

    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// The style index from ManagerUIClick_3 selects the array in reverse order, so style 4 uses
    /// listMauAo and style 0 uses listMauAo4. Making the layer the last sibling draws it above its
    /// siblings on the canvas. Each selected array needs an entry at idMauVe.
    /// </summary>
    private void OnMouseDown() {
        banHuongDan.SetActive(true);
        AudioManager.audioManager.PlaySingle(audioClip, false);
        butVe.SetActive(true);
        butVe.GetComponent<But_3>().idMau = idMauVe;

        switch (ManagerUIClick_3.idKieuVay) {
            case 4:
                listMauAo[idMauVe].transform.SetAsLastSibling();
                break;
            case 3:
                listMauAo1[idMauVe].transform.SetAsLastSibling();
                break;
            case 2:
                listMauAo2[idMauVe].transform.SetAsLastSibling();
                break;
            case 1:
                listMauAo3[idMauVe].transform.SetAsLastSibling();
                break;
            case 0:
                listMauAo4[idMauVe].transform.SetAsLastSibling();
                break;
        }
    }

    private void OnMouseUp() {
        banHuongDan.SetActive(false);
        butVe.SetActive(false);
    }

    /// <summary>
    /// The cursor is projected 10 world units in front of the main camera, and the brush follows
    /// that point.
    /// </summary>
    private void OnMouseDrag() {
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);
        Vector3 target = Camera.main.ScreenToWorldPoint(mousePosition);
        butVe.transform.position = target;
    }
}
