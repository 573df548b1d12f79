// Stand-in for 2D Toolkit's sliced sprite: the base's state only.
public class tk2dSlicedSprite : tk2dBaseSprite
{
}
