/*
 * Checks the ScreenPlacement extensions on GameObject and Transform against the menu camera on an
 * 800 by 480 screen. The expected positions imply 48 pixels per world unit: the half widths are
 * 400 / 48 = 25/3 and 240 / 48 = 5, and an inset of 48 pixels is one unit.
 */
using System;
using UnityEngine;
using Xunit;

public class PlacementTests
{
    /// <summary>
    /// Loads the menu first, so the camera and the screen size are those of the menu.
    /// </summary>
    static Transform Marker()
    {
        Play.Menu();
        return new GameObject("Isaret").transform;
    }

    static void AssertAt(float x, float y, Transform marker)
    {
        Assert.Equal(x, marker.position.x, 2);
        Assert.Equal(y, marker.position.y, 2);
        // Placement keeps z at 0.
        Assert.Equal(0, marker.position.z, 2);
    }

    [Fact]
    public void ScreenPlacement_on_a_GameObject_or_Transform_with_or_without_inset_and_camera()
    {
        var marker = Marker();
        var inset = new Vector2(48, 48);
        var calls = new Action[]
        {
            () => marker.gameObject.ScreenPlacement(ScreenPosition.UpperLeft),
            () => marker.gameObject.ScreenPlacement(ScreenPosition.UpperLeft, Camera.main),
            () => marker.gameObject.ScreenPlacement(ScreenPosition.UpperLeft, inset),
            () => marker.gameObject.ScreenPlacement(ScreenPosition.UpperLeft, inset, Camera.main),
            () => marker.ScreenPlacement(ScreenPosition.UpperLeft),
            () => marker.ScreenPlacement(ScreenPosition.UpperLeft, Camera.main),
            () => marker.ScreenPlacement(ScreenPosition.UpperLeft, inset),
            () => marker.ScreenPlacement(ScreenPosition.UpperLeft, inset, Camera.main),
        };
        // Starting each call from (3, 3, 0) shows that the result does not depend on the old
        // position.
        for (int i = 0; i < calls.Length; i++)
        {
            marker.position = new Vector3(3, 3, 0);
            calls[i]();
            // Calls 2, 3, 6 and 7 take the inset, picked by i % 4 >= 2; they land one unit inside
            // the left and top edges.
            float edge = i % 4 >= 2 ? 1 : 0;
            AssertAt(-25 / 3f + edge, 5 - edge, marker);
        }
    }

    /// <summary>
    /// The inset moves each edge anchor one unit inward, while the middle column and row move one
    /// unit right and down: Middle goes from (0, 0) to (1, -1).
    /// </summary>
    [Theory]
    [InlineData(ScreenPosition.UpperLeft, -22 / 3f, 4)]
    [InlineData(ScreenPosition.UpperMiddle, 1, 4)]
    [InlineData(ScreenPosition.UpperRight, 22 / 3f, 4)]
    [InlineData(ScreenPosition.Left, -22 / 3f, -1)]
    [InlineData(ScreenPosition.Middle, 1, -1)]
    [InlineData(ScreenPosition.Right, 22 / 3f, -1)]
    [InlineData(ScreenPosition.LowerLeft, -22 / 3f, -4)]
    [InlineData(ScreenPosition.LowerMiddle, 1, -4)]
    [InlineData(ScreenPosition.LowerRight, 22 / 3f, -4)]
    public void Each_anchor_with_an_inset_of_one_unit(ScreenPosition anchor, float x, float y)
    {
        var marker = Marker();
        marker.ScreenPlacement(anchor, new Vector2(48, 48));
        AssertAt(x, y, marker);
    }
}
