/*
 * Drives a sales panel for one country. Each frame, Update reads the Ulke component of
 * GS.Ulkeler[Value] and copies its figures into the panel's texts and fill images: population,
 * demand, drink value, prestige, popularity, storage and fill level. It also colours the two
 * inputs red or green by comparing them against demand, stock and drink value. The button and
 * toggle handlers write the entered bottle count, the price and the discount and sales-manager
 * flags back into that same Ulke. MakeGraph draws that country's market-share pie from its stored
 * shares.
 */
using UnityEngine;
using UnityEngine.UI;

public class UlkePaneliKodu : MonoBehaviour
{
    /// <summary>
    /// Index into GS.Ulkeler that picks the country this panel shows and edits; every read and
    /// write in the class goes through it.
    /// </summary>
    public int Value;
    private GameStart GS;
    private Ulke ulke;
    public GameObject Kamera;
    public Text Nufus;
    public Text Talep, IcecekDegeri,AlimGucu,Prestij;
    public Image PrestijFA;

    public Text Popularite;
    public Image PopulariteFA;
    public InputField SiseSayisiGir;
    public Text girsise;
    public InputField SiseFiyatiGir;
    public Text girfiyat;
    public Button Okey;
    public Image Dolacak;
    public Text DolacakText;
    public Image Bayrak1,Bayrak2,Bayrak11,Bayrak22;

    public Text UlkeIsmiTextt,UlkeIsmiText;

    public Color kirmizi, yesil;

    IcecekUretme icecek;

    public AudioSource Kaynak;
    public AudioClip Tikirti;

    public bool PanelAciksa=false;

    /// <summary>
    /// This toggle only feeds Ulke.Autosell in AutosellDegisince. AutoSellToggle, declared below,
    /// is the one that sets the IndirimVarMi discount flag.
    /// </summary>
    public Toggle Autosell;

    public Text DepoText;

    public Image[] Spritelar;
    public Text PieUstYazi,OurCompany;

    public Text AktiflikText;
    public Image AktiflikFA;

    public Text[] Sirketler;

    public Toggle AutoSellToggle,SalesManagerToggle;

    private Arastirma arst;

    // Start is called before the first frame update
    void Start()
    {
        // GS and arst must be set here before Update runs, since every frame dereferences both.
        icecek = Kamera.GetComponent<IcecekUretme>();
        GS = Kamera.GetComponent<GameStart>();
        ulke = Kamera.GetComponent<Ulke>();
        arst = Kamera.GetComponent<Arastirma>();
        // The price field starts locked, but Update unlocks it on the next frame whenever the
        // country's YoldaMi is false.
        SiseFiyatiGir.interactable = false;
        AutoSellToggle.isOn = false;
        SalesManagerToggle.isOn = false;
    }

    // Update is called once per frame
    void Update()
    {
        // With the sales manager on, the bottle count follows the average daily demand increase,
        // but only once that reaches 100; below that the typed count is kept.
        if(GS.Ulkeler[Value].GetComponent<Ulke>().SatisMenajeri == true)
        {
            if(GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi >= 100)
            {
                SiseSayisiGir.text = GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi.ToString("F0");
            }
        }



        // Rescales Aktiflik so that 0.13 maps to 0 and 1.0 maps to about 1 (0.87 × 1.14942 ≈ 1.0).
        // For example, Aktiflik 0.565 gives 0.435 × 1.14942 ≈ 0.5 and shows "%50".
        if ((GS.Ulkeler[Value].GetComponent<Ulke>().Aktiflik-0.13f) * 1.14942f > 1 )
        {
            AktiflikFA.fillAmount = 1;
        }
        else
        {
            AktiflikFA.fillAmount = (GS.Ulkeler[Value].GetComponent<Ulke>().Aktiflik-0.13f)*1.14942f;
        }
        AktiflikText.text = "%" + (AktiflikFA.fillAmount * 100).ToString("F0");

        // Auto-sell needs marketing research level 2 and the sales manager needs level 5. Below
        // those levels the toggles are also forced off, so a saved on-state cannot survive a lower
        // research level.
        if(arst.PazarlamaArastirmaSeviyesi >= 2)
        {
            AutoSellToggle.interactable = true;
        }
        else
        {
            AutoSellToggle.isOn = false;
            AutoSellToggle.interactable = false;
        }

        if(arst.PazarlamaArastirmaSeviyesi >= 5)
        {
            SalesManagerToggle.interactable = true;
        }
        else
        {
            SalesManagerToggle.interactable = false;
            SalesManagerToggle.isOn = false;
        }

        // Blank, space-only or other non-numeric text is reset to "0" before the int.Parse calls
        // further down.
        if(!int.TryParse(SiseSayisiGir.text, out _))
        {
            SiseSayisiGir.text="0";
        }
        if(PanelAciksa == true || PanelAciksa == false)
        {
            // The price field is rewritten every frame, so a typed price is replaced on the next
            // frame. For DrinkValue 2.00 it shows 1.80 with the discount flag on (90%) and 1.99
            // without it. At 0.02 or less it shows 0.00.
            if (GS.Ulkeler[Value].GetComponent<Ulke>().DrinkValue <= 0.02f )
            {
                SiseFiyatiGir.text = ("0.00");
            }
            else if (GS.Ulkeler[Value].GetComponent<Ulke>().IndirimVarMi == true)
            {
                SiseFiyatiGir.text = (GS.Ulkeler[Value].GetComponent<Ulke>().DrinkValue / 100 * 90).ToString("F2");
            }
            else
            {
                SiseFiyatiGir.text = ((GS.Ulkeler[Value].GetComponent<Ulke>().DrinkValue) - 0.01f).ToString("F2");
            }

            // Popularite is read on a 0–100 scale, so it is divided by 100 for the 0–1 fill
            // amount.
            PopulariteFA.fillAmount = (GS.Ulkeler[Value].GetComponent<Ulke>().Popularite)/100;
            Popularite.text = "%" + GS.Ulkeler[Value].GetComponent<Ulke>().Popularite.ToString("F0");

            PieUstYazi.text = GS.Ulkeler[Value].GetComponent<Ulke>().UlkeIsmi + " Market Share Graph";

            OurCompany.text = GS.sirketismigir.text;

            // GS.Sirketler must hold at least as many entries as the Sirketler text array, because
            // the loop indexes both with the same i.
            for (int i = 0; i < Sirketler.Length; i++)
            {
                Sirketler[i].text = GS.Sirketler[i].GetComponent<Sirketler>().SirketIsmi;
            }
            if(GS.Ulkeler[Value].GetComponent<Ulke>().YoldaMi == true)
            {
                Okey.interactable = true;
            }
            else
            {
                Okey.interactable = true;
            }

            // Storage switches to millions once capacity reaches 10,000,000. For example,
            // 2,500,000 of 20,000,000 shows "2.5M/20M", and 4,000 of 8,000 shows "4K/8K".
            if(GS.Ulkeler[Value].GetComponent<Ulke>().MaksimumSise >= 10000000)
            {
                DepoText.text = (GS.Ulkeler[Value].GetComponent<Ulke>().MevcutSise/1000000f).ToString("F1") + "M/" + (GS.Ulkeler[Value].GetComponent<Ulke>().MaksimumSise / 1000000).ToString("F0") + "M";
            }
            else
            {
                DepoText.text = (GS.Ulkeler[Value].GetComponent<Ulke>().MevcutSise / 1000).ToString("F0") + "K/" + (GS.Ulkeler[Value].GetComponent<Ulke>().MaksimumSise / 1000).ToString("F0") + "K";
            }


            // DolumMiktari is treated as a 0–1 fraction: it is used directly as a fill amount and
            // multiplied by 100 for the percentage.
            Dolacak.fillAmount = GS.Ulkeler[Value].GetComponent<Ulke>().DolumMiktari;
            DolacakText.text = "%" + (GS.Ulkeler[Value].GetComponent<Ulke>().DolumMiktari*100).ToString("F0");
            UlkeIsmiText.text = GS.Ulkeler[Value].GetComponent<Ulke>().UlkeIsmi;
            UlkeIsmiTextt.text = GS.Ulkeler[Value].GetComponent<Ulke>().UlkeIsmi;
            Bayrak1.sprite = GS.Ulkeler[Value].GetComponent<Ulke>().Bayrak;
            Bayrak2.sprite = GS.Ulkeler[Value].GetComponent<Ulke>().Bayrak;
            Bayrak11.sprite = GS.Ulkeler[Value].GetComponent<Ulke>().Bayrak;
            Bayrak22.sprite = GS.Ulkeler[Value].GetComponent<Ulke>().Bayrak;
            Nufus.text = GS.Ulkeler[Value].GetComponent<Ulke>().Nufus.ToString("f2")+"m";

            // While YoldaMi is true the price cannot be edited; the per-frame price shown above is
            // still written.
            if (GS.Ulkeler[Value].GetComponent<Ulke>().YoldaMi == true)
            {
                SiseFiyatiGir.interactable = false;
                SiseFiyatiGir.interactable = false;
            }
            else
            {
                SiseFiyatiGir.interactable = true;
                SiseFiyatiGir.interactable = true;
            }

            // Demand is shown in K below one million and in M from one million up. The daily
            // increase gets its own M, K or plain suffix, so 3,000,000 demand with a 45,000
            // increase reads "3.0M (+45K/Day)".
            if (GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi >= 0 && GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi < 1000000)
            {
                if (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi > 1000000)
                {
                    Talep.text = (GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi / 1000).ToString("F1") + "K" + " (+" +  (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi / 1000000).ToString("F0") + "M/Day)";
                }
                if (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi < 1000000 && GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi > 1000)
                {
                    Talep.text = (GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi / 1000).ToString("F1") + "K" + " (+" +  (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi / 1000).ToString("F1") + "K/Day)";
                }
                if (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi < 1000)
                {
                    Talep.text = (GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi / 1000).ToString("F1") + "K" + " (+" +  GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi.ToString("F0") + "/Day)";
                }
            }
            if (GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi >= 1000000)
            {
                if (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi > 1000000)
                {
                    Talep.text = (GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi / 1000000).ToString("F1") + "M" + " (+" + (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi / 1000000).ToString("F0") + "M/Day)";
                }
                if (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi < 1000000 && GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi > 1000)
                {
                    Talep.text = (GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi / 1000000).ToString("F1") + "M" + " (+" + (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi / 1000).ToString("F0") + "K/Day)";
                }
                if (GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi < 1000)
                {
                    Talep.text = (GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi / 1000000).ToString("F1") + "M" + " (+" + GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi.ToString("F0") + "/Day)";
                }
            }
            // Shows the same DrinkValue minus 0.01 that the price field uses when no discount is
            // active.
            IcecekDegeri.text = (GS.Ulkeler[Value].GetComponent<Ulke>().DrinkValue-0.01f).ToString("F2") + "$";

            Prestij.text = "%" + GS.Ulkeler[Value].GetComponent<Ulke>().Prestij.ToString("F0");
            PrestijFA.fillAmount = GS.Ulkeler[Value].GetComponent<Ulke>().Prestij/100;


            // AlimGucu is read as a 0–1 value and scaled to a score out of ten, so 0.75 reads
            // "7.5/10".
            AlimGucu.text = (GS.Ulkeler[Value].GetComponent<Ulke>().AlimGucu*10).ToString("F1") + "/10";

            // The price turns red only when it exceeds DrinkValue.
            if (float.Parse(SiseFiyatiGir.text) > GS.Ulkeler[Value].GetComponent<Ulke>().DrinkValue)
            {
                SiseFiyatiGir.textComponent.color = kirmizi;
            }
            else
            {
                SiseFiyatiGir.textComponent.color = yesil;
            }

            // The count turns red when it exceeds either the country's demand or the bottles
            // currently in stock (MevcutSise).
            if (int.Parse(SiseSayisiGir.text) > GS.Ulkeler[Value].GetComponent<Ulke>().UlkeninTalebi || int.Parse(SiseSayisiGir.text) > GS.Ulkeler[Value].GetComponent<Ulke>().MevcutSise)
            {
                SiseSayisiGir.textComponent.color = kirmizi;
            }
            else
            {
                SiseSayisiGir.textComponent.color = yesil;
            }
        }
    }
    /// <summary>
    /// Commits the panel's count, price and toggles to the country. While DolumMiktari is above 0,
    /// count and price go into the Kaydedilen fields with KaydettiMi set; otherwise they go
    /// straight into SatilanMiktar and SatilanFiyat. Both paths copy the discount and sales-manager
    /// flags.
    /// </summary>
    public void IcecekSat()
    {
        Kaynak.PlayOneShot(Tikirti);
        if(GS.Ulkeler[Value].GetComponent<Ulke>().DolumMiktari > 0)
        {
            GS.Ulkeler[Value].GetComponent<Ulke>().KaydedilenSayi = int.Parse(SiseSayisiGir.text);
            GS.Ulkeler[Value].GetComponent<Ulke>().KaydedilenFiyat = float.Parse(SiseFiyatiGir.text);
            GS.Ulkeler[Value].GetComponent<Ulke>().KaydettiMi = true;
            GS.Ulkeler[Value].GetComponent<Ulke>().IndirimVarMi = AutoSellToggle.isOn;
            GS.Ulkeler[Value].GetComponent<Ulke>().SatisMenajeri = SalesManagerToggle.isOn;

        }
        else
        {
            GS.Ulkeler[Value].GetComponent<Ulke>().SatilanMiktar = int.Parse(SiseSayisiGir.text);
            GS.Ulkeler[Value].GetComponent<Ulke>().SatilanFiyat = float.Parse(SiseFiyatiGir.text);
            GS.Ulkeler[Value].GetComponent<Ulke>().IndirimVarMi = AutoSellToggle.isOn;
            GS.Ulkeler[Value].GetComponent<Ulke>().SatisMenajeri = SalesManagerToggle.isOn;
        }
    }
    public void AutosellDegisince()
    {
        Kaynak.PlayOneShot(Tikirti);
        GS.Ulkeler[Value].GetComponent<Ulke>().Autosell = Autosell.isOn;
    }
    /// <summary>
    /// Applies the new discount flag, then resubmits through IcecekSat so the current count and
    /// price are committed with it.
    /// </summary>
    public void DiscountDegisince()
    {
        Kaynak.PlayOneShot(Tikirti);
        GS.Ulkeler[Value].GetComponent<Ulke>().IndirimVarMi = AutoSellToggle.isOn;
        IcecekSat();
    }
    /// <summary>
    /// Unlike Update, this sets the count from OrtalamaTalepArtisi with no minimum of 100 before
    /// resubmitting through IcecekSat.
    /// </summary>
    public void SalesManagerDegisince()
    {
        Kaynak.PlayOneShot(Tikirti);
        GS.Ulkeler[Value].GetComponent<Ulke>().SatisMenajeri = SalesManagerToggle.isOn;
        SiseSayisiGir.text = GS.Ulkeler[Value].GetComponent<Ulke>().OrtalamaTalepArtisi.ToString("F0");
        IcecekSat();
    }
    /// <summary>
    /// Builds the pie from radial fill images. Graph tracks the running angle, so each slice is
    /// rotated to start where the previous slice ended.
    /// </summary>
    public void MakeGraph()
    {
        float Graph = 0f;
        for (int i = 0; i < Spritelar.Length; i++)
        {
            if(i < 4)
            {
                // The first four images take the competitors' shares, each divided by
                // ToplamPazarPayi. With shares of 0.25 and 0.5, slice one starts at 0°, slice two
                // at -90° and slice three at -270°.
                Spritelar[i].fillAmount = GS.Ulkeler[Value].GetComponent<Ulke>().SirketPazarPaylari[i]/GS.Ulkeler[Value].GetComponent<Ulke>().ToplamPazarPayi;
                Spritelar[i].transform.rotation = Quaternion.Euler(new Vector3(0, 0, Graph));
                Graph -= Spritelar[i].fillAmount * 360;
            }
            else
            {
                // Every image from index 4 on is given our company's share.
                Spritelar[i].fillAmount = GS.Ulkeler[Value].GetComponent<Ulke>().BizimSirketPazarPayi/ GS.Ulkeler[Value].GetComponent<Ulke>().ToplamPazarPayi;
                Spritelar[i].transform.rotation = Quaternion.Euler(new Vector3(0, 0, Graph));
                Graph -= Spritelar[i].fillAmount * 360;
            }

        }
    }
}
