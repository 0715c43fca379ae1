using UnityEngine;

/// <summary>
/// Declared in the global namespace. Files that also import UnityEngine.EventSystems must qualify
/// which EventTrigger they mean.
/// </summary>
public class EventTrigger : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnMouseDown()
    {
        Debug.Log("ONMOuseDOWN");
    }
    public void OnMouseUp()
    {
        Debug.Log("ONMOuseUp");
    }
    public void OnMouseDrag()
    {
        Debug.Log("ONMOuseDrag");
    }
}
