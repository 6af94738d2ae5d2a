/*
 * Runs the drink-production screen. Each frame it shows the stock of the aroma chosen in iu.Aroma
 * and the per-bottle chemical cost, and it drives a progress bar while production is on. Start
 * caches shared components from kamera, and Update relies on them every frame. UretimBaslasin and
 * UretimDursun set or clear the UretimBasladi flag. While the flag is set, the bar fills over
 * about two seconds. Each time it fills, every factory in GS.Fabrikalar adds bottles, Company
 * money is charged, the monthly report's material total grows and the selected aroma is drawn down
 * in Depo, and running out of that aroma clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class NeededMaterials : MonoBehaviour
{
    public IcecekUretme icecek;
    public GameObject kamera;

    public AudioClip Tikirti1;

    public AudioSource Kaynak;
    public Text Aroma1Sayisi, Aroma2Sayisi;
    public Storage Depo;
    public int YapilabilecekMiktar;
    public bool YapilabiliyorMu;
    /// <summary>
    /// True while a production run is active. UretimBaslasin sets it, and UretimDursun or an
    /// emptied aroma stock clears it. Update reads it each frame to fill the bar and to choose
    /// whether the start or the stop button shows.
    /// </summary>
    public bool UretimBasladi;

    public Color Yesil, Kirmizi;

    public Image Uretim;

    public FactoryInfo fabrika;

    public GameObject UretimiBaslat, UretimiDurdur;

    public AudioClip Hata;

    public GameStart GS;

    public bool MaliyetArastirmasi;

    public float maliyetfloat;

    /// <summary>
    /// Whole-unit stock of the aroma picked in the iu.Aroma dropdown, truncated from Depo and
    /// refreshed each frame in Update. UretimBaslasin tests it, so it reflects the selection as of
    /// the last Update.
    /// </summary>
    public int aroma1sayisiint;

    IcecekUretimi iu;

    public Image Meyve;
    public Sprite[] Meyveler;

    public AnimGorev AG;
    Company cmp;
    Basarimlar BS;
    // Start is called before the first frame update
    void Start()
    {
        // Every component used later is taken from kamera here, so kamera must carry Basarimlar,
        // IcecekUretme, Storage, FactoryInfo, GameStart, IcecekUretimi and Company before the
        // first Update runs.
        BS = kamera.GetComponent<Basarimlar>();
        icecek = kamera.GetComponent<IcecekUretme>();
        Depo = kamera.GetComponent<Storage>();
        fabrika = kamera.GetComponent<FactoryInfo>();
        GS = kamera.GetComponent<GameStart>();
          iu = kamera.GetComponent<IcecekUretimi>();
        cmp = kamera.GetComponent<Company>();
        
    }
    /// <summary>
    /// Plays the click sound only and changes no state.
    /// </summary>
    public void Degisim()
    {
        Kaynak.PlayOneShot(Tikirti1);
    }
    // Update is called once per frame
    void Update()
    {
        // AG is looked up again every frame from the first entry of GS.Ulkeler, so it follows any
        // change to that country's X object.
        AG = GS.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();
        // The dropdown index picks the aroma: 0 is BogurtlenAroma, and so on in order through 12
        // for NarAroma. Stock under a million is shown in thousands and larger stock in millions.
        // Any other index leaves the text and aroma1sayisiint as they were.
        switch (iu.Aroma.value)
        {
            case 0:
                if (Depo.BogurtlenAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.BogurtlenAroma;
                    // Thousands with every decimal kept, so 999999 shows as "999.999K" and 500 as
                    // "0.5K".
                    Aroma1Sayisi.text = (Depo.BogurtlenAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.BogurtlenAroma;
                    // F1 keeps one decimal, so 2500000 shows as "2.5M".
                    Aroma1Sayisi.text = (Depo.BogurtlenAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 1:
                if (Depo.CilekAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.CilekAroma;
                    Aroma1Sayisi.text = (Depo.CilekAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.CilekAroma;
                    Aroma1Sayisi.text = (Depo.CilekAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 2:
                aroma1sayisiint = (int)Depo.ElmaAroma;
                if (Depo.ElmaAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.ElmaAroma;
                    Aroma1Sayisi.text = (Depo.ElmaAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.ElmaAroma;
                    Aroma1Sayisi.text = (Depo.ElmaAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 3:
                aroma1sayisiint = (int)Depo.KirazAroma;
                if (Depo.KirazAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.KirazAroma;
                    Aroma1Sayisi.text = (Depo.KirazAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.KirazAroma;
                    Aroma1Sayisi.text = (Depo.KirazAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 4:
                aroma1sayisiint = (int)Depo.PortakalAroma;
                if (Depo.PortakalAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.PortakalAroma;
                    Aroma1Sayisi.text = (Depo.PortakalAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.PortakalAroma;
                    Aroma1Sayisi.text = (Depo.PortakalAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 5:
                aroma1sayisiint = (int)Depo.SeftaliAroma;
                if (Depo.SeftaliAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.SeftaliAroma;
                    Aroma1Sayisi.text = (Depo.SeftaliAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.SeftaliAroma;
                    Aroma1Sayisi.text = (Depo.SeftaliAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 6:
                aroma1sayisiint = (int)Depo.UzumAroma;
                if (Depo.UzumAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.UzumAroma;
                    Aroma1Sayisi.text = (Depo.UzumAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.UzumAroma;
                    Aroma1Sayisi.text = (Depo.UzumAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 7:
                aroma1sayisiint = (int)Depo.AnanasAroma;
                if (Depo.AnanasAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.AnanasAroma;
                    Aroma1Sayisi.text = (Depo.AnanasAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.AnanasAroma;
                    Aroma1Sayisi.text = (Depo.AnanasAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 8:
                aroma1sayisiint = (int)Depo.LimonAroma;
                if (Depo.LimonAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.LimonAroma;
                    Aroma1Sayisi.text = (Depo.LimonAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.LimonAroma;
                    Aroma1Sayisi.text = (Depo.LimonAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 9:
                aroma1sayisiint = (int)Depo.GreyfurtAroma;
                if (Depo.GreyfurtAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.GreyfurtAroma;
                    Aroma1Sayisi.text = (Depo.GreyfurtAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.GreyfurtAroma;
                    Aroma1Sayisi.text = (Depo.GreyfurtAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 10:
                aroma1sayisiint = (int)Depo.KarpuzAroma;
                if (Depo.KarpuzAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.KarpuzAroma;
                    Aroma1Sayisi.text = (Depo.KarpuzAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.KarpuzAroma;
                    Aroma1Sayisi.text = (Depo.KarpuzAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 11:
                aroma1sayisiint = (int)Depo.ArmutAroma;
                if (Depo.ArmutAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.ArmutAroma;
                    Aroma1Sayisi.text = (Depo.ArmutAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.ArmutAroma;
                    Aroma1Sayisi.text = (Depo.ArmutAroma / 1000000).ToString("F1") + "M";
                }
                break;
            case 12:
                aroma1sayisiint = (int)Depo.NarAroma;
                if (Depo.NarAroma < 1000000)
                {
                    aroma1sayisiint = (int)Depo.NarAroma;
                    Aroma1Sayisi.text = (Depo.NarAroma / 1000).ToString() + "K";
                }
                else
                {
                    aroma1sayisiint = (int)Depo.NarAroma;
                    Aroma1Sayisi.text = (Depo.NarAroma / 1000000).ToString("F1") + "M";
                }
                break;

        }
        // The second label is not a stock count; it shows iu.KimyasalMasrafi as a cost per bottle.
        Aroma2Sayisi.text = iu.KimyasalMasrafi + "$/bottle";
        // Meyveler is indexed by the same dropdown value, so it needs one sprite for each dropdown
        // option.
        Meyve.sprite = Meyveler[iu.Aroma.value];




        if (UretimBasladi)
        {
            // While production runs and the first country's AnimGorev is at level 5, this calls
            // LevelAl and the fifth mission on Basarimlar.
            if(AG.Level == 5)
            {
                AG.LevelAl();
                BS.Mission5();

            }
            // The bar fills by half per second, so it reaches 1 after about two seconds of frames.
            Uretim.fillAmount += (1f / 2f) * Time.deltaTime;
            UretimiBaslat.SetActive(false);
            UretimiDurdur.SetActive(true);
        }
        else
        {
            // Stopping empties the bar every frame, so an unfinished cycle is discarded rather
            // than paused.
            Uretim.fillAmount = 0;
            UretimiBaslat.SetActive(true);
            UretimiDurdur.SetActive(false);
        }
        // Image clamps fillAmount to 1, so the exact comparison succeeds on the frame the bar
        // becomes full.
        if(Uretim.fillAmount == 1)
        {
            // One payout for each factory in GS.Fabrikalar. GunlukHizFloat is truncated to an int
            // and then multiplied by Aktif, which is used as a multiplier.
            for (int i = 0; i < GS.Fabrikalar.Length; i++)
            {
                // Example: GunlukHizFloat 120.7 with Aktif 1 adds 120 bottles to that factory's
                // stock, and the same factory with Aktif 0 adds none.
                GS.Fabrikalar[i].GetComponent<Fabrika>().DepoIcecekSayisi += (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                // Money drops by cost per bottle times those bottles. For 120 bottles at a
                // KimyasalMasrafi of 2, Para falls by 240.
                cmp.Para -= iu.KimyasalMasrafi * (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                // The same spend is added to the monthly report's Malzemeler, cast to int.
                kamera.GetComponent<AylıkRapor>().Malzemeler += (int)(iu.KimyasalMasrafi * (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif);

                // Dropdown value plus one is matched against 1 through 13, so exactly one of these
                // blocks runs for an index from 0 to 12. Each block draws down the same aroma that
                // the display switch above shows.
                if (iu.Aroma.value + 1 == 1)
                {
                    Depo.BogurtlenAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    // A factory may take more than is left. The stock is then set to 0 and
                    // production stops, but the loop still pays out the remaining factories in
                    // this cycle.
                    if(Depo.BogurtlenAroma < 0)
                    {
                        Depo.BogurtlenAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 2)
                {
                    Depo.CilekAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.CilekAroma < 0)
                    {
                        Depo.CilekAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 3)
                {
                    Depo.ElmaAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.ElmaAroma < 0)
                    {
                        Depo.ElmaAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 4)
                {
                    Depo.KirazAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.KirazAroma < 0)
                    {
                        Depo.KirazAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 5)
                {
                    Depo.PortakalAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.PortakalAroma < 0)
                    {
                        Depo.PortakalAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 6)
                {
                    Depo.SeftaliAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.SeftaliAroma < 0)
                    {
                        Depo.SeftaliAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 7)
                {
                    Depo.UzumAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.UzumAroma < 0)
                    {
                        Depo.UzumAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 8)
                {
                    Depo.AnanasAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.AnanasAroma < 0)
                    {
                        Depo.AnanasAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 9)
                {
                    Depo.LimonAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.LimonAroma < 0)
                    {
                        Depo.LimonAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 10)
                {
                    Depo.GreyfurtAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.GreyfurtAroma < 0)
                    {
                        Depo.GreyfurtAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 11)
                {
                    Depo.KarpuzAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.KarpuzAroma < 0)
                    {
                        Depo.KarpuzAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 12)
                {
                    Depo.ArmutAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.ArmutAroma < 0)
                    {
                        Depo.ArmutAroma = 0;
                        UretimBasladi = false;
                    }
                }
                if (iu.Aroma.value + 1 == 13)
                {
                    Depo.NarAroma -= (int)GS.Fabrikalar[i].GetComponent<Fabrika>().GunlukHizFloat * GS.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
                    if (Depo.NarAroma < 0)
                    {
                        Depo.NarAroma = 0;
                        UretimBasladi = false;
                    }
                }

            }
            // The bar starts again from 0. If UretimBasladi is still set, the next cycle begins
            // filling on the next frame.
            Uretim.fillAmount = 0;
        }
    }
    public void UretimBaslasin()
    {
        // At least 501 units of the selected aroma are needed, so a stock of exactly 500 fails and
        // plays the error sound instead.
        if(aroma1sayisiint > 500)
        {
            // Starting production also triggers step 5 of the Tutorial on the Olaylar object and
            // the fifth mission on Basarimlar.
            GameObject.Find("Olaylar").GetComponent<Tutorial>().OhaTutorial(5);
            BS.Mission5();

            UretimBasladi = true;
            Kaynak.PlayOneShot(Tikirti1);
        }
        else
        {
            UretimBasladi = false;
            Kaynak.PlayOneShot(Hata);
        }
        
    }
    /// <summary>
    /// Clears the flag and empties the bar at once, so the current cycle produces nothing.
    /// </summary>
    public void UretimDursun()
    {
        UretimBasladi = false;
        Kaynak.PlayOneShot(Tikirti1);
        Uretim.fillAmount = 0;
    }
}
