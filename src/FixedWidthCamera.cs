using UnityEngine;

///<summary>
/// Skrypt kamery ustala w³aœciwy rozmiar kamery w oparciu o szerokoœæ kamery.
/// (“screenWidth”) ustawionej przez nas.
/// Skrypt Zapobiega zmniejszeniu Zbyt siê pola widzenia w Celu Optymalizacji gry w rozdzielczoœci 4Na 3.
/// </summary>

public class FixedWidthCamera : MonoBehaviour
{
    private Camera kamera;
    private float size;
    private float ratio;
    private float screenHeight;
    

    public float screenWidth = 600;

    private void Awake()
    {
        kamera = GetComponent<Camera>();
        // Example: 1920x1080 landscape gives ratio 0.5625, height 337.5, size about 1.69.
        ratio = (float)Screen.height / (float)Screen.width;
        screenHeight = screenWidth * ratio;
        // Treats 100 pixels as one world unit, so 200 divides the height into half-height units
        // for orthographicSize.
        size = screenHeight / 200;
        kamera.orthographicSize = size;
    }

    private void Update()
    {
        // Runs every frame so rotation or window resizes keep the width fixed.
        kamera = GetComponent<Camera>();
        ratio = (float)Screen.height / (float)Screen.width;
        screenHeight = screenWidth * ratio;
        size = screenHeight / 200;
        kamera.orthographicSize = size;
        
    }



}
