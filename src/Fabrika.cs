/*
 * Runs one drink factory. Each frame it clamps counts, moves stock above the storage limit into
 * the shared Storage aroma totals, sets the current level's capacity, storage limit, expenses and
 * upgrade cost, and refreshes its texts. Once per game day, signalled by GunSizeGunaydi, it hires
 * workers if hiring is on. On that day it charges Company.Para and the monthly report either the
 * daily expenses or, during an upgrade, the upgrade workers' pay and a random wage. Start must run
 * first, because Update reads the components it fetches from Kamera.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fabrika : MonoBehaviour
{
    public string FabrikaIsmi;
    public int FabrikaSeviyesi;
    public int IsciSayisi;
    public int IsciKapasitesi;
    public FactoryInfo FabrikaInfo;
    public GameObject Kamera;
    public bool IsciAlimi;
    public int OzelSaat;
    public bool GunSizeGunaydi;
    public float GunlukMasraflar;
    public float AnaMasraflar;
    public Slider MasrafBelirle;
    public Text MasrafText;
    public Text IsciSayisiText;
    public GameObject Yukselt2meSayfasi;
    public float YukseltmeMasrafi;
    public Text YukseltmeMasrafiText;
    public Company Sirket;
    public Text FabrikaSeviyesiText;
    public int FabrikaGunlukHizi;
    public Text FabrikaHiziText;
    public Button IsciAlisiButonu;
    public float GunlukHizFloat;
    public Image Kilitli;
    public Sprite KilitKalkti;
    public NeededMaterials NM;
    public string UlkeString;
    public Material Seviye0;
    public Material Seviye1;
    public Material KilitliM;
    public Renderer ikon;
    public int Lalala;
    public GameObject[] Lanetler;
    public GameObject[] Ulkeler;
    private GameStart GS;
    private AylıkRapor AP;
    public bool FabrikaVarMi;
    public int DepoLimit;
    public int DepoIcecekSayisi;
    public int ToplamUretim;
    public float ToplamMaliyet;
    public int Aktif;
    public float Repair;
    public Sprite Bayrak;
    public bool Yukseltiliyormu;
    public int KalanGun;
    public int CalisanIsciSayisi;
    public int IsciSayisiYukseltme;
    public int GunlukMasraf;
    public float YukseltmeFillAmount;
    public int Isciii;
    public AnimGorev AG;
    private Arastirma Ars;
    private IcecekUretimi iu;
    private Storage Depo;

    /// <summary>
    /// Caches the components on Kamera. The first child of this object is taken as the upgrade
    /// panel, so the hierarchy must keep that panel at child index 0.
    /// </summary>
    void Start()
    {
        Yukselt2meSayfasi = gameObject.transform.GetChild(0).gameObject;
        Ars = Kamera.GetComponent<Arastirma>();
        AP = Kamera.GetComponent<AylıkRapor>();
        FabrikaInfo = Kamera.GetComponent<FactoryInfo>();
        Sirket = Kamera.GetComponent<Company>();
        NM = Kamera.GetComponent<NeededMaterials>();
        GS = Kamera.GetComponent<GameStart>();
        iu = Kamera.GetComponent<IcecekUretimi>();
        Depo = Kamera.GetComponent<Storage>(); 
    }
    void Update()
    {
       


        if (DepoIcecekSayisi < 0)
        {
            DepoIcecekSayisi = 0;
        }
        // Fetched again every frame from the first country's X object, so the AnimGorev checked at
        // the end of an upgrade always follows that object.
        AG = GS.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();
       

        // The slider is pinned to 1..3. That range feeds both the expense multiplier and the speed
        // factor (value + 6) / 7, which runs from 1 at value 1 to 9/7 at value 3.
        MasrafBelirle.minValue =1;
        MasrafBelirle.maxValue = 3;
        // These zeros only affect the checks below in this frame. With DepoLimit 0 the whole stock
        // moves to storage and Aktif becomes 0, and with IsciKapasitesi 0 the clamp further down
        // sets IsciSayisi to 0. The switch at the end then restores both for the current level.
        if (Yukseltiliyormu)
        {
            DepoLimit = 0;
            IsciKapasitesi = 0;
        }
        
        if (IsciSayisi < 0)
        {
            IsciSayisi = 0;
        }
        // When stock is at or above the limit, the excess goes to the Storage field picked by the
        // aroma dropdown. Values of value + 1 from 3 to 13 each select one field, and any other
        // value drops the excess. The stock is then capped, and Aktif is 0 for a full store and 1
        // otherwise. Example: limit 200000, stock 210000, dropdown value 3 gives KirazAroma 10000
        // more.
        if (DepoIcecekSayisi >= DepoLimit)
        {
            if (iu.Aroma.value +1 == 3)
            {
                Depo.ElmaAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 4)
            {
                Depo.KirazAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 5)
            {
                Depo.PortakalAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 6)
            {
                Depo.SeftaliAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 7)
            {
                Depo.UzumAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 8)
            {
                Depo.AnanasAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 9)
            {
                Depo.LimonAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 10)
            {
                Depo.GreyfurtAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 11)
            {
                Depo.KarpuzAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 12)
            {
                Depo.ArmutAroma += DepoIcecekSayisi - DepoLimit;
            }
            if (iu.Aroma.value + 1 == 13)
            {
                Depo.NarAroma += DepoIcecekSayisi - DepoLimit;
            }
            DepoIcecekSayisi = DepoLimit;
            Aktif = 0;
        }
        else
        {
            Aktif = 1;
        }
        // Lalala, the icon material and the unlocked sprite depend only on whether the level is
        // above 0. The lock sprite is never set back.
        if (FabrikaSeviyesi>0)
        {
            Lalala = 1;
        }
        else
        {
            Lalala = 0;
        }
        if (FabrikaSeviyesi>0)
        {
            ikon.material = Seviye0;
        }
        else
        {
            ikon.material = Seviye1;
        }
        if ( FabrikaSeviyesi > 0)
        {
            Kilitli.sprite = KilitKalkti;
        }
        


       
        // FabrikaGunlukHizi takes the speed computed on the previous frame, because GunlukHizFloat
        // is recalculated after it.
        FabrikaGunlukHizi = (int)GunlukHizFloat;
        // Tatiller is indexed by zaman.Gun - 1, so Gun counts from 1. Example: coefficient 100, 25
        // workers, slider 1, holiday value 0 gives 100 × 25 × 1 × 1 × 2.1 = 5250.
        GunlukHizFloat = FabrikaInfo.IsciKatsayisiInt * IsciSayisi * ((MasrafBelirle.value + 6) / 7) * (1 - Kamera.GetComponent<FactoryInfo>().Tatiller[Kamera.GetComponent<zaman>().Gun - 1]) * 2.1f;
        FabrikaSeviyesiText.text = "Level : " + FabrikaSeviyesi;
        IsciSayisiText.text = "(" + IsciSayisi + "/" + IsciKapasitesi + ")";
        if (FabrikaSeviyesi == 0)
        {
            YukseltmeMasrafiText.text = "Needed Money: " + ((YukseltmeMasrafi / 1000000).ToString("F1")) + "M";
        }
        else
        {
            YukseltmeMasrafiText.text = "Needed Money: " + (YukseltmeMasrafi / 1000000).ToString("F1") + "M";
        }
        // MasrafText shows the previous frame's expenses, because GunlukMasraflar is recomputed on
        // the next line as AnaMasraflar × slider value, e.g. 500 × 2 = 1000 → "1.00K/Day".
        MasrafText.text = "Expenses: " + (GunlukMasraflar / 1000).ToString("F2") + "K/Day";
        GunlukMasraflar = AnaMasraflar * MasrafBelirle.value;
        // The flag is cleared inside this block, so each time it is set exactly one day is
        // processed.
        if (GunSizeGunaydi == true)
        {
           
            if (IsciAlimi == true)
            {
                // Random.Range on ints excludes the upper bound. Capacity 25 gives Range(3, 6), so
                // 3 to 5 new workers; below capacity 8 both bounds are 0 and nobody is hired. The
                // clamp after this block cuts any surplus back to capacity.
                IsciSayisi += Random.Range(IsciKapasitesi / 8, IsciKapasitesi / 4);
            }
            GunSizeGunaydi = false;
            //Fabrikanın Izafa Yukseltilmesi
            if (Yukseltiliyormu)
            {
                // On the last upgrade day the countdown reaches 0, the progress bar resets,
                // LevelAl is called if the AnimGorev level is 10, and the upgrade ends.
                if (KalanGun == 1)
                {
                    KalanGun--;
                    // Each upgrade day costs 75 per upgrade worker plus a wage drawn from 80% to
                    // just under 120% of GunlukMasraf; only the wage goes into the monthly report.
                    // Yukselt2 has already raised the level, so these figures come from the new
                    // level's case. Example: level 1 with ResearchIndustrial4 costs 40 × 75 = 3000
                    // plus 6400 to 9599.
                    Sirket.Para -= IsciSayisiYukseltme * 75;
                    YukseltmeFillAmount = 0;
                    int maas = Random.Range((int)(GunlukMasraf * 0.8f), (int)(GunlukMasraf * 1.2f));
                    Sirket.Para -= maas;
                    Kamera.GetComponent<AylıkRapor>().FabrikaMasraflari += maas;
                    if (AG.Level == 10)
                    {
                        AG.LevelAl();
                    }
                    Yukseltiliyormu = false;
                }
                else
                {
                    KalanGun--;
                    Sirket.Para -= IsciSayisiYukseltme * 75;
                    // Adding 1/180 per day brings the bar close to 1 as the 180-day countdown runs
                    // out.
                    YukseltmeFillAmount += (1f / 180f);
                    int maas = Random.Range((int)(GunlukMasraf * 0.8f), (int)(GunlukMasraf * 1.2f));
                    Sirket.Para -= maas;
                    Kamera.GetComponent<AylıkRapor>().FabrikaMasraflari += maas;
                }
            }
            else
            {
                // On a normal day the report receives GunlukMasraflar truncated to an int, while
                // Para and ToplamMaliyet get the full float.
                AP.FabrikaMasraflari += (int)GunlukMasraflar;
                Sirket.Para -= GunlukMasraflar;
                ToplamMaliyet += GunlukMasraflar;
            }
          
        }
        
        // Caps workers after hiring. During an upgrade capacity is 0 at this point, so the worker
        // count stays at 0.
        if (IsciSayisi > IsciKapasitesi)
        {
            IsciSayisi = IsciKapasitesi;
        }

        // YukseltmeMasrafi is the price of going to the next level, e.g. level 1: 2700000 + 40 ×
        // 75 × 300 × 0.6 = 3240000. Level 0 keeps zero capacity and zero base expenses, and a
        // level without a case keeps the values last set. ResearchIndustrial4 raises capacity at
        // levels 1 to 5 and doubles level 1's GunlukMasraf.
        switch (FabrikaSeviyesi)
        {
            case 0:
                if (Ars.ResearchIndustrial4)
                {
                    // This adds 22500 per upgrade worker to the base, using whatever
                    // IsciSayisiYukseltme holds at level 0.
                    YukseltmeMasrafi = 2400000 + IsciSayisiYukseltme * 75 * 300;
                }
                IsciKapasitesi = 0;
                YukseltmeMasrafi = 2400000 + IsciSayisiYukseltme * 75 * 300;
                AnaMasraflar = 0;
                break;
            case 1:
                if (Ars.ResearchIndustrial4)
                {
                    IsciSayisiYukseltme = 40;
                    GunlukMasraf = 8000;
                    YukseltmeMasrafi = 2700000 + IsciSayisiYukseltme * 75 * 300 * 0.6f;
                    IsciKapasitesi = 30;
                    // ResearchIndustrial3 converts to 1 or 0, so researching it makes the limit
                    // 1.5 times the base: 200000 → 300000.
                    DepoLimit = (int)(200000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 500;
                }
                else
                {
                    YukseltmeMasrafi = 2700000 + IsciSayisiYukseltme * 75 * 300 * 0.6f;
                    IsciSayisiYukseltme = 40;
                    GunlukMasraf = 4000;
                    IsciKapasitesi = 25;
                    DepoLimit = (int)(200000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 500;
                }
              
                break;
            case 2:
                if (Ars.ResearchIndustrial4)
                {
                    IsciSayisiYukseltme = 40;
                    GunlukMasraf = 9000;
                    YukseltmeMasrafi = 4500000 + IsciSayisiYukseltme * 75 * 300;
                    IsciKapasitesi = 60;
                    DepoLimit = (int)(200000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 500;
                }
                else
                {
                    YukseltmeMasrafi = 4500000 + IsciSayisiYukseltme * 75 * 300;
                    IsciSayisiYukseltme = 40;
                    GunlukMasraf = 9000;
                    IsciKapasitesi = 50;
                    DepoLimit = (int)(200000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 500;
                }
                break;
            case 3:
                if (Ars.ResearchIndustrial4)
                {
                    IsciKapasitesi = 120;
                    IsciSayisiYukseltme = 80;
                    YukseltmeMasrafi = 9000000 + IsciSayisiYukseltme * 75 * 300;
                    GunlukMasraf = 15000;
                    DepoLimit = (int)(400000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 1000;
                }
                else
                {
                    IsciKapasitesi = 100;
                    IsciSayisiYukseltme = 80;
                    YukseltmeMasrafi = 9000000 + IsciSayisiYukseltme * 75 * 300;
                    GunlukMasraf = 15000;
                    DepoLimit = (int)(400000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 1000;
                }
                break;
            case 4:
                if (Ars.ResearchIndustrial4)
                {
                    IsciSayisiYukseltme = 250;
                    GunlukMasraf = 30000;
                    YukseltmeMasrafi = 18000000 + IsciSayisiYukseltme * 75 * 300;
                    IsciKapasitesi = 300;
                    DepoLimit = (int)(1000000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 2500;
                }
                else
                {
                    IsciSayisiYukseltme = 250;
                    GunlukMasraf = 30000;
                    YukseltmeMasrafi = 18000000 + IsciSayisiYukseltme * 75 * 300;
                    IsciKapasitesi = 250;
                    DepoLimit = (int)(1000000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 2500;
                }
                break;
            case 5:
                if (Ars.ResearchIndustrial4)
                {
                    IsciSayisiYukseltme = 500;
                    GunlukMasraf = 60000;
                    YukseltmeMasrafi = 36000000 + IsciSayisiYukseltme * 75 * 300;
                    IsciKapasitesi = 600;
                    DepoLimit = (int)(2000000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 5000;
                }
                else
                {
                    IsciSayisiYukseltme = 500;
                    YukseltmeMasrafi = 36000000 + IsciSayisiYukseltme * 75 * 300;
                    IsciKapasitesi = 500;
                    GunlukMasraf = 60000;
                    DepoLimit = (int)(2000000 * (1 + (System.Convert.ToInt32(Ars.ResearchIndustrial3) / 2f)));
                    AnaMasraflar = 5000;
                }
                break;




        }
    }
    public void Yukselt2mePaneliAc()
    {
        // Level 5 is the highest level with a case in Update, so no further upgrade is offered
        // there; nor during an upgrade, nor without the money that the upgrade costs.
        if (FabrikaSeviyesi < 5 && !Yukseltiliyormu && Sirket.Para >= YukseltmeMasrafi)
        {
            Yukselt2meSayfasi.SetActive(true);
            FabrikaInfo.Source.PlayOneShot(FabrikaInfo.Tiklama1);
        }
        else {
            FabrikaInfo.Source.PlayOneShot(FabrikaInfo.Hata);
        }
    }
    /// <summary>
    /// Starts a 180-day upgrade and pays its cost. The level rises immediately, workers are dropped
    /// and hiring stops until the player restarts it.
    /// </summary>
    public void Yukselt2()
    {
        // The full cost is paid at once, on top of the daily upgrade charges made in Update.
        Sirket.Para -= YukseltmeMasrafi;
        // Only the first build raises the game's factory count, and every country in Ulkeler is
        // marked as having a factory.
        if (FabrikaSeviyesi == 0)
        {
            GS.FabrikaSayisi += 1;
        }
        for (int i = 0; i < Ulkeler.Length; i++)
        {
            Ulkeler[i].GetComponent<Ulke>().FabrikaVarMi = true;
        }
       
        FabrikaSeviyesi += 1;
        Yukseltiliyormu = true;
        KalanGun = 180;
        IsciSayisi = 0;
        IsciAlimi = false;
        FabrikaInfo.Source.PlayOneShot(FabrikaInfo.ArastirmaSesi);
        ClosePanel();
    }
    public void ClosePanel()
    {
        Yukselt2meSayfasi.SetActive(false);
        FabrikaInfo.Source.PlayOneShot(FabrikaInfo.Tiklama1);
    }
    /// <summary>
    /// Turns on daily hiring and disables the hire button until IsciKov enables it again.
    /// </summary>
    public void IsciAlisiBaslat()
    {
        FabrikaInfo.Source.PlayOneShot(FabrikaInfo.Tiklama1);
        IsciAlisiButonu.interactable = false;
        IsciAlimi = true;
    }
    /// <summary>
    /// Stops hiring, enables the hire button again and removes one worker, never going below zero.
    /// </summary>
    public void IsciKov()
    {
        FabrikaInfo.Source.PlayOneShot(FabrikaInfo.Tiklama1);
        IsciAlisiButonu.interactable = true;
        IsciAlimi = false;
        if (IsciSayisi > 0)
        {
            IsciSayisi--;
        }
    }
    /// <summary>
    /// Writes this slider's speed factor to the shared FactoryInfo, e.g. value 2 → 8/7 ≈ 1.14.
    /// Update computes the same factor for this factory's own speed.
    /// </summary>
    public void OnValueChange()
    {
        FabrikaInfo.FabrikaHiziKatSayi = (MasrafBelirle.value + 6) / 7 ;
        
    }
}
