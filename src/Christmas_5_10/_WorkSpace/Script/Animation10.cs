using UnityEngine;

public class Animation10 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Fires the "VayTay" trigger once at start and needs an Animator on this object.
        this.gameObject.GetComponent<Animator>().SetTrigger("VayTay");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
