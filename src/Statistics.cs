/*
 * Switches the market-share chart between monthly and yearly data by swapping which toggle object
 * is visible and setting each bar's fill to the stored share divided by 50.
 */
using UnityEngine;
using UnityEngine.UI;

public class Statistics : MonoBehaviour
{
    public GameObject Kamera;
    public Image[] PazarPayiTablolar;

    public float[] PazarPaylariAylik;
    public float[] PazarPaylariYillik;
    public GameObject[] Yillik;
    public GameObject[] Aylik;

    private void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void OpenPazarPayiAylik()
    {
        // The monthly view hides Aylik[0] and shows Yillik[0], the reverse of what the yearly
        // method does.
        Aylik[0].SetActive(false);
        Yillik[0].SetActive(true);
        for(int i=0;i<PazarPaylariAylik.Length;i++)
        {
            // A share of 25 fills half a bar, and fillAmount clamps at 1, so 50 or more shows
            // full; PazarPayiTablolar needs at least as many images as the data array has entries.
            PazarPayiTablolar[i].fillAmount = PazarPaylariAylik[i] / 50;
        }
    }

    public void OpenPazarPayiYillik()
    {
        Aylik[0].SetActive(true);
        Yillik[0].SetActive(false);
        for (int i = 0; i < PazarPaylariYillik.Length; i++)
        {
            PazarPayiTablolar[i].fillAmount = PazarPaylariYillik[i] / 50;
        }
    }
}
