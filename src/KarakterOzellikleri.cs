using UnityEngine;

/// <summary>
/// Empty component with no fields or behaviour.
/// </summary>
public class KarakterOzellikleri : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
