/// <summary>
/// Adds nothing, so dragging and release behave exactly as in Dragable.
/// </summary>
public class Dragable2 : Dragable
{
}
