using UnityEngine;

public class Dragable : MonoBehaviour
{
    public bool check2 = true;
    public GameObject banTayNext;

    // Where the item was last picked up while check2 held; Dragable1 goes back here on every release.
    protected Vector3 startPosition;

    void OnMouseDown()
    {
        if (check2)
        {
            startPosition = transform.position;
            if (banTayNext != null)
            {
                banTayNext.SetActive(false);
            }
        }
    }

    void OnMouseDrag()
    {
        if (check2)
        {
            Vector3 target = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector3(target.x, target.y, transform.position.z);
        }
    }

    // Once check2 is false the item stays put: Dragable2's tools then fly off by themselves.
    protected virtual void OnMouseUp()
    {
        if (check2)
        {
            transform.position = startPosition;
            if (banTayNext != null)
            {
                banTayNext.SetActive(true);
            }
        }
    }
}
