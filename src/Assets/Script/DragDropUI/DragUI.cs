using UnityEngine;

public class DragUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// These handlers only log. Unity calls them only when this object has a collider.
    /// </summary>
    void OnMouseDown()
    {
        Debug.Log("ONMOUSEDOWN");
    }
    void OnMouseUp()
    {
        Debug.Log("ONMOUSEUP");
    }
    void OnMouseDrag()
    {
        Debug.Log("ONMOUSEDrag");
    }
}
