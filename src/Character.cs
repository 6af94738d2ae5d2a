/*
 * Keeps the character panel in step with GameStart each frame. It copies the chosen portrait and
 * player name and draws level and experience. When experience passes the threshold, it becomes a
 * level and an upgrade point, and a point shows the three upgrade objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class Character : MonoBehaviour {

    public Text KarakterIsmiText;

    public int[] Ozellikler;
    public GameObject[] Upgradeler;

    public int Exp;
    public int MaksExp;
    public int KarakterLeveli;
    public int UpgradeHakki;
    public int Level;

    public Text KarakterLeveliText;
    public Text KarakterExpiText;
    public Image ExpInputfield;

    public GameObject Kamera;
    public GameStart GS;

    public Image KarakterImage;
    

    void Start () {
        GS = Kamera.GetComponent<GameStart>();
        // This overrides any Inspector value, so every run starts with a 200 experience threshold.
        MaksExp = 200;
    }

    void Update () {
        if (GS.Cinsiyet == 1)
        {
            KarakterImage.sprite = GS.PatronResimleriErkek[GS.PatronResmiInt]; 
        }
        else
        {
            KarakterImage.sprite = GS.PatronResimleriKadin[GS.PatronResmiInt];
        }

        KarakterLeveliText.text = "Level : " + KarakterLeveli + "(" + UpgradeHakki + ")";
        KarakterIsmiText.text = GS.OyuncuIsmi.text;
        KarakterExpiText.text = Exp + "/" + MaksExp;
        // Casting first avoids integer division, which would keep the bar empty until it is
        // completely full.
        ExpInputfield.fillAmount = (float)Exp / MaksExp;

        if (UpgradeHakki > 0)
        {
            Upgradeler[0].SetActive(true);
            Upgradeler[1].SetActive(true);
            Upgradeler[2].SetActive(true);
        }
        else
        {
            Upgradeler[0].SetActive(false);
            Upgradeler[1].SetActive(false);
            Upgradeler[2].SetActive(false);
        }

        // The test is strictly greater, so Exp equal to MaksExp does not level up. Excess
        // experience is dropped, and the threshold grows 200, 500, 1250, 3125.
        if (Exp > MaksExp)
        {
            KarakterLeveli += 1;
            Exp = 0;
            MaksExp = Mathf.FloorToInt(MaksExp * 2.5f);
            UpgradeHakki += 1;
        }
    }
}
