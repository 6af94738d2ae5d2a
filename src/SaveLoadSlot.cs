/*
 * Shows one save slot's summary, re-read every frame from PlayerPrefs keys ending in Value:
 * company name, time string and logo, or the Empty marker when nothing is saved.
 */
using UnityEngine;

public class SaveLoadSlot : MonoBehaviour
{
    public int Value;
    public UnityEngine.UI.Text SirketIsmi, ZamanText;
    public UnityEngine.UI.Image SirketIkon;
    public GameObject Empty;
    public Sprite[] Logos;
    GameStart GS;
    void Start()
    {
        GS = GameObject.Find("Olaylar").GetComponent<GameStart>();
    }

    // Update is called once per frame
    void Update()
    {
        // A missing key reads as 0, so a slot never written falls below 1900 and shows Empty. The
        // logo index picks from GameStart's Logolar when that was found, else from the local
        // Logos.
        if (PlayerPrefs.GetInt("Yil" + Value) < 1900)
        {
            Empty.SetActive(true);
        }
        else
        {
            SirketIsmi.text = " "+ PlayerPrefs.GetString("SirketIsmi" + Value);
            ZamanText.text = PlayerPrefs.GetString("ZamanString" + Value);
            if (GS != null)
            {
                SirketIkon.sprite = GS.Logolar[PlayerPrefs.GetInt("Logo" + Value)];
            }
            else
            {
                SirketIkon.sprite = Logos[PlayerPrefs.GetInt("Logo" + Value)];
            }
            Empty.SetActive(false);
        }
    }
}
