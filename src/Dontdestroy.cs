using UnityEngine;
using UnityEngine.SceneManagement;

public class Dontdestroy : MonoBehaviour
{
    public Scene Oyun;
    // Update is called once per frame
    void Update()
    {
        // Repeating this every frame changes nothing once the object is already kept.
        DontDestroyOnLoad(gameObject);
    }
}
