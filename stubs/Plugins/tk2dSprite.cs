// Stand-in for 2D Toolkit's sprite: the base's state only.
public class tk2dSprite : tk2dBaseSprite
{
}
