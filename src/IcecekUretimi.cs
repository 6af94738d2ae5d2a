/*
 * Runs a drink-design screen. Each frame, Update reads the recipe sliders, the aroma dropdown and
 * the name inputs. It copies them onto labels, stickers and logos, and shows the drink type in the
 * language picked by a Diller component. Two timed jobs, started by MakeTrue and MakeTrue2, fill a
 * progress image while holding the company's time speed at 5, then charge money and switch pages;
 * the first job scores the base recipe through IcecegiOnayla. KatkiMaddeleriniHesapla turns the
 * three additive sliders into shares, and KatkiMaddesiOnayla combines those shares with the base
 * score into IcecekTadi, which Update passes on to IcecekUretme.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
/// <summary>
/// Start fetches Arastirma, GameStart, IcecekUretme and Company from this same GameObject, so they
/// must be attached beside this component.
/// </summary>
public class IcecekUretimi : MonoBehaviour
{
    public int SayfaSayisi;
    /// <summary>
    /// Drink type: 0 soda, 1 lemonade, 2 ice tea, 3 energy drink, as shown by the labels in Update;
    /// it also selects the chemical cost and the scoring targets.
    /// </summary>
    public int Type;
    /// <summary>
    /// SayfaDegis hides indices 0 to 7, so at least eight pages are needed.
    /// </summary>
    public GameObject[] Sayfalar;
    public Toggle[] Togglelar;
    public GameObject IceTeaG;
    public GameObject EnerjiIcecegiG;
    public GameObject IceTeaI;
    public GameObject EnerjiIcecegiI;
    Arastirma ars;
    GameStart gms;
    IcecekUretme iu;
    /// <summary>
    /// The percentage labels show value*10, so a value of 3 reads as 30% on one side and 70% on the
    /// other.
    /// </summary>
    public Slider BagimliTat;
    public Slider TatliEksi;
    public Slider PH;
    public Slider Gaz;
    /// <summary>
    /// Final taste score: base recipe score plus the additive bonus; any value above 0 makes the
    /// bottles visible.
    /// </summary>
    public int IcecekTadi;
    public GameObject Kamera;
    public AudioClip Ses;
    public AudioSource Kaynak;
    public Dropdown Aroma;
    public Text IcecekTipiText;
    public GameObject[] IcecekTipleri;
    /// <summary>
    /// Bottle shape index, kept in 0 to 2 by IcecekTipiDegistir.
    /// </summary>
    public int BottleType;
    public InputField[] NamesI;
    public Text[] NamesT;
    /// <summary>
    /// Indexed by Aroma.value, like Stickerlar; lemonade forces aroma 8, so both arrays need at
    /// least nine entries.
    /// </summary>
    public Color[] StickerRenkler;
    public Image Sticker;
    public Image Sticker2;
    public Image Sticker3;
    public Text Aroma1,Aroma2,Aroma3;
    public Text IcecekTadiText;
    public Image Logo1;
    public Image Logo2;
    public Image Logo3;
    public Text Cmp1,Cmp2,Cmp3;
    public GameObject Siseler;
    /// <summary>
    /// ColorChange cycles DegisenInt through 0 to 6, so seven colours are needed.
    /// </summary>
    public Color[] Colors;
    public Image GercekSticker, GercekSticker2,GercekSticker3;
    public Image GercekSticker11, GercekSticker22,GercekSticker33;
    public Image DegisenSey;
    public int DegisenInt;
    public GameObject Silme;
    public Text IcecekIsmi;
    public float KimyasalMasrafi;
    public int YapilabilecekMiktar;
    public Sprite[] Stickerlar;
    public Image Stickerr, Stickerr2, Stickerr3;
    public TextMeshProUGUI[] Yazilar;

    public Slider Kafein;
    public Slider Tatlandirici;
    public Slider Koruyucu;
    public Image[] KatkiMaddeleri;
    public Text[] KatkiMaddeleriYuzdeleri;
    public float KatkiMaddesiTat;
    public bool IcecekOlusturuluyorBool;
    public Image IcecekOlusturuluyorSlider;
    public bool RaporHazirlaniyorBool;
    public Image RaporOlusturuluyorImage;
    /// <summary>
    /// Sum of the three additive slider values plus float.Epsilon, used as the divisor for every
    /// additive share.
    /// </summary>
    float Toplam;
    Company cmp;
    Diller dil;
    public int KafeinTat,TatlandiriciTat,KoruyucuTat;
    public TextMeshProUGUI Tip;
    public GameObject LemonG, LemonI;
    public GameObject Rapor;
    /// <summary>
    /// The report page shows two consecutive entries of this array.
    /// </summary>
    public string[] RaporlarSoda;
    public int RaporlarInt;
    public Text RaporlarText1;
    public Text RaporlarText2;
    public GameObject Report;
    /// <summary>
    /// Weighted points from each additive, set by KatkiMaddesiOnayla and summed into
    /// KatkiMaddesiTat.
    /// </summary>
    public int KafeindenGelen;
    public int TatlandiricidanGelen;
    public int KoruyucudanGelen;
    public int AcilanSayfa;
    /// <summary>
    /// Pending aroma index: Update applies it to the dropdown when it is 0 or more, then sets it to
    /// -2 to mark it as used.
    /// </summary>
    public int i;
    /// <summary>
    /// Weights on each additive's points; Start sets all three to 0.5, which halves each additive's
    /// maximum of 40.
    /// </summary>
    public float  TatlandiriciFlo;
    public float KoruyucuFlo;
    public float KafeinFlo;
    /// <summary>
    /// Base recipe score from IcecegiOnayla, before the additive bonus.
    /// </summary>
    public int  icecektadig;
    public AnimGorev AG;
    Basarimlar BS;
    void Start()
    {
        BS = Kamera.GetComponent<Basarimlar>();
        Kamera = this.gameObject;
        ars= Kamera.GetComponent<Arastirma>();
        gms = Kamera.GetComponent<GameStart>();
        iu = Kamera.GetComponent<IcecekUretme>();
        cmp = Kamera.GetComponent<Company>();
        // A stored value of 0 opens on page 0 and applies the current sticker colour;
        // ColorChange(0) reapplies it without stepping the index.
        if (PlayerPrefs.GetInt("SaveLoadBool2") == 0)
        {
            AcilanSayfa = 0;
            ColorChange(0);
        }
        // The recipe sliders start at zero every time the scene starts.
        BagimliTat.value =0;
        TatliEksi.value = 0;
        PH.value = 0;
        Gaz.value = 0;
        KafeinFlo = .5f;
        KoruyucuFlo= .5f; 
        TatlandiriciFlo= .5f;
    }
    void Update()
    {
        // Both lookups run every frame, including a GameObject.Find by name.
        AG = gms.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();
        dil = GameObject.Find("Demo").GetComponent<Diller>();
        if (AG.Level == 3 && IcecekTadi > 2)
        {
            AG.LevelAl();
            BS.Mission3();
        }

        // Once the base score is above 40, the additive bonus is recomputed every frame, so
        // IcecekTadi follows the additive sliders live.
        if(icecektadig > 40)
        {
            KatkiMaddesiOnayla();
        }
        if(i >=0)
        {
            Aroma.value = i;
            i = -2;
        }
        // The report button appears only after drink research goes above level 0.
        if (ars.IcecekArastirmaSeviyesi > 0)
        {
            Report.SetActive(true);
        }
        else
        {
            Report.SetActive(false);
        }
        if(RaporlarInt > RaporlarSoda.Length)
        {
            RaporlarInt = 0;
        }
        // Each additive scores 40 at a 40% share and loses one point per percentage point away
        // from it; with a 60% share the result is 40 - 20 = 20. Toplam is filled on the previous
        // frame by KatkiMaddeleriniHesapla, so these lag one frame.
        KafeinTat = 40 - (int)Mathf.Abs(40-((Kafein.value)/Toplam) * 100);
        TatlandiriciTat = 40 - (int)Mathf.Abs(40 - ((Tatlandirici.value) / Toplam) * 100);
        KoruyucuTat = 40 - (int)Mathf.Abs(40 - ((Koruyucu.value) / Toplam) * 100);
            if (dil.Dil == 0)
        {
            switch(Type)
            {
                case 0:
                     Tip.text = "Soda";
                        break;
                case 1:
                    Tip.text = "Lemonade";
                    break;
                case 2:
                    Tip.text = "Ice Tea";
                    break;
                case 3:
                    Tip.text = "Energy Drink";
                    break;
            }
        }
        else if (dil.Dil == 1)
        {
            switch (Type)
            {
                case 0:
                    Tip.text = "Gazoz";
                    break;
                case 1:
                    Tip.text = "Limonata";
                    break;
                case 2:
                    Tip.text = "Soğuk Çay";
                    break;
                case 3:
                    Tip.text = "Enerji İçeceği";
                    break;
            }
        }
        // The fill grows 0.5 per second, so it finishes after about 2 seconds; Image clamps
        // fillAmount to 1, which lets the exact equality check succeed.
        if (IcecekOlusturuluyorBool)
        {
            cmp.ZamanHizi = 5;
            IcecekOlusturuluyorSlider.fillAmount += .5f * Time.deltaTime;
            if (IcecekOlusturuluyorSlider.fillAmount == 1)
            {
                IcecekOlusturuluyorBool = false;
                IcecekOlusturuluyorSlider.fillAmount = 0;
                cmp.ZamanHizi = 0;
                IcecegiOnayla();
                SayfaDegis(2);
                AcilanSayfa = 2;
                // Unity's integer Random.Range excludes the upper bound, so this cost is 5000 to
                // 14999.
                cmp.Para -= Random.Range(5000, 15000);
            }
        }
        // This fill grows 0.2 per second, about 5 seconds, and then costs 40000 to 59999.
        if (RaporHazirlaniyorBool)
        {
            cmp.ZamanHizi = 5;
            RaporOlusturuluyorImage.fillAmount += .2f * Time.deltaTime;
            if (RaporOlusturuluyorImage.fillAmount == 1)
            {
                RaporHazirlaniyorBool = false;
                RaporOlusturuluyorImage.fillAmount = 0;
                cmp.Para -= Random.Range(40000, 60000);
                SayfaDegis(0);
                SayfaDegis(7);
                // The integer Random.Range gives 0 to Length-2, so the following increment stays
                // in bounds; with 5 reports the first text is 0 to 3 and the second is 1 to 4.
                RaporlarInt = Random.Range(0,RaporlarSoda.Length - 1);
                RaporlarText1.text = RaporlarSoda[RaporlarInt];
                RaporlarInt++;
                RaporlarText2.text = RaporlarSoda[RaporlarInt];
                AcilanSayfa = 7;
            }
        }
        // This runs after the KafeinTat lines above, which is why they use the previous frame's
        // Toplam.
        KatkiMaddeleriniHesapla();
        Stickerr.sprite = Stickerlar[Aroma.value];
        Stickerr2.sprite = Stickerlar[Aroma.value];
        Stickerr3.sprite = Stickerlar[Aroma.value];
        switch (Type)
        {
            case 0:
                KimyasalMasrafi = .09f;
                break;
            case 1:
                KimyasalMasrafi = .08f;
                // Lemonade forces aroma 8 every frame, overriding any dropdown choice.
                Aroma.value = 8;
                break;
            case 2:
                KimyasalMasrafi = .03f;
                break;
            case 3:
                KimyasalMasrafi = .08f;
                break;
        }
        IcecekIsmi.text = NamesI[0].text + " " + NamesI[1].text;
        if(IcecekTadi > 0)
        {
            Siseler.SetActive(true);
        }
        else
        {
            Siseler.SetActive(false);
        }
        iu.icecektadi = IcecekTadi;
        IcecekTadiText.text = "%" + IcecekTadi;
        Sticker.color = StickerRenkler[Aroma.value];
        Sticker2.color = StickerRenkler[Aroma.value];
        Sticker3.color = StickerRenkler[Aroma.value];

        // The six name labels alternate first and second input, one pair for each bottle.
        NamesT[0].text = NamesI[0].text;
        NamesT[1].text = NamesI[1].text;
        NamesT[2].text = NamesI[0].text;
        NamesT[3].text = NamesI[1].text;
        NamesT[4].text = NamesI[0].text;
        NamesT[5].text = NamesI[1].text;
        Aroma1.text = Aroma.captionText.text;
        Aroma2.text = Aroma.captionText.text;
        Aroma3.text = Aroma.captionText.text;
        Logo1.sprite = gms.Logolar[gms.LogoInt];
        Logo2.sprite = gms.Logolar[gms.LogoInt];
        Logo3.sprite = gms.Logolar[gms.LogoInt];
        Cmp1.text = gms.sirketismi;
        Cmp2.text = gms.sirketismi;
        Cmp3.text = gms.sirketismi;

        Yazilar[1].text = "(%" + (BagimliTat.value*10).ToString("F0") + ")";
        Yazilar[0].text = "(%" + (100-BagimliTat.value * 10).ToString("F0") + ")";
        Yazilar[3].text = "(%" + (TatliEksi.value * 10).ToString("F0") + ")";
        Yazilar[2].text = "(%" + (100-TatliEksi.value * 10).ToString("F0") + ")";
        Yazilar[5].text = "(%" + (PH.value * 10).ToString("F0") + ")";
        Yazilar[4].text = "(%" + (100-PH.value * 10).ToString("F0") + ")";
        Yazilar[7].text = "(%" + (Gaz.value * 10).ToString("F0") + ")";
        Yazilar[6].text = "(%" + (100-Gaz.value * 10).ToString("F0") + ")";

        Togglelar[0].isOn = Type == 0;
        Togglelar[1].isOn = Type == 1;
        Togglelar[2].isOn = Type == 2;
        Togglelar[3].isOn = Type == 3;
        // A research level of 0 or more unlocks lemonade and ice tea by swapping the locked and
        // unlocked objects; the energy drink objects are not touched here.
        if(ars.IcecekArastirmaSeviyesi > -1)
        {
            IceTeaG.SetActive(true);
            IceTeaI.SetActive(false);
            LemonG.SetActive(true);
            LemonI.SetActive(false);
            if (ars.IcecekArastirmaSeviyesi > -1)
            {
                IceTeaG.SetActive(true);
                IceTeaI.SetActive(false);
            }
            else
            {
                IceTeaG.SetActive(false);
                IceTeaI.SetActive(true);
            }
        }
        else
        {
            LemonG.SetActive(false);
            LemonI.SetActive(true);
        }
        }
    public void KatkiMaddeleriniHesapla()
    {
        // The smallest float keeps all three sliders at zero from dividing by zero: each share is 0.
        Toplam = Kafein.value+Tatlandirici.value+Koruyucu.value + float.Epsilon;
        KatkiMaddeleriYuzdeleri[0].text = "%" + (int)((Kafein.value / Toplam) * 100);
        KatkiMaddeleriYuzdeleri[1].text = "%" + (int)((Tatlandirici.value / Toplam) * 100);
        KatkiMaddeleriYuzdeleri[2].text = "%" + (int)((Koruyucu.value / Toplam) * 100);
        KatkiMaddeleri[0].fillAmount = Kafein.value / Toplam; 
        // The stacked bar is 500 units wide: a first share of 0.4 moves the second segment to x =
        // 200, and the third segment starts after the first two shares. The z value is taken from
        // this component's own transform.
        KatkiMaddeleri[1].transform.localPosition = new Vector3(KatkiMaddeleri[0].fillAmount*500,0, transform.localPosition.z);
        KatkiMaddeleri[1].fillAmount = Tatlandirici.value / Toplam;
        KatkiMaddeleri[2].transform.localPosition = new Vector3((KatkiMaddeleri[0].fillAmount+ KatkiMaddeleri[1].fillAmount) * 500, 0, transform.localPosition.z);
        KatkiMaddeleri[2].fillAmount = Koruyucu.value / Toplam;
    }
    /// <summary>
    /// Plays the click sound, hides all eight pages, shows page i and records it; i must be from 0
    /// to 7.
    /// </summary>
    public void SayfaDegis(int i)
    {
        Kaynak.PlayOneShot(Ses);
        Sayfalar[0].SetActive(false);
        Sayfalar[1].SetActive(false);
        Sayfalar[2].SetActive(false);
        Sayfalar[3].SetActive(false);
        Sayfalar[4].SetActive(false);
        Sayfalar[5].SetActive(false);
        Sayfalar[6].SetActive(false);
        Sayfalar[7].SetActive(false);
        Sayfalar[i].SetActive(true);
        AcilanSayfa = i;
    }
    /// <summary>
    /// Starts the drink-making job that Update advances each frame.
    /// </summary>
    public void MakeTrue()
    {
        IcecekOlusturuluyorBool = true;
    }
    /// <summary>
    /// Starts the report job that Update advances each frame.
    /// </summary>
    public void MakeTrue2()
    {
        RaporHazirlaniyorBool = true;
    }
    /// <summary>
    /// Picking soda also resets the aroma to index 0.
    /// </summary>
    public void ToggleSec(int i)
    {
        Kaynak.PlayOneShot(Ses);
        Type = i;
        if(Type == 0)
        {
            Aroma.value = 0;
        }
    }
    /// <summary>
    /// i is a step of +1 or -1. The wrap checks match exactly 3 and -1, which keeps the index in 0
    /// to 2 for those steps; the label shows the index plus one.
    /// </summary>
    public void IcecekTipiDegistir(int i)
    {
        Kaynak.PlayOneShot(Ses);
        BottleType += i;
        if (BottleType == 3)
        {
            BottleType = 0;
        }
        if (BottleType == -1)
        {
            BottleType = 2;
        }
        IcecekTipiText.text = (BottleType+1).ToString();
        IcecekTipleri[0].SetActive(false);
        IcecekTipleri[1].SetActive(false);
        IcecekTipleri[2].SetActive(false);
        IcecekTipleri[BottleType].SetActive(true);
    }
    /// <summary>
    /// Same wrapping as IcecekTipiDegistir, over 0 to 6. It applies the chosen colour to the
    /// preview and to all six real sticker images.
    /// </summary>
    public void ColorChange(int i)
    {
        Kaynak.PlayOneShot(Ses);
        DegisenInt += i;
        if (DegisenInt == -1)
        {
            DegisenInt = 6;
        }
        if (DegisenInt == 7)
        {
            DegisenInt = 0;
        }
        DegisenSey.color =Colors[DegisenInt];
        GercekSticker.color = Colors[DegisenInt];
        GercekSticker2.color = Colors[DegisenInt];
        GercekSticker3.color = Colors[DegisenInt];
        GercekSticker11.color = Colors[DegisenInt];
        GercekSticker22.color = Colors[DegisenInt];
        GercekSticker33.color = Colors[DegisenInt];
    }
    public void SilmeAc(GameObject A)
    {
        Kaynak.PlayOneShot(Ses);
        A.SetActive(true);
    }
    public void SilmeKapat(GameObject A)
    {
        Kaynak.PlayOneShot(Ses);
        A.SetActive(false);
    }
    /// <summary>
    /// Discards the current drink: it hides pages 0 to 3, returns to page 0, and clears the scores
    /// and additive sliders.
    /// </summary>
    public void IcecegiSil()
    {
        SilmeKapat(Silme);
        Kaynak.PlayOneShot(Ses);
        Sayfalar[0].SetActive(false);
        Sayfalar[1].SetActive(false);
        Sayfalar[2].SetActive(false);
        Sayfalar[3].SetActive(false);
        Sayfalar[0].SetActive(true);
        AcilanSayfa = 0;
        IcecekTadi = 0;
        icecektadig = 0;
        KatkiMaddesiTat = 0;
        Kafein.value = 0;
        Tatlandirici.value = 0;
        Koruyucu.value = 0;
        Siseler.SetActive(false);
    }
    /// <summary>
    /// Each of the four sliders earns a maximum (18, or 20 for lemonade) at its target value and
    /// loses a fixed amount per unit away from it, floored. Soda BagimliTat at 6.1 gives 18 -
    /// 2.0*2.2 = 13.6, so 13. Soda Gaz at 0 gives 18 - 19.2 = -1.2, floored to -2. A random bonus
    /// scaled by the first country's ZorlukKatsayisi is then added.
    /// </summary>
    public void IcecegiOnayla()
    {
        Kaynak.PlayOneShot(Ses);
        switch (Type)
        {
            case 0:
                icecektadig = Mathf.FloorToInt(18 - Mathf.Abs(4.1f - BagimliTat.value) * 2.2f) + Mathf.FloorToInt(18 - Mathf.Abs(3.4f - TatliEksi.value) * 2.2f) + Mathf.FloorToInt(18 - Mathf.Abs(2.2f - PH.value) * 2.4f) + Mathf.FloorToInt(18 - Mathf.Abs(8 - Gaz.value) * 2.4f) + (int)Random.Range(1, 6 * gms.Ulkeler[0].GetComponent<Ulke>().ZorlukKatsayisi);
                break;
            case 1:
                icecektadig = Mathf.FloorToInt(20 - Mathf.Abs(6.8f - BagimliTat.value) * 2.2f) + Mathf.FloorToInt(20 - Mathf.Abs(7.1f - TatliEksi.value) * 1.9f) + Mathf.FloorToInt(20 - Mathf.Abs(4.1f - PH.value) * 2.3f) + Mathf.FloorToInt(20 - Mathf.Abs(2 - Gaz.value) * 1.9f) + (int)Random.Range(0, 5 * gms.Ulkeler[0].GetComponent<Ulke>().ZorlukKatsayisi);
                break;
            case 2:
                icecektadig = Mathf.FloorToInt(18 - Mathf.Abs(3.6f - BagimliTat.value) * 2.2f) + Mathf.FloorToInt(18 - Mathf.Abs(2.4f - TatliEksi.value) * 2.2f) + Mathf.FloorToInt(18 - Mathf.Abs(6 - PH.value) * 1.6f) + Mathf.FloorToInt(18 - Mathf.Abs(2 - Gaz.value) * 1.6f) + (int)Random.Range(1, 6 * gms.Ulkeler[0].GetComponent<Ulke>().ZorlukKatsayisi);
                break;
        }
    }
    /// <summary>
    /// Each additive has a target share for the drink type and loses 2.5 points per percentage
    /// point away from it, before the 0.5 weight. A soda with caffeine at 40% earns 40*0.5 = 20; if
    /// all three shares hit their targets, (20+20+20)/6.5 is about 9.2, so 9 is added to the taste.
    /// </summary>
    public void KatkiMaddesiOnayla()
    {
        switch (Type)
        {
            case 0:
                KafeindenGelen = (int)(KafeinFlo * (40 - (int)(Mathf.Abs(40 - ((Kafein.value) / Toplam) * 100) * 2.5f)));
                TatlandiricidanGelen = (int)(TatlandiriciFlo * (40 - (int)(Mathf.Abs(27 - ((Tatlandirici.value) / Toplam) * 100) * 2.5f)));
                KoruyucudanGelen = (int)(KoruyucuFlo*(40 - (int)(Mathf.Abs(33 - ((Koruyucu.value) / Toplam) * 100) * 2.5f))); 
                KatkiMaddesiTat = (KafeindenGelen + TatlandiricidanGelen + KoruyucudanGelen) / 6.5f;
                break;
            case 1:
                KafeindenGelen = (int)(KafeinFlo*(40 - (int)(Mathf.Abs(20 - ((Kafein.value) / Toplam) * 100) * 2.5f)));
                TatlandiricidanGelen = (int)(TatlandiriciFlo * (40 - (int)(Mathf.Abs(55 - ((Tatlandirici.value) / Toplam) * 100) * 2.5f)));
                KoruyucudanGelen = (int)(KoruyucuFlo * (40 - (int)(Mathf.Abs(25 - ((Koruyucu.value) / Toplam) * 100) * 2.5f)));
                KatkiMaddesiTat = (KafeindenGelen + TatlandiricidanGelen + KoruyucudanGelen) / 6.5f;
                break;
            case 2:
                KafeindenGelen = (int)(KafeinFlo*(40 - (int)(Mathf.Abs(45 - ((Kafein.value) / Toplam) * 100) * 2.5f)));
                TatlandiricidanGelen = (int)(TatlandiriciFlo * (40 - (int)(Mathf.Abs(26 - ((Tatlandirici.value) / Toplam) * 100) * 2.5f)));
                KoruyucudanGelen = (int)(KoruyucuFlo * (40 - (int)(Mathf.Abs(29 - ((Koruyucu.value) / Toplam) * 100) * 2.5f)));
                KatkiMaddesiTat = (KafeindenGelen + TatlandiricidanGelen + KoruyucudanGelen) / 6.5f;
                break;
        }
       
        if(AG.Level == 3 && IcecekTadi > 2)
        {
            BS.Mission3();
            
        }
        else
        {
            BS.Mission3();
        }
        // The final taste is the base score plus the additive bonus.
        IcecekTadi = icecektadig + (int)KatkiMaddesiTat;

        
    }
    /// <summary>
    /// Restores the aroma dropdown from saved preferences; the later assignment sets the final
    /// value.
    /// </summary>
    public void aa()
    {
        Aroma.value = PlayerPrefs.GetInt("Aroma1");
        Aroma.value = PlayerPrefs.GetInt("xxx");
    }
}
