using UnityEngine;

// The bathroom tools: let go, a tool goes back to its place, also once its job is done.
public class Dragable1 : Dragable
{
    protected override void OnMouseUp()
    {
        base.OnMouseUp();
        transform.position = startPosition;
    }
}
