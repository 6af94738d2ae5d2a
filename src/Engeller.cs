/*
 * Each frame, clamps this object's local y position between Minimum and Maksimum, keeping local x
 * and z.
 */
using UnityEngine;

public class Engeller : MonoBehaviour
{
    public float Maksimum;
    public float Minimum;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A y exactly at a bound is rewritten too, which leaves it unchanged.
        if (gameObject.transform.localPosition.y >= Maksimum)
        {
            gameObject.transform.localPosition = new Vector3(transform.localPosition.x, Maksimum, transform.localPosition.z);
        }
        if (gameObject.transform.localPosition.y <= Minimum)
        {
            gameObject.transform.localPosition = new Vector3(transform.localPosition.x, Minimum, transform.localPosition.z);
        }
    }
}
