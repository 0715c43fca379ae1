/// <summary>
/// Also adds nothing; it drags and returns just as Dragable does.
/// </summary>
public class Dragable3 : Dragable
{
}
