/*
 * Places the camera at a fixed world position and field of view when the scene starts; nothing in
 * this class moves it afterwards.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour {

    public float Z;

    public Camera Kamera;

    void Start()
    {
        Kamera.fieldOfView = 82.72721f;
        transform.position = new Vector3(565.238f, 60, 372.271f);
    }

    public float heightMovementFactor = 2.5f;
    public float mouseSensitivy = 1.5f;

    void Update () {
    
    }
}
