using UnityEngine;

/// <summary>
/// Scales a rect laid out at the design size to the screen: x and width by the screen's width over the
/// design width, y and height by its height over the design height.
/// </summary>
public class ScaleRect {
	// All the game's GUI coordinates lie within 960x640.
	public const float designWidth = 960;
	public const float designHeight = 640;

	public static Rect scaledRect(float x, float y, float width, float height) {
		float xScale = Screen.width / designWidth;
		float yScale = Screen.height / designHeight;
		return new Rect(x * xScale, y * yScale, width * xScale, height * yScale);
	}
}
