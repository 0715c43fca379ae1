/*
 * Configures a shared Paint brush on press and watches its coverage while held. OnMouseDown copies
 * start position, RectPaint, R, colour and mode into MyPaint and sets check. Update then reads
 * MyPaint.CheckPixel each frame. It stops at 99 or more in Draw mode, or at 2 or less in Clear
 * mode, where it also calls MyPaint.ClearAll. OnMouseUp sets the brush to Default. The other
 * handlers return early while Time.timeScale is 0.
 */
using UnityEngine;

public class ClearMatla : MonoBehaviour
{
    public Paint MyPaint;
    public Transform PositionBegin;
    public enum PaintType
    {
        Draw, Clear
    }

    public int RectPaint;
    public int R;

    public PaintType myType;

    public Texture2D TargetTexture;

    public Color c;

    /// <summary>
    /// True from a press until release or until a coverage threshold is met.
    /// </summary>
    bool check;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0)
        {
            return;
        }

        if (check)
        {
            // CheckPixel may be called twice per frame, once per branch.
            if (MyPaint.CheckPixel() >= 99f && myType == PaintType.Draw)
            {
                check = false;
            }
            else
            {
                if (MyPaint.CheckPixel() <= 2f && myType == PaintType.Clear)
                {
                    check = false;
                    MyPaint.ClearAll();

                    // CheckFinishMyGr only tests timeScale, so this delayed call has no further
                    // effect.
                    Invoke("CheckFinishMyGr",1.1f);
                }
            }
        }
    }

    void CheckFinishMyGr() {

        if (Time.timeScale == 0)
        {
            return;
        }
    }

    void OnMouseDown()
    {
        if (Time.timeScale == 0)
        {
            return;
        }

        // Presses are ignored while this component is disabled.
        if (!this.GetComponent<ClearMatla>().enabled)
        {
            return;
        }

        MyPaint.SetTargetBegin(PositionBegin);
        MyPaint.RectPaint = RectPaint;

        MyPaint.R = R;

        MyPaint.cPaint = c;

        if (myType == PaintType.Draw)
        {
            MyPaint.myType = Paint.PaintType.Draw;
            // Only Draw mode supplies a target texture; Clear mode leaves MyPaint's texture as it
            // was.
            MyPaint.TargetTexture = TargetTexture;
        }
        else
        {
            MyPaint.myType = Paint.PaintType.Clear;
        }
        check = true;

    }

    void OnMouseUp()
    {
        if (!this.GetComponent<ClearMatla>().enabled)
        {
            return;
        }

        // Release resets the brush mode and ends the coverage check even if no threshold was
        // reached.
        MyPaint.myType = Paint.PaintType.Default;
        print(MyPaint.CheckPixel());
        check = false;
    }
}
