// Stand-in for EasyTouch, the touch input library: the gesture that the start hands to the scripts.
public class Gesture
{
	public enum SwipeType { None, Left, Right, Up, Down }

	public SwipeType swipe;
}
