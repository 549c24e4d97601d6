/// <summary>
/// Chooses between a thumbnail capture and a full-size photo capture.
/// </summary>
public enum AN_CameraCaptureType {
	Thumbnail 		= 0,
	FullSizePhoto 	= 1
}
