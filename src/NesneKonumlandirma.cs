/*
 * Moves the object once, at Start, to the middle of one edge of the main camera's orthographic
 * view, plus the offsets. The view size is measured around world origin rather than the camera
 * position.
 */
using UnityEngine;

public class NesneKonumlandirma : MonoBehaviour {

    public enum Pozisyonlar  {Sol, Sag, Ust, Alt}
    public Pozisyonlar Pozisyon ;
    public float yOffset;
    public float xOffset;

    private void Start ()
    {
        Vector3 pos = transform.position;
        Camera cam = Camera.main;

        switch (Pozisyon)
        {
            case Pozisyonlar.Sag:

            // Example: aspect 1.5, orthographic size 5 and xOffset 0.5 give x = 1.5 × 5 + 0.5 = 8.
            pos.x = cam.aspect * cam.orthographicSize + xOffset;
            pos.y = yOffset;

                break;

            case Pozisyonlar.Ust:

            pos.y = cam.orthographicSize + yOffset;
            // On the top and bottom edges, x is the offset alone and is not added to the current
            // position.
            pos.x = xOffset;
                break;
            case Pozisyonlar.Sol:

            pos.x = -cam.aspect * cam.orthographicSize + xOffset;
            pos.y = yOffset;

                break;
            case Pozisyonlar.Alt:

            pos.y = -cam.orthographicSize + yOffset;
            pos.x = xOffset;

                break;
        }
        // Only x and y change; z stays as it was.
        transform.position = pos;
	}

    private void Update ()
    {
    }
}
