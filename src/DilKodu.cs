/*
 * Each frame reads Dil from the Diller on the object named Demo. When Dil is 1, it writes fixed
 * strings into the nine OyunBaslangic texts and sets a difficulty label from Zorluk dropdown
 * values 0, 1 or 2. Other Dil values leave the texts as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class DilKodu : MonoBehaviour {


    public int Dil;

    public Text[] OyunBaslangic;

    void Start () {
    
    }
	
	void Update () {
        // GameObject.Find runs every frame, so the Demo object must exist for as long as this
        // component updates.
        Dil = GameObject.Find("Demo").GetComponent<Diller>().Dil;
        switch (Dil)
        {
            case 1:

                // OyunBaslangic needs at least nine elements, because indexes 0 to 8 are written.
                OyunBaslangic[0].text = "Sirketini Olustur";
                OyunBaslangic[1].text = "İsminizi Girin...";
                OyunBaslangic[2].text = "Şirketinizin İsmini Girin...";
                OyunBaslangic[3].text = "Başlangıç Yeri";
                OyunBaslangic[4].text = "Tıkla";
                OyunBaslangic[5].text = "Logonu Tasarla";
                OyunBaslangic[6].text = "Renk1";
                OyunBaslangic[7].text = "Renk2";
                OyunBaslangic[8].text = "Renk3";

                if (Zorluk.value == 0)
                {
                    ZorlukLabel.text = "Kolay";
                }
                if (Zorluk.value == 1)
                {
                    ZorlukLabel.text = "Orta";
                }
                if (Zorluk.value == 2)
                {
                    ZorlukLabel.text = "Zor";
                }

                break;

            case 2:
                break;
        }
    }

    public Dropdown Zorluk;
    public Text ZorlukLabel;
}
