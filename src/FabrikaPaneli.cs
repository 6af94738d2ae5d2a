/*
 * Drives the one factory panel. While PanelAciksa is true, each frame it reads the Fabrika at
 * index Value in GameStart.Fabrikalar and rewrites the panel's texts, upgrade progress, flag and
 * name. The panel's expense slider holds the setting, since its value is copied into that
 * factory's slider every frame. Button handlers confirm an upgrade, start or stop hiring and
 * rename the factory. Value and PanelAciksa are set by the icon click that opens the panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class FabrikaPaneli : MonoBehaviour
{
    public Text IsciSayisiT,FabrikaLeveliT,FabrikaHiziT,UpgradeLevelT,StorageT,ExpensesT,ToplamUretimT,ToplamMaliyetT;
    public Slider MasrafBelirle;
    public int Value;
    public GameObject Kamera;
    private GameStart GS;
    private Company Cmp;
    private AylıkRapor AR;
    public bool PanelAciksa;
    public GameObject EminMisin;
    public Text EminMisinText;
    public Button IsciAlimi,IsciKovumu;
    public Text FabrikaIsmiText;
    public GameObject ChangeName;
    public InputField ChangeNameIP;
    public Image Bayrak;
    public GameObject FabrikaYukseltme;
    public Text KalanGun, ActiveWorkers, NewLevel,GunlukMasraf;
    public Image Dolacak;
    public Button LevelUp;
    public AnimGorev AG;
    private Basarimlar BS;
    void Start()
    {
        BS = Kamera.GetComponent<Basarimlar>();
        GS = Kamera.GetComponent<GameStart>();
        Cmp = Kamera.GetComponent<Company>();
        AR = Kamera.GetComponent<AylıkRapor>();
    }
    void Update()
    {
        
        AG= GS.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();
        if (PanelAciksa == true )
        {
            // Upgrading needs ResearchIndustrial1. Without ResearchIndustrial2 the expense slider
            // is held at 1, giving base expenses and a speed factor of 1.
            if (Kamera.GetComponent<Arastirma>().ResearchIndustrial1 ==true)
            {
                LevelUp.interactable = true;
            }
            else
            {
                LevelUp.interactable = false;
            }
            if (Kamera.GetComponent<Arastirma>().ResearchIndustrial2!=true)
            {
                MasrafBelirle.value = 1;
            }
                // NewLevel shows FabrikaSeviyesi, which Yukselt2 has already raised to the level
                // being built. The wage range shows 80% and 120% of GunlukMasraf, e.g. 8000 →
                // "6400-9600$".
                if(GS.Fabrikalar[Value].GetComponent<Fabrika>().Yukseltiliyormu == true)
            {
                FabrikaYukseltme.SetActive(true);
                KalanGun.text = GS.Fabrikalar[Value].GetComponent<Fabrika>().KalanGun + " Days";
                ActiveWorkers.text = GS.Fabrikalar[Value].GetComponent<Fabrika>().IsciSayisiYukseltme.ToString();
                NewLevel.text = GS.Fabrikalar[Value].GetComponent<Fabrika>().FabrikaSeviyesi.ToString();
                Dolacak.fillAmount = GS.Fabrikalar[Value].GetComponent<Fabrika>().YukseltmeFillAmount;
                GunlukMasraf.text = (GS.Fabrikalar[Value].GetComponent<Fabrika>().GunlukMasraf*0.8f) + "-" + (GS.Fabrikalar[Value].GetComponent<Fabrika>().GunlukMasraf * 1.2f)+"$";
            }
            else
            {
                FabrikaYukseltme.SetActive(false);
            }
           // Below a million, integer division shows whole thousands, so 999999 → "999k". From a
           // million on, one decimal is shown, e.g. 1500000 → "1.5m".
           if(GS.Fabrikalar[Value].GetComponent<Fabrika>().ToplamUretim >= 1000000)
            {
                ToplamUretimT.text = (GS.Fabrikalar[Value].GetComponent<Fabrika>().ToplamUretim / 1000000f).ToString("F1") + "m";
            }
            else
            {
                ToplamUretimT.text = (GS.Fabrikalar[Value].GetComponent<Fabrika>().ToplamUretim / 1000) + "k";
            }
                Bayrak.sprite = GS.Fabrikalar[Value].GetComponent<Fabrika>().Bayrak;
            FabrikaIsmiText.text = GS.Fabrikalar[Value].GetComponent<Fabrika>().FabrikaIsmi;
            if (GS.Fabrikalar[Value].GetComponent<Fabrika>().YukseltmeMasrafi >= 1000000)
            {
                EminMisinText.text = "This action is gonna cost " +(GS.Fabrikalar[Value].GetComponent<Fabrika>().YukseltmeMasrafi/1000000).ToString("F1") + "m in long term. Are you sure?";
            }
            else { EminMisinText.text = "This action is gonna cost " + (GS.Fabrikalar[Value].GetComponent<Fabrika>().YukseltmeMasrafi/1000).ToString("F1") + "k in long term Are you sure?"; }
            
            IsciSayisiT.text = GS.Fabrikalar[Value].GetComponent<Fabrika>().IsciSayisi + "/" + GS.Fabrikalar[Value].GetComponent<Fabrika>().IsciKapasitesi;
            FabrikaHiziT.text = (GS.Fabrikalar[Value].GetComponent<Fabrika>().GunlukHizFloat / 1000).ToString("F0") + "K/Day";
            // Storage and limit are also shown in whole thousands, e.g. 210000 and 300000 →
            // "210k/300k".
            StorageT.text = GS.Fabrikalar[Value].GetComponent<Fabrika>().DepoIcecekSayisi / 1000 + "k/" + GS.Fabrikalar[Value].GetComponent<Fabrika>().DepoLimit/1000 + "k";
            FabrikaLeveliT.text = GS.Fabrikalar[Value].GetComponent<Fabrika>().FabrikaSeviyesi.ToString();
            // This switches to millions only above 1000000, while the confirmation text switches
            // at 1000000 itself, so exactly 1000000 shows here as "1000.0k".
            if (GS.Fabrikalar[Value].GetComponent<Fabrika>().YukseltmeMasrafi > 1000000)
            {
                UpgradeLevelT.text =( GS.Fabrikalar[Value].GetComponent<Fabrika>().YukseltmeMasrafi/1000000).ToString("F1") + "m";
            }
            else { UpgradeLevelT.text = (GS.Fabrikalar[Value].GetComponent<Fabrika>().YukseltmeMasrafi/1000).ToString("F1") + "k"; }
            ExpensesT.text = (GS.Fabrikalar[Value].GetComponent<Fabrika>().GunlukMasraflar / 1000).ToString("F1") + "k/Day";
            // Pushes the panel slider into the factory every frame, overriding any value set on
            // the factory's own slider.
            GS.Fabrikalar[Value].GetComponent<Fabrika>().MasrafBelirle.value = MasrafBelirle.value;
        }



    }
    public void UpgradeLevel()
    {
        // Requires the money that the upgrade costs, and no upgrade already under way.
        if (Cmp.Para >= GS.Fabrikalar[Value].GetComponent<Fabrika>().YukseltmeMasrafi && !GS.Fabrikalar[Value].GetComponent<Fabrika>().Yukseltiliyormu)
        {
            // Only shows the confirmation; Eminim carries out the upgrade.
            EminMisin.SetActive(true);
            GS.Source.PlayOneShot(GS.Tiklama);
        }
        else {
            GS.Source.PlayOneShot(GS.Hata);
        }
    }
    /// <summary>
    /// Calls Mission10 and then Yukselt2, which pays the cost and starts the 180-day upgrade.
    /// </summary>
    public void Eminim()
    {
        EminMisin.SetActive(false);
        BS.Mission10();
        GS.Fabrikalar[Value].GetComponent<Fabrika>().Yukselt2();
    }
    public void EminDegilim()
    {
        EminMisin.SetActive(false);
        GS.Source.PlayOneShot(GS.Tiklama);
    }
    /// <summary>
    /// Turns on hiring for the shown factory through the panel's button, leaving the factory's own
    /// hire button unchanged.
    /// </summary>
    public void OpenIsciAlimi()
    {
        GS.Fabrikalar[Value].GetComponent<Fabrika>().IsciAlimi = true;
        IsciAlimi.interactable = false;
        GS.Source.PlayOneShot(GS.Tiklama);
    }
    /// <summary>
    /// Removes a worker with no floor; Fabrika.Update resets a negative count to 0 on its next
    /// frame.
    /// </summary>
    public void IsciKovumuV()
    {
        GS.Source.PlayOneShot(GS.Tiklama);
        GS.Fabrikalar[Value].GetComponent<Fabrika>().IsciSayisi--;
        GS.Fabrikalar[Value].GetComponent<Fabrika>().IsciAlimi=false;
        IsciAlimi.interactable = true;
    }
    /// <summary>
    /// Renaming is only allowed once the factory is built (level above 0).
    /// </summary>
    public void ChangeNameOpen()
    {
        if (GS.Fabrikalar[Value].GetComponent<Fabrika>().FabrikaSeviyesi > 0)
        {
            GS.Source.PlayOneShot(GS.Tiklama);
            ChangeName.SetActive(true);
        }
        else {
            GS.Source.PlayOneShot(GS.Hata);
        }
    }
    /// <summary>
    /// An empty input leaves the name unchanged and just closes the rename box.
    /// </summary>
    public void ChangeNameV()
    {
        if (ChangeNameIP.text != string.Empty)
        {
            GS.Fabrikalar[Value].GetComponent<Fabrika>().FabrikaIsmi = ChangeNameIP.text;
            GS.Source.PlayOneShot(GS.Tiklama);
            ChangeName.SetActive(false);
        }
        else
        {
            CloseChangeName();
        }
    }
    public void CloseChangeName()
    {
        GS.Source.PlayOneShot(GS.Tiklama);
        ChangeName.SetActive(false);
    }
}
