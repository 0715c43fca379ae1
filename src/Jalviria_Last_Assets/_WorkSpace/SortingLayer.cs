using UnityEngine;

public class SortingLayer : MonoBehaviour
{
    public bool IsSortLayer;
    public bool IsDestroy;
    public int layer;
    public float timeLife;

    // Use this for initialization
    void Awake()
    {
        // Set in Awake, so the order and the timed destroy take effect before the first frame.
        // timeLife is in seconds.
        if (IsSortLayer)
        {
            GetComponent<Renderer>().sortingOrder = layer;
        }

        if (IsDestroy)
        {
            Invoke("Kill", timeLife);
        }
    }

    void Kill()
    {
        Destroy(this.gameObject);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
