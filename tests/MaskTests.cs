/*
 * Tests painting on a mask texture. ClearMatla tools set a Paint's type while pressed and clear or
 * draw pixels, and the asserts read pixel values. A second test checks that SortingLayer sets the
 * sorting order and destroys its object on time, and it captures the console lines that the mouse
 * handlers write.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class MaskTests
{
    /// <summary>
    /// Fills a 20 by 20 texture with one color; i runs over all 400 pixels with x = i % 20 and y =
    /// i / 20, so i = 21 sets (1, 1).
    /// </summary>
    static Texture2D Texture(Color color)
    {
        Texture2D texture = new Texture2D(20, 20);
        for (int i = 0; i < 400; i++)
        {
            texture.SetPixel(i % 20, i / 20, color);
        }
        return texture;
    }

    /// <summary>
    /// A draggable piece carrying a ClearMatla; its child Tip, at the same point, becomes
    /// PositionBegin.
    /// </summary>
    static ClearMatla Tool(Paint paint, float x, ClearMatla.PaintType type)
    {
        GameObject tool = Piece("Tool", x, 0f);
        Add<Dragable>(tool);
        ClearMatla matla = Add<ClearMatla>(tool);
        (matla.MyPaint, matla.PositionBegin, matla.RectPaint, matla.R, matla.myType) = (paint, Make("Tip", x, 0f, tool).transform, 10, 8, type);
        return matla;
    }

    // J20: the eraser clears the mask, whole once little is left; the brush paints from its texture.
    [Fact]
    public void EraserClearsMaskWholeAndBrushPaintsTarget()
    {
        Begin();
        GameObject mask = Make("Mask");
        Texture2D canvas = Texture(new Color(1f, 1f, 1f));
        Add<SpriteRenderer>(mask).sprite = new Sprite { texture = canvas };
        Paint paint = Add<Paint>(mask);
        ClearMatla eraser = Tool(paint, 3f, ClearMatla.PaintType.Clear);
        ClearMatla brush = Tool(paint, -3f, ClearMatla.PaintType.Draw);
        brush.TargetTexture = Texture(new Color(1f, 0f, 0f));
        // A third, disabled eraser shows that a press on a disabled tool leaves the paint type
        // unchanged.
        ClearMatla off = Tool(paint, 6f, ClearMatla.PaintType.Clear);
        off.enabled = false;
        Player.Step();

        Player.MouseDown(Screen(6f, 0f));
        Assert.Equal(Paint.PaintType.Default, paint.myType);
        Player.MouseUp();

        Player.MouseDown(Screen(3f, 0f));
        Assert.Equal(Paint.PaintType.Clear, paint.myType);
        // Dragging the eraser to the centre for 0.1 seconds clears the corner pixel (0, 0). Its
        // release writes 0 and a newline to the console and returns the paint to Default.
        Player.MouseMove(Screen(0f, 0f));
        Player.Run(0.1f);
        Assert.Equal(0f, canvas.GetPixel(0, 0).a);
        Assert.Equal("0" + System.Environment.NewLine, Output(Player.MouseUp));
        Assert.Equal(Paint.PaintType.Default, paint.myType);

        Player.MouseDown(Screen(-3f, 0f));
        Player.MouseMove(Screen(0f, 0f));
        Player.Run(0.1f);
        Player.MouseUp();
        // After the brush pass CheckPixel reports 100, the centre pixel has taken the red
        // texture's zero green, and the corner stays cleared.
        Assert.Equal(100f, paint.CheckPixel());
        Assert.Equal(0f, canvas.GetPixel(10, 10).g);
        Assert.Equal(0f, canvas.GetPixel(0, 0).a);
    }

    // J21: a SortingLayer sets its order and dies on time; DragUI and EventTrigger log the mouse.
    [Fact]
    public void SortingLayerAndMouseLogs()
    {
        Begin();
        GameObject spark = Make("Spark");
        Add<SpriteRenderer>(spark);
        SortingLayer layer = Add<SortingLayer>(spark);
        (layer.IsSortLayer, layer.IsDestroy, layer.layer, layer.timeLife) = (true, true, 5, 2f);
        GameObject button = Piece("Button", 0f, 0f);
        Add<DragUI>(button);
        Add<EventTrigger>(button);

        // Each mouse event writes two lines, one per component on the button; the final newline
        // leaves an empty last element after Split.
        string log = Output(() =>
        {
            Player.MouseDown(Screen(0f, 0f));
            Player.Step();
            Player.MouseUp();
        });
        Assert.Equal(5, spark.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal(new[] { "ONMOUSEDOWN", "ONMOuseDOWN", "ONMOUSEDrag", "ONMOuseDrag", "ONMOUSEUP", "ONMOuseUp", "" }, log.Split(System.Environment.NewLine));
        // The spark still exists 1.9 seconds later and is gone after 0.1 more, which brackets its
        // two-second timeLife.
        Player.Run(1.9f);
        Assert.True(spark);
        Player.Run(0.1f);
        Assert.False(spark);
    }
}
