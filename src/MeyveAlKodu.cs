/*
 * Prices one fruit per ton for the current season and day. Update interpolates the seasonal value
 * in Mevsimler from the current season towards the next over a 60-day span. It adds a random base
 * kilo price and a yield penalty, then scales the result by 700. GunGecti advances the day and
 * drifts Verimlilik.
 */
using UnityEngine;
using UnityEngine.UI;

public class MeyveAlKodu : MonoBehaviour
{
    public float[] Mevsimler;
    public Image[] MevsimlereGore;

    public int YazKis;
    public int Ulke;
    public float TonFiyati;
    public float FiyatVerilecek;
    public GameObject Kamera;
    public Dropdown AnlasmaTipi; public InputField FiyatInput; public Text FiyatInputText; public Button OkeyButonu;
    public float Verimlilik;
    public int KatSayi;

    public float KiloFiyatiTemel;

    public string MeyveIsmi;

    public int Gun;public float GunFloat;
    GameStart GS;
    zaman ZMN;
    Company Sirket;
    AylıkRapor AP;
    public int Tuto;
    public Sprite MeyveSprite;
    Storage Depo;
    #region StartUpdate
    void Start()
    {
        Tuto = 1;
        Kamera= GameObject.Find("Olaylar");
        AP = Kamera.GetComponent<AylıkRapor>();
        GS = Kamera.GetComponent<GameStart>();
        ZMN = Kamera.GetComponent<zaman>();
        Depo = Kamera.GetComponent<Storage>();
        Sirket = Kamera.GetComponent<Company>();
        Verimlilik = .8f;
        // Index 6 copies index 0 so the last season interpolates back towards the first; Mevsimler
        // needs at least seven entries.
        Mevsimler[6] = Mevsimler[0];
        KiloFiyatiTemel = Random.Range(.6f, .8f);
    }

    void Update()
    {
        GunFloat = Gun / 60f;
        if(ZMN.mevsim == 5)
        {
           // A higher seasonal value gives a lower price: base 0.7, yield 0.8 and value 0.6 give
           // (0.7 + 0.2 + 2.5 - 1.5) × 700 = 1330.
           TonFiyati = (KiloFiyatiTemel+(1-Verimlilik )+(2.5f - (Mevsimler[ZMN.mevsim] + ((Mevsimler[6] - Mevsimler[5])* GunFloat))*2.5f)) * 700;
        }
        else
        {
            TonFiyati = (KiloFiyatiTemel+(1-Verimlilik)+(2.5f - (Mevsimler[ZMN.mevsim] + ((Mevsimler[ZMN.mevsim+1] - Mevsimler[ZMN.mevsim]) * GunFloat))*2.5f)) * 700;
        }
        MevsimlereGore[0].fillAmount = Mevsimler[0];     MevsimlereGore[1].fillAmount = (Mevsimler[1]+ Mevsimler[2]) / 2;     MevsimlereGore[2].fillAmount = (Mevsimler[2] + Mevsimler[3]) / 2;     MevsimlereGore[3].fillAmount = (Mevsimler[4] + Mevsimler[5] + .1f) / 2;
    }
        #endregion
        public void GunGecti()
    {
        Gun++;
        // Gun runs from 1 to 60, so GunFloat reaches 1 on day 60.
        if (Gun > 60) { Gun =1; }
        Verimlilik = Random.Range(Verimlilik - .01f, Verimlilik + .01f);
    }
}
