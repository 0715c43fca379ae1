public class Dragable1 : Dragable
{
}
