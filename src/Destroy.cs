using UnityEngine;

/// <summary>
/// Button hooks that destroy one of two assigned objects.
/// </summary>
public class Destroy : MonoBehaviour {

    public GameObject Destroyeable;
    public GameObject Destroyeable2;
	void Start () {
    
    }
	void Update () {
    
    }

    public void DestroyIt () {
        Destroy(Destroyeable);
    }
    public void DestroyIt2()
    {
        Destroy(Destroyeable2);
    }
}
