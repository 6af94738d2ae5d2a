/*
 * Drives a drink-design panel: the player picks acidic or non-acidic, toggles additives, colours a
 * sticker and confirms the drink. Confirming locks the aroma dropdowns and the name field.
 * DestroyDrink unlocks them again for a charge of 30000. Tamam is the shared lock flag, and
 * AsitliSec and AsitsizSec do nothing while it is set. Start caches sibling components on Kamera,
 * which Update reads every frame to show remaining days and average daily production and to copy
 * the taste score from IcecekUretimi.
 */
using UnityEngine.UI;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class IcecekUretme : MonoBehaviour
{
    public AudioClip Tikirti;
    public AudioSource Source;
    public int asitliasitsiz;
    public int icecekturu;
    public int turuyumu;
    public float icecektadi;
    public float talep;
    public float sayginlik;
    public int sise;
    public int oranarasstirmasi;
    public Button AsitliButon;
    public Button AsitsizButon;
    public GameObject icecekpaneli;
    public bool Tamam;
    public Dropdown SelectAroma1;
    public Dropdown SelectAroma2;
    public Text UrunSayisiT;
    public int UrunSayisi;
    public int AvrupaUrunSayisi;
    public int FabrikaSayisi = 1;
    public FactoryInfo Fabrika;
    public GameObject Kamera;
    public float marketdegeri;
    public Image icecekrengi1;
    public Image icecekrengi2;
    public Color[] Renkler;
    public Color Gri;
    public Color Beyaz;
    public float KaliteYuz = 1f;
    public float MaliyetYuz = 1f;
    public float TalepYuz = 1f;
    public float TatYuz = 1f;
    public float digerfaktör;
    public float marketfaktör;
    public GameStart GsKodu;
    public Company sirket;
    public float Saglik;
    public Istanbul market;
    public int Sans;
    public int aroma1;
    public int aroma2;
    public Gorevler Gorevler;
    public Text IcecekTadiYuzde;
    public int icecektadiint;
    public Button Accept;
    public Button UretimButonu;
    public int orankatkisi;
    public int saglikkatkisi;
    public bool IcecekArastirma1;
    public bool IcecekArastirma2;
    public bool IcecekArastirma3;
    public bool IcecekArastirma4;
    public float KatkiMaddesiArastirma;
    public bool SaglikArastirma;
    public bool IceceMaliyeti;
    public float YapaySeker;
    public float Kafein;
    public float Tatlandirici;
    public float Renklendirici;
    public float Karbondioksit;
    NeededMaterials NM;
    public Text TurYazisiSise;
    public Text IcecekYazi1;
    public Text IcecekYazi2;
    public InputField icecekismigir;
    public InputField icecekismigir2;
    public GameObject DestroyDrinkGJ;
    public GameObject IcecegiOnaylaGJ;
    public GameObject RenkPaleti;
    public Text StickerText;
    public Image StickerImage;
    public Image StickerDuzImage;
    public Image StickerDuzImage2;
    public Sprite[] StickerImages;
    public Color[] StickerRenkler;
    public int StickerRenkTayinEdici;
    public Image LogoIcecek;
    public Text SirketIsmiIcecek;
    public Text BottleCountText;
    public int Tikla;
    public Sprite[] MaviKirmizi;
    public Image[] Maddeler;
    public int KatkiMaddesiSayisi;
    private AylıkRapor AP;
    public Slider TartarikBelirleyici;
    public Slider MalikBelirleyici;
    public Image MalikImage;
    public float[] Eksilikler;
    public float Eksilik;
    public int OrtalamaUretim;
    public int KalanGun;
    private IcecekUretimi iu;
    public Text OrtalamaUretimText;
    public Text KalanGunText;
    private FactoryInfo fi;
    private Diller dl;
    /// <summary>
    /// Caches the components on Kamera and the Diller component on the object named Demo, then
    /// makes acidic the default choice and sets Saglik to 100.
    /// </summary>
    private void Start()
    {
        fi = Kamera.GetComponent<FactoryInfo>();
        AP = Kamera.GetComponent<AylıkRapor>();
        dl = GameObject.Find("Demo").GetComponent<Diller>();
        NM = Kamera.GetComponent<NeededMaterials>();
        Gorevler = Kamera.GetComponent<Gorevler>();
        Fabrika = Kamera.GetComponent<FactoryInfo>();
        GsKodu = Kamera.GetComponent<GameStart>();
        market = Kamera.GetComponent<Istanbul>();
        sirket = Kamera.GetComponent<Company>();
        iu = Kamera.GetComponent<IcecekUretimi>();
        AsitliSec();
        Saglik = 100;
    }

    // Update is called once per frame
    void Update()
    {
        // Raising a zero to 1 here, before the division below, keeps KalanGun from dividing by
        // zero when the recomputed figure at the end of the previous frame came out as 0.
        if(OrtalamaUretim == 0)
        {
            OrtalamaUretim = 1;
        }
        switch(dl.Dil)
        {
            case 0: KalanGunText.text = "Remain Days: " + KalanGun; break;
            case 1: KalanGunText.text = "Kalan Gün: " + KalanGun; break;
            case 2: KalanGunText.text = "Remain Days: " + KalanGun; break;
            case 3: KalanGunText.text = "Remain Days: " + KalanGun;break;

        }
        // Integer division shows whole units only: 2,500,000 reads as 2m/day and 999 as 0k/day.
        if(OrtalamaUretim >= 1000000) 
        {
            switch (dl.Dil)
            {
                case 0: OrtalamaUretimText.text = "Average Production: " + OrtalamaUretim / 1000000 + "m/day"; break;
                case 1: OrtalamaUretimText.text = "Ortalama Üretim: " + OrtalamaUretim / 1000000 + "m/gün"; break;
                case 2: OrtalamaUretimText.text = "Average Production: " + OrtalamaUretim / 1000000 + "m/day"; break;
                case 3: OrtalamaUretimText.text = "Average Production: " + OrtalamaUretim / 1000000 + "m/day"; break;

            }

        }
        else
        {
            switch (dl.Dil)
            {
                case 0: OrtalamaUretimText.text = "Average Production: " + OrtalamaUretim / 1000 + "k/day"; break;
                case 1: OrtalamaUretimText.text = "Ortalama Üretim: " + OrtalamaUretim / 1000 + "k/gün"; break;
                case 2: OrtalamaUretimText.text = "Average Production: " + OrtalamaUretim / 1000 + "k/day"; break;
                case 3: OrtalamaUretimText.text = "Average Production: " + OrtalamaUretim / 1000 + "k/day"; break;

            }


        }
        // Uses this frame's clamped average; the new average is computed only afterwards, so it
        // takes effect on the next frame.
        KalanGun = NM.aroma1sayisiint / OrtalamaUretim;
        // The speed multiplier applies only above 1. The base formula is worker factor times
        // worker count spread over seven days, times the 7 − izingunu working days, times 2.1.
        if(fi.FabrikaHiziKatSayi > 1)
        {
            OrtalamaUretim = (int)(fi.IsciKatsayisiInt * fi.iscisayisi / 7 * (7 - fi.izingunu) * 2.1 * fi.FabrikaHiziKatSayi);
        }
        else
        {
            OrtalamaUretim = (int)(fi.IsciKatsayisiInt * fi.iscisayisi / 7 * (7 - fi.izingunu) * 2.1);
        }
        if (sayginlik > 100)
        {
            sayginlik = 100;
        }
        // The taste score is replaced from IcecekUretimi every frame, so a value set by
        // icecegionayla stands only until the next Update.
        icecektadi = iu.IcecekTadi;
        IcecekTadiYuzde.text = "%" + icecektadi;
    }

    /// <summary>
    /// Works only before the drink is confirmed; stores 1 and disables its own button, so exactly
    /// one of the two acid buttons stays clickable (AsitsizSec stores 2).
    /// </summary>
    public void AsitliSec()
    {
        if (Tamam == false)
        {
            Source.PlayOneShot(Tikirti);
            asitliasitsiz = 1;
            AsitliButon.interactable = false;
            AsitsizButon.interactable = true;
        }

    }

    public void AsitsizSec()
    {
        if (Tamam == false)
        {
            Source.PlayOneShot(Tikirti);
            asitliasitsiz = 2;
            AsitliButon.interactable = true;
            AsitsizButon.interactable = false;
        }
    }
    public void Kapat()
    {
        Source.PlayOneShot(Tikirti);
        icecekpaneli.SetActive(false);
    }
    /// <summary>
    /// Acts only on a confirmed drink: charges 30000 to company money and to the monthly report's
    /// Other line, re-enables the inputs icecegionayla locked, and clears Tamam.
    /// </summary>
    public void DestroyDrink()
    {
        if (Tamam == true)
        {
            AP.Other = AP.Other + 30000;
            sirket.Para -= 30000;
            AsitliSec();
            icecekpaneli.SetActive(true);
            SelectAroma1.interactable = true;
            SelectAroma2.interactable = true;
            icecekismigir.interactable = true;
            DestroyDrinkGJ.SetActive(false);
            IcecegiOnaylaGJ.SetActive(true);
            AvrupaUrunSayisi = 0;
            Tamam = false;
            Source.PlayOneShot(Tikirti);

        }

    }
    public void icecegionayla()
    {
        // Integer Range excludes the upper bound, so Sans lies in 5..29.
        Sans = UnityEngine.Random.Range(5, 30);
        SelectAroma1.interactable = false;
        SelectAroma2.interactable = false;
        icecekismigir.interactable = false;
        Accept.interactable = true;
        IcecegiOnaylaGJ.SetActive(false);
        DestroyDrinkGJ.SetActive(true);
        Source.PlayOneShot(Tikirti);
        Tamam = true;
        // Taste is TatYuz × (turuyumu + Sans), plus a roll from orankatkisi − 2 to orankatkisi,
        // plus 5 − Eksilik. Example: TatYuz 1, turuyumu 40, Sans 20, orankatkisi 5 rolling 4, and
        // Eksilik 2 give 60 + 4 + 3 = 67.
        icecektadi = TatYuz*(turuyumu + Sans) + UnityEngine.Random.Range(orankatkisi - 2, orankatkisi + 1) + (5 - Eksilik);
        // Any result above 90 is replaced by a fresh integer roll of 90..99.
        if (icecektadi > 90)
        {
            icecektadi = UnityEngine.Random.Range(90, 100);
        }
    }
    public void RenkPaletiAc()
    {
        RenkPaleti.SetActive(true);
    }
    /// <summary>
    /// a indexes StickerRenkler and must be in range; both sticker images get the same colour and
    /// the palette closes.
    /// </summary>
    public void Renklendir(int a)
    {
        StickerDuzImage.color = StickerRenkler[a];
        StickerDuzImage2.color = StickerRenkler[a];
        RenkPaleti.SetActive(false);
    }
    /// <summary>
    /// Toggles additive Siralama (0 to 4) between the two MaviKirmizi sprites; switching to the
    /// second sprite sets that additive's amount, and switching back zeroes it.
    /// </summary>
    public void KatkiMaddesiTikla(int Siralama)
    {

        if (Maddeler[Siralama].sprite == MaviKirmizi[0])
        {
            Maddeler[Siralama].sprite = MaviKirmizi[1];
            switch (Siralama)
            {
                case 0: YapaySeker = 0.1f; break;
                case 1: Kafein = 0.1f; break;
                case 2: Tatlandirici = 0.1f; break;
                case 3: Renklendirici = 0.03f; break;
                // Carbon dioxide follows the acid choice at click time: 0.06 for acidic, 0.02
                // otherwise.
                case 4: if (asitliasitsiz == 1) { Karbondioksit = 0.06f; }
                    else
                    { Karbondioksit = 0.02f; }
                    break;
            }
            // Resetting Tikla keeps the next block from undoing this switch in the same call; the
            // Tikla = 1 at the end arms it for the next click. Tikla is shared by all additives.
            Tikla = 0;
        }
        if (Maddeler[Siralama].sprite == MaviKirmizi[1] && Tikla == 1)
        {

            Maddeler[Siralama].sprite = MaviKirmizi[0];
            switch (Siralama)
            {
                case 0: YapaySeker = 0f; break;
                case 1: Kafein = 0f; break;
                case 2: Tatlandirici = 0f; break;
                case 3: Renklendirici = 0f; break;
                case 4: if (asitliasitsiz == 1) { Karbondioksit = 0f; }
                    else
                    { Karbondioksit = 0f; }
                    break;
            }
        }
        Source.PlayOneShot(Tikirti);
        Tikla = 1;
    }
    public void KatkiMaddesiCikis(GameObject AcilacakMadde)
    {
        AcilacakMadde.SetActive(false);
    }
    public void KatkiMaddesiGiris(GameObject AcilacakMadde)
    {
        AcilacakMadde.SetActive(true);
    }
}
