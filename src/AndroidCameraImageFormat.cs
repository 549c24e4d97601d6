/// <summary>
/// Image encoding for camera output: JPG is 0, PNG is 1.
/// </summary>
public enum AndroidCameraImageFormat {
	JPG 	= 0,
	PNG 	= 1
}
