/*
 * Buys a chosen fruit by the kilogram for a company. SiparisEt checks the typed quantity and the
 * company's money and, if both pass, sets AlindiMi; Update then locks the inputs and fills a
 * progress image over time. When the image is full, Update adds the quantity to the matching
 * Storage field, charges quantity times Fiyat, plays a sound, clears AlindiMi and ticks the
 * Siparis toggle of Gorevler. ArtacakSey selects both the fill speed and which storage field
 * grows.
 */
using UnityEngine;
using UnityEngine.UI;

public class MeyveAl : MonoBehaviour
{
    /// <summary>
    /// This must match one of the case labels in Update exactly, Turkish letters included, or a
    /// full bar credits nothing.
    /// </summary>
    public string ArtacakSey;
    #region Alma
    public InputField AlinacakMiktar;
    public Button Alinsin;
    public Text KilogramFiyati;
    public float Fiyat, AnaFiyat;
    public Image DolanSey; public GameObject DolanSey2;
    /// <summary>
    /// True while an order is in progress; SiparisEt sets it and Update clears it when the order
    /// completes.
    /// </summary>
    public bool AlindiMi;
    #endregion

    #region Ses
    public AudioClip Tikirti, Hata, Arastirma;  public AudioSource Kaynak;
    #endregion

    public Storage Depo;
    public GameObject Kamera;
    public Company Sirket;
    public Gorevler Gorevler;

    #region StartUpdate
    void Start()
    {
        
       Gorevler=Kamera.GetComponent<Gorevler>();
        Depo = Kamera.GetComponent<Storage>();
        Sirket = Kamera.GetComponent<Company>();
    }

    void Update()
    {
        KilogramFiyati.text = Fiyat + "$/KG";

        // The inputs stay locked for the whole fill, so the quantity parsed at completion is the
        // same one SiparisEt checked.
        if (AlindiMi == true)
        {
            DolanSey2.SetActive(true);
            AlinacakMiktar.interactable = false; Alinsin.interactable = false;
            // Fill rate per second: pineapple takes 2.5 seconds at 0.4, and every other fruit
            // takes 1 second.
            if (ArtacakSey == "Ananas")
            {
                DolanSey.fillAmount += .4f * Time.deltaTime;
            }
            else
            {
                DolanSey.fillAmount += 1f * Time.deltaTime;
            }
        }
        else
        {
            // Resetting the fill to 0 here stops the completion block below from running again on
            // the next frame.
            AlinacakMiktar.interactable = true; Alinsin.interactable = true;
            DolanSey.fillAmount = 0;
             DolanSey2.SetActive(false);
        }
        // Image.fillAmount is clamped to 1, so this exact test becomes true once the accumulated
        // fill passes 1.
        if (DolanSey.fillAmount == 1)
        {
            switch (ArtacakSey)
            {
                // Each case charges quantity times Fiyat, so 50 kg at 1.2 costs 60. Fiyat is read
                // at completion, so a change during the fill changes the charge.
                case "Limon":      Depo.LimonKG += int.Parse(AlinacakMiktar.text);    AlindiMi = false; Kaynak.PlayOneShot(Arastirma);    Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat;    if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Portakal":  Depo.PortakalKG += int.Parse(AlinacakMiktar.text); AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);    if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Greyfurt":    Depo.GreyfurtKG += int.Parse(AlinacakMiktar.text);  AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);    if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Ananas":    Depo.AnanasKG += int.Parse(AlinacakMiktar.text);    AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);    if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Böğürtlen":      Depo.BogurtlenKG += int.Parse(AlinacakMiktar.text); AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);  if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Çilek":       Depo.CilekKG += int.Parse(AlinacakMiktar.text);     AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);    if(!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Kiraz":    Depo.KirazKG += int.Parse(AlinacakMiktar.text);     AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);   if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Karpuz":   Depo.KarpuzKG += int.Parse(AlinacakMiktar.text); AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);  if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Elma":      Depo.ElmaKG += int.Parse(AlinacakMiktar.text); AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);    if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Üzüm":     Depo.UzumKG += int.Parse(AlinacakMiktar.text); AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);       if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;

                case "Şeftali": Depo.SeftaliKG += int.Parse(AlinacakMiktar.text); AlindiMi = false; Kaynak.PlayOneShot(Arastirma); Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;
                case "Armut":    Depo.ArmutKG += int.Parse(AlinacakMiktar.text); AlindiMi = false; Sirket.Para -= (int.Parse(AlinacakMiktar.text)) * Fiyat; Kaynak.PlayOneShot(Arastirma);      if (!Gorevler.Siparis.isOn) { Gorevler.Siparis.isOn = true; } break;
            }
        }


    }

    #endregion

    #region Buttonsss
    /// <summary>
    /// This only starts an order; stock and money change later, when Update finishes the fill.
    /// </summary>
    public void SiparisEt()
    {
        // Only a positive whole quantity that the company can pay for is ordered.
        if (int.TryParse(AlinacakMiktar.text, out int miktar) && miktar > 0 && Sirket.Para >= miktar * Fiyat)
        {
            AlindiMi = true;
            Kaynak.PlayOneShot(Tikirti);
        }
        else
        {
            // A rejected order only plays the error sound, and AlindiMi stays false.
            Kaynak.PlayOneShot(Hata);
        }


    }

    #endregion
}
