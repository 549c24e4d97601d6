/// <summary>
/// The nine screen anchors that ScreenPlacementExtension places objects at.
/// </summary>
public enum ScreenPosition {
	UpperLeft,
	UpperMiddle,
	UpperRight,
	Left,
	Middle,
	Right,
	LowerLeft,
	LowerMiddle,
	LowerRight
}
