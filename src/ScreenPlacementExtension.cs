using UnityEngine;


//A static class used for screen placement in world space
public static class ScreenPlacementExtension {


	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="position">Position.</param>
	public static void ScreenPlacement(this GameObject target, ScreenPosition position)	{

		// All eight overloads forward to DoScreenPlacement. Those without a camera argument use
		// Camera.main, which must exist or the call throws.
		DoScreenPlacement(target.transform, position, Vector2.zero,Camera.main);
	}

	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="position">Position.</param>
	/// <param name="renderingCamera">Rendering camera.</param>
	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Camera renderingCamera)	{

		DoScreenPlacement(target.transform, position, Vector2.zero,renderingCamera);
	}

	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="position">Position.</param>
	/// <param name="pixelsFromEdge">Pixels from edge.</param>
	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge)	{

		DoScreenPlacement(target.transform, position, pixelsFromEdge, Camera.main);
	}

	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="position">Position.</param>
	/// <param name="pixelsFromEdge">Pixels from edge.</param>
	/// <param name="renderingCamera">Rendering camera.</param>
	public static void ScreenPlacement(this GameObject target, ScreenPosition position,Vector2 pixelsFromEdge,Camera renderingCamera)	{

		DoScreenPlacement(target.transform, position, pixelsFromEdge, renderingCamera);
	}

	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="position">Position.</param>
	public static void ScreenPlacement(this Transform target, ScreenPosition position)	{
		
		// The Transform overloads act like the GameObject ones, since target.transform is the
		// target itself.
		DoScreenPlacement(target.transform, position, Vector2.zero,Camera.main);
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="position">Position.</param>
	/// <param name="renderingCamera">Rendering camera.</param>
	public static void ScreenPlacement(this Transform target, ScreenPosition position, Camera renderingCamera)	{
		
		DoScreenPlacement(target.transform, position, Vector2.zero,renderingCamera);
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="position">Position.</param>
	/// <param name="pixelsFromEdge">Pixels from edge.</param>
	public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge)	{
		
		DoScreenPlacement(target.transform, position, pixelsFromEdge, Camera.main);
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="position">Position.</param>
	/// <param name="pixelsFromEdge">Pixels from edge.</param>
	/// <param name="renderingCamera">Rendering camera.</param>
	public static void ScreenPlacement(this Transform target, ScreenPosition position,Vector2 pixelsFromEdge,Camera renderingCamera)	{
		
		DoScreenPlacement(target.transform, position, pixelsFromEdge, renderingCamera);
	}

	/// <summary>
	/// Moves target to a screen anchor, inset by pixelsFromEdge, while keeping its current depth.
	/// </summary>
	private static void DoScreenPlacement(this Transform target, ScreenPosition position,Vector2 pixelsFromEdge,Camera renderingCamera) {

		// If position matches no case, this stays zero and the target is sent to the world origin.
		Vector3 newPosition = Vector3.zero;
		
		// ScreenToWorldPoint reads z as distance in front of the camera. With the camera at z -10
		// and the target at z 0 this gives 10, so the target keeps z 0. That holds for a camera
		// looking along +z.
		float targetDistanceFromCamera = -renderingCamera.transform.position.z+target.position.z;
		
		switch (position) {
			
			case ScreenPosition.UpperLeft:
				// A positive inset x moves right from the left edge, and a positive inset y moves
				// down from the top edge.
				newPosition = renderingCamera.ScreenToWorldPoint(new Vector3(
					pixelsFromEdge.x,
					Screen.height - pixelsFromEdge.y,
					targetDistanceFromCamera));
				break;
			
			
			case ScreenPosition.UpperMiddle:
				// Screen.width / 2 is integer division, so 1081 pixels gives 540. In the middle
				// column x shifts right of centre instead of insetting.
				newPosition = renderingCamera.ScreenToWorldPoint(new Vector3(
					Screen.width / 2 + pixelsFromEdge.x,
					Screen.height - pixelsFromEdge.y,
					targetDistanceFromCamera));	
				break;
			
			
			case ScreenPosition.UpperRight:
				// On the right edge x is subtracted, so a positive inset still moves inward.
				newPosition = renderingCamera.ScreenToWorldPoint(new Vector3(
					Screen.width - pixelsFromEdge.x,
					Screen.height - pixelsFromEdge.y,
					targetDistanceFromCamera));
				break;
			
			
			case ScreenPosition.Left:
				// The middle row subtracts y, so a positive y places the target below the screen
				// centre.
				newPosition = renderingCamera.ScreenToWorldPoint(new Vector3(
					pixelsFromEdge.x,
					Screen.height / 2 - pixelsFromEdge.y,
					targetDistanceFromCamera));
				break;
			
			
			case ScreenPosition.Middle:
				newPosition = renderingCamera.ScreenToWorldPoint(new Vector3(
					Screen.width / 2 + pixelsFromEdge.x,
					Screen.height / 2 - pixelsFromEdge.y,
					targetDistanceFromCamera));
				break;
			
			case ScreenPosition.Right:
				newPosition = renderingCamera.ScreenToWorldPoint(new Vector3(
					Screen.width - pixelsFromEdge.x,
					Screen.height / 2 - pixelsFromEdge.y,
					targetDistanceFromCamera));
				break;
			
			case ScreenPosition.LowerLeft:
				// The bottom row adds y, so a positive y moves up from the lower edge.
				newPosition = renderingCamera.ScreenToWorldPoint(new Vector3(
					pixelsFromEdge.x,
					pixelsFromEdge.y,
					targetDistanceFromCamera));
				break;
			
			
			case ScreenPosition.LowerMiddle:
				newPosition = renderingCamera.ScreenToWorldPoint(new Vector3(
					Screen.width / 2 + pixelsFromEdge.x,
					pixelsFromEdge.y,
					targetDistanceFromCamera));
				break;
			
			
			case ScreenPosition.LowerRight:
				newPosition = renderingCamera.ScreenToWorldPoint(new Vector3(
					Screen.width - pixelsFromEdge.x,
					pixelsFromEdge.y,
					targetDistanceFromCamera));
				break;
			
		}
		
		target.transform.position = newPosition;
	}
}
