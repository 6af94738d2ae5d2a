using UnityEngine;
using UnityEngine.SceneManagement;
public class PrestijSpawn : MonoBehaviour
{
    public Transform[] SpawnLocations;
    public GameObject[] Prestiges;
    ReklamPaneli RP;
    PrestijTopla PT;

    public bool ResearchMarketing1;
    // Start is called before the first frame update
    void Start()
    {
        PT = GameObject.Find("Olaylar").GetComponent<PrestijTopla>();
        RP = GameObject.Find("Olaylar").GetComponent<ReklamPaneli>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Spawns a prestige pickup at one of eight random points and passes it the country dropdown
    /// value.
    /// </summary>
    public void TurkiyePrestij()
    {
        // The int overload of Random.Range excludes its maximum, so the position uses index 0 to 7
        // and the rotation always uses index 0.
        GameObject yeni = (GameObject)Instantiate(Prestiges[0], SpawnLocations[Random.Range(0, 8)].position, SpawnLocations[Random.Range(0, 1)].rotation);
        // The pickup just spawned gets the country and the research flag, even while older ones exist.
        yeni.GetComponent<PrestijTopla>().anadil = RP.Ulke.value;
        if(ResearchMarketing1)
        {
            yeni.GetComponent<PrestijTopla>().ResearchMarketing1 = true;
        }
    }

}
