/*
 * Switches between three panels, where each method shows one and hides the other two. GeriDon
 * leaves for scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PanelKontrol : MonoBehaviour
{
    public GameObject FabrikaBilgiler, IcecekUretme, IcecekSatis;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void FabrikaBilgilerAc()
    {
        FabrikaBilgiler.SetActive(true);
        IcecekUretme.SetActive(false);
        IcecekSatis.SetActive(false);
    }
    public void IcecekUretmeAc()
    {
        FabrikaBilgiler.SetActive(false);
        IcecekUretme.SetActive(true);
        IcecekSatis.SetActive(false);
    }
    public void IcecekSatisAc()
    {
        FabrikaBilgiler.SetActive(false);
        IcecekUretme.SetActive(false);
        IcecekSatis.SetActive(true);
    }
    public void GeriDon()
    {
        SceneManager.LoadScene(0);
        // Also removes the object named Müzik, as SahneyiYükle does when given 5.
        Destroy(GameObject.Find("Müzik"));
    }
}
