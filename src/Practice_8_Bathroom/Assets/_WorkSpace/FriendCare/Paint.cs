/*
 * Paints into or erases its own sprite's texture under a target transform, one disc of radius R
 * per frame, limited to a central square. Update does nothing until SetTargetBegin has given a
 * target and myType is Draw or Clear. CheckPixel reports, as a percentage, how many pixels in the
 * square from Rect have nonzero alpha. ClearAll makes the whole texture transparent, which brings
 * that figure back to 0.
 */
using UnityEngine;

public class Paint : MonoBehaviour
{
    public enum PaintType
    {
        Draw, Clear, Default
    }

    public PaintType myType = PaintType.Default;
    public int RectPaint;
    public int R;
    public Color cPaint;
    public Texture2D TargetTexture;

    Transform target;

    public void SetTargetBegin(Transform target)
    {
        this.target = target;
    }

    Texture2D Canvas
    {
        get { return GetComponent<SpriteRenderer>().sprite.texture; }
    }

    // The square of RectPaint pixels at the canvas's centre: where stamps land and what CheckPixel counts.
    void Rect(Texture2D canvas, out int minX, out int minY, out int maxX, out int maxY)
    {
        // For example, a 256-pixel-wide canvas with RectPaint 100 gives minX 78 and maxX 178,
        // while a RectPaint wider than the canvas clamps to the whole texture.
        minX = Mathf.Max(0, (canvas.width - RectPaint) / 2);
        minY = Mathf.Max(0, (canvas.height - RectPaint) / 2);
        maxX = Mathf.Min(canvas.width, minX + RectPaint);
        maxY = Mathf.Min(canvas.height, minY + RectPaint);
    }

    void Update()
    {
        if (myType == PaintType.Default || target == null)
        {
            return;
        }
        Sprite sprite = GetComponent<SpriteRenderer>().sprite;
        Texture2D canvas = sprite.texture;
        // Treats the sprite's position as the texture centre. A target 0.5 units to its right, at
        // 100 pixels per unit on a 256-wide canvas, gives column 0.5 * 100 + 128 = 178.
        int centreX = Mathf.RoundToInt((target.position.x - transform.position.x) * sprite.pixelsPerUnit + canvas.width / 2f);
        int centreY = Mathf.RoundToInt((target.position.y - transform.position.y) * sprite.pixelsPerUnit + canvas.height / 2f);
        int minX, minY, maxX, maxY;
        Rect(canvas, out minX, out minY, out maxX, out maxY);
        for (int x = centreX - R; x <= centreX + R; x++)
        {
            for (int y = centreY - R; y <= centreY + R; y++)
            {
                if (x < minX || x >= maxX || y < minY || y >= maxY || (x - centreX) * (x - centreX) + (y - centreY) * (y - centreY) > R * R)
                {
                    continue;
                }
                if (myType == PaintType.Clear)
                {
                    canvas.SetPixel(x, y, new Color(0f, 0f, 0f, 0f));
                }
                else
                {
                    canvas.SetPixel(x, y, TargetTexture != null ? TargetTexture.GetPixel(x, y) : cPaint);
                }
            }
        }
        canvas.Apply();
    }

    public float CheckPixel()
    {
        Texture2D canvas = Canvas;
        int minX, minY, maxX, maxY;
        Rect(canvas, out minX, out minY, out maxX, out maxY);
        int painted = 0;
        for (int x = minX; x < maxX; x++)
        {
            for (int y = minY; y < maxY; y++)
            {
                if (canvas.GetPixel(x, y).a > 0f)
                {
                    painted++;
                }
            }
        }
        // For example, 2500 painted pixels in a 100 by 100 square give 25; with RectPaint 0 the
        // area is zero and the result is NaN.
        return 100f * painted / ((maxX - minX) * (maxY - minY));
    }

    public void ClearAll()
    {
        Texture2D canvas = Canvas;
        for (int x = 0; x < canvas.width; x++)
        {
            for (int y = 0; y < canvas.height; y++)
            {
                canvas.SetPixel(x, y, new Color(0f, 0f, 0f, 0f));
            }
        }
        canvas.Apply();
    }
}
