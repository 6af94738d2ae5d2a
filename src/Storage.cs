/*
 * Runs a timed extraction cycle for thirteen fruits. Each fruit has a kilogram stock, an aroma
 * total, a running flag, a panel, a fill image and three labels, all assigned in the inspector.
 * The ...PaneliAc methods show one fruit's panel and hide the rest. The ...Ozutle methods set a
 * fruit's running flag when its stock is above zero. While the flag is set, Update grows the fill
 * for about one second, then turns the whole stock into aroma at 30 per kilogram, empties the
 * stock and clears the flag. Every frame Update also rebuilds all the percent, tonnes and aroma
 * labels from the public fields, so any change to those fields shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each fruit repeats the same group of members, so adding a fruit means adding a group, a block in
/// Update, a pair of label lines and a PaneliAc and Ozutle method. Every existing PaneliAc method
/// also needs a line that hides the new panel.
/// </summary>
public class Storage : MonoBehaviour
{
    /// <summary>
    /// Start looks this up by scene name, but Update replaces it every frame with the AnimGorev on
    /// the first entry of gs.Ulkeler. The Ozutle methods therefore read the Level of the component
    /// Update last assigned.
    /// </summary>
    public AnimGorev AG;
    public GameObject X;
    /// <summary>
    /// Taken from Kamera in Start. Update indexes its Ulkeler list at 0 every frame, so that list
    /// must hold at least one entry whose Ulke has an X object carrying AnimGorev.
    /// </summary>
    GameStart gs;
    /// <summary>
    /// All three clips play through Kaynak with PlayOneShot, so they can overlap. Tikirti plays on
    /// a panel switch and on an accepted extraction, Hata when the stock is zero, and Arastirma
    /// when a run completes.
    /// </summary>
    public AudioClip Tikirti, Hata, Arastirma;
    public AudioSource Kaynak;
    public GameObject LimonPaneli;
    /// <summary>
    /// The stock in kilograms. The lemon run reads it only on the frame it completes, so kilograms
    /// added during a run still count, and then it is set back to 0.
    /// </summary>
    public int LimonKG;
    /// <summary>
    /// Only grows in this class, by 30 per kilogram on each completed run. Its label shows millions
    /// with one decimal.
    /// </summary>
    public float LimonAroma;
    /// <summary>
    /// True while a lemon run is in progress. LimonOzutle sets it and Update clears it when the
    /// fill reaches 1. While it is true, the percent label's parent stays visible.
    /// </summary>
    public bool LimonAcikMi;
    /// <summary>
    /// KGText shows tonnes, AromaT shows millions and DolacakText shows progress as a percent. The
    /// parent object of DolacakText is the element that Update shows and hides.
    /// </summary>
    public Text LimonKGText, LimonAromaT, LimonDolacakText;
    /// <summary>
    /// Its fillAmount is the run's progress from 0 to 1. Unity's Image clamps fillAmount into that
    /// range, which the exact completion test in Update depends on.
    /// </summary>
    public Image LimonDolacak;

    /// <summary>
    /// Orange and every fruit after it use the same member layout as the lemon group, with the same
    /// roles for each field.
    /// </summary>
    public GameObject PortakalPaneli;
    public int PortakalKG;
    public float PortakalAroma;
    public bool PortakalAcikMi;
    public Text PortakalKGText, PortakalAromaT, PortakalDolacakText;
    public Image PortakalDolacak;
    public GameObject GreyfurtPaneli;
    public int GreyfurtKG;
    public float GreyfurtAroma;
    public bool GreyfurtAcikMi;
    public Text GreyfurtKGText, GreyfurtAromaT, GreyfurtDolacakText;
    public Image GreyfurtDolacak;

    public GameObject AnanasPaneli;
    public int AnanasKG;
    public float AnanasAroma;
    public bool AnanasAcikMi;
    public Text AnanasKGText, AnanasAromaT, AnanasDolacakText;
    public Image AnanasDolacak;

    public GameObject BogurtlenPaneli;
    public int BogurtlenKG;
    public float BogurtlenAroma;
    public bool BogurtlenAcikMi;
    public Text BogurtlenKGText, BogurtlenAromaT, BogurtlenDolacakText;
    public Image BogurtlenDolacak;

    public GameObject CilekPaneli;
    public int CilekKG;
    public float CilekAroma;
    public bool CilekAcikMi;
    public Text CilekKGText, CilekAromaT, CilekDolacakText;
    public Image CilekDolacak;
    public GameObject KirazPaneli;

    public int KirazKG;
    public float KirazAroma;
    public bool KirazAcikMi;
    public Text KirazKGText, KirazAromaT, KirazDolacakText;
    public Image KirazDolacak;
    public GameObject KarpuzPaneli;
    public int KarpuzKG;
    public float KarpuzAroma;
    public bool KarpuzAcikMi;
    public Text KarpuzKGText, KarpuzAromaT, KarpuzDolacakText;
    public Image KarpuzDolacak;
    public GameObject ElmaPaneli;
    public int ElmaKG;
    public float ElmaAroma;
    public bool ElmaAcikMi;
    public Text ElmaKGText, ElmaAromaT, ElmaDolacakText;
    public Image ElmaDolacak;
    public GameObject UzumPaneli;
    public int UzumKG;
    public float UzumAroma;
    public bool UzumAcikMi;
    public Text UzumKGText, UzumAromaT, UzumDolacakText;
    public Image UzumDolacak;
    public GameObject SeftaliPaneli;
    public int SeftaliKG;
    public float SeftaliAroma;
    public bool SeftaliAcikMi;
    public Text SeftaliKGText, SeftaliAromaT, SeftaliDolacakText;
    public Image SeftaliDolacak;
    public GameObject ArmutPaneli;
    public int ArmutKG;
    public float ArmutAroma;
    public bool ArmutAcikMi;
    public Text ArmutKGText, ArmutAromaT, ArmutDolacakText;
    public Image ArmutDolacak;
    public GameObject NarPaneli;
    public int NarKG;
    public float NarAroma;
    public bool NarAcikMi;
    public Text NarKGText, NarAromaT, NarDolacakText;
    public Image NarDolacak;
    /// <summary>
    /// Taken from Kamera in Start. Its Mission4 is called on every accepted extraction of any
    /// fruit.
    /// </summary>
    Basarimlar BS;
    /// <summary>
    /// Assigned in the inspector. Only SeftaliOzutle uses it, to switch its Aroma toggle on.
    /// </summary>
    public Gorevler Gorevler;
    /// <summary>
    /// Start reads the Basarimlar, GameStart and Tutorial components from this object, so it must
    /// carry all three.
    /// </summary>
    public GameObject Kamera;
    public int Tuto;
    /// <summary>
    /// Taken from Kamera in Start. OhaTutorial(4) is called on every completed run, whatever the
    /// fruit.
    /// </summary>
    Tutorial TTR;
    // Start is called before the first frame update
    void Start()
    {
        // The components are fetched once here, and every method below assumes they are present.
        BS = Kamera.GetComponent<Basarimlar>();
        gs = Kamera.GetComponent<GameStart>();
        // GameObject.Find matches the exact name, including the ö, and only finds active objects.
        // If nothing matches it returns null and the GetComponent call throws.
        AG = GameObject.Find("Görevler").GetComponent<AnimGorev>();
        Tuto = 1;
        TTR = Kamera.GetComponent<Tutorial>();
    }

    // Update is called once per frame
    void Update()
    {
        // Reassigned every frame, so AG always follows whatever object Ulkeler[0] points to at
        // that moment.
        AG = gs.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();
        // The fill is scaled to a whole percent, so 0.456 shows as "%46". These labels are written
        // before the fills advance below, so each one shows the previous frame's progress.
        ElmaDolacakText.text ="%" + (ElmaDolacak.fillAmount * 100).ToString("F0");
        BogurtlenDolacakText.text ="%" + (BogurtlenDolacak.fillAmount * 100).ToString("F0");
        KirazDolacakText.text ="%" + (KirazDolacak.fillAmount * 100).ToString("F0");
        GreyfurtDolacakText.text ="%" + (GreyfurtDolacak.fillAmount * 100).ToString("F0");
        UzumDolacakText.text ="%" + (UzumDolacak.fillAmount * 100).ToString("F0");
        LimonDolacakText.text ="%" + (LimonDolacak.fillAmount * 100).ToString("F0");
        PortakalDolacakText.text ="%" + (PortakalDolacak.fillAmount * 100).ToString("F0");
        SeftaliDolacakText.text ="%" + (SeftaliDolacak.fillAmount * 100).ToString("F0");
        ArmutDolacakText.text ="%" + (ArmutDolacak.fillAmount * 100).ToString("F0");
        AnanasDolacakText.text ="%" + (AnanasDolacak.fillAmount * 100).ToString("F0");
        CilekDolacakText.text ="%" + (CilekDolacak.fillAmount * 100).ToString("F0");
        KarpuzDolacakText.text ="%" + (KarpuzDolacak.fillAmount * 100).ToString("F0");
        NarDolacakText.text = "%" + (NarDolacak.fillAmount * 100).ToString("F0");
        // One lemon run. The fill gains Time.deltaTime per frame, so a run lasts about one second
        // at any frame rate, about 60 frames at 60 fps. The last step overshoots, for example 0.99
        // + 0.0167, but the clamp turns it into exactly 1, so the equality test fires.
        if (LimonAcikMi)
        {
            // The progress display is re-shown every frame while the run is active.
            LimonDolacakText.transform.parent.gameObject.SetActive(true);
            LimonDolacak.fillAmount += 1 * Time.deltaTime;
            if (LimonDolacak.fillAmount == 1)
            {
                // The aroma gained uses the stock as it is at completion. For example, 40 kg gives
                // 40 × 30 = 1200 aroma.
                LimonAroma += LimonKG * 30;
                // The fill resets to 0 so the next run starts from empty. Clearing the flag below
                // stops the fill, and on the next frame the else branch hides the progress
                // display.
                LimonDolacak.fillAmount = 0;
                LimonKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                LimonAcikMi = false;
                // Called with 4 on each completion of any fruit, not only the first one.
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            // Idle fruits have their progress display hidden every frame.
            LimonDolacakText.transform.parent.gameObject.SetActive(false);
        }

        // Pear raises the fill before it shows the display. Both happen in the same frame, so the
        // order is not visible.
        if (ArmutAcikMi)
        {
            ArmutDolacak.fillAmount += 1 * Time.deltaTime;
            ArmutDolacakText.transform.parent.gameObject.SetActive(true);
            if (ArmutDolacak.fillAmount == 1)
            {
                ArmutAroma += ArmutKG * 30;
                ArmutDolacak.fillAmount = 0;
                ArmutKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                ArmutAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            ArmutDolacakText.transform.parent.gameObject.SetActive(false);
        }

        // Orange follows the lemon cycle. Each fruit's flag is independent, so several runs can be
        // active at once.
        if (PortakalAcikMi)
        {
            PortakalDolacakText.transform.parent.gameObject.SetActive(true);
            PortakalDolacak.fillAmount += 1 * Time.deltaTime;
            if (PortakalDolacak.fillAmount == 1)
            {
                PortakalAroma += PortakalKG * 30;
                PortakalDolacak.fillAmount = 0;
                PortakalKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                PortakalAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            PortakalDolacakText.transform.parent.gameObject.SetActive(false);
        }
        // If the grapefruit flag is set while the stock is 0, the run still lasts about a second
        // and adds 0 aroma. GreyfurtOzutle itself only sets the flag when the stock is above 0.
        if (GreyfurtAcikMi)
        {
            GreyfurtDolacakText.transform.parent.gameObject.SetActive(true);
            GreyfurtDolacak.fillAmount += 1 * Time.deltaTime;
            if (GreyfurtDolacak.fillAmount == 1)
            {
                GreyfurtAroma += GreyfurtKG * 30;
                GreyfurtDolacak.fillAmount = 0;
                GreyfurtKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                GreyfurtAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            GreyfurtDolacakText.transform.parent.gameObject.SetActive(false);
        }

        // When several runs finish in the same frame, Arastirma plays once for each of them and
        // OhaTutorial(4) is called once for each of them.
        if (AnanasAcikMi)
        {
            AnanasDolacakText.transform.parent.gameObject.SetActive(true);
            AnanasDolacak.fillAmount += 1 * Time.deltaTime;
            if (AnanasDolacak.fillAmount == 1)
            {
                AnanasAroma += AnanasKG * 30;
                AnanasDolacak.fillAmount = 0;
                AnanasKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                AnanasAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            AnanasDolacakText.transform.parent.gameObject.SetActive(false);
        }

        // Time.deltaTime is 0 when Time.timeScale is 0, so a blackberry run in progress stalls at
        // its current percent while time is paused.
        if (BogurtlenAcikMi)
        {
            BogurtlenDolacakText.transform.parent.gameObject.SetActive(true);
            BogurtlenDolacak.fillAmount += 1 * Time.deltaTime;
            if (BogurtlenDolacak.fillAmount == 1)
            {
                BogurtlenAroma += BogurtlenKG * 30;
                BogurtlenDolacak.fillAmount = 0;
                BogurtlenKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                BogurtlenAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            BogurtlenDolacakText.transform.parent.gameObject.SetActive(false);
        }

        // A long frame finishes a run early. For example, a fill at 0.7 that gains a deltaTime of
        // 0.5 clamps to 1 and completes that frame.
        if (CilekAcikMi)
        {
            CilekDolacakText.transform.parent.gameObject.SetActive(true);
            CilekDolacak.fillAmount += 1 * Time.deltaTime;
            if (CilekDolacak.fillAmount == 1)
            {
                CilekAroma += CilekKG * 30;
                CilekDolacak.fillAmount = 0;
                CilekKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                CilekAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            CilekDolacakText.transform.parent.gameObject.SetActive(false);
        }
        // For example, 2500 kg of cherries give 75000 aroma. The label computes 75000 / 100000 =
        // 0.75, rounds it to 1 and divides by 10, so it shows "0.1M".
        if (KirazAcikMi)
        {
            KirazDolacakText.transform.parent.gameObject.SetActive(true);
            KirazDolacak.fillAmount += 1 * Time.deltaTime;
            if (KirazDolacak.fillAmount == 1)
            {
                KirazAroma += KirazKG * 30;
                KirazDolacak.fillAmount = 0;
                KirazKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                KirazAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            KirazDolacakText.transform.parent.gameObject.SetActive(false);
        }
        // Watermelon uses the same cycle. Its stock field is public, and its value at completion
        // decides the aroma gained.
        if (KarpuzAcikMi)
        {
            KarpuzDolacakText.transform.parent.gameObject.SetActive(true);
            KarpuzDolacak.fillAmount += 1 * Time.deltaTime;
            if (KarpuzDolacak.fillAmount == 1)
            {
                KarpuzAroma += KarpuzKG * 30;
                KarpuzDolacak.fillAmount = 0;
                KarpuzKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                KarpuzAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            KarpuzDolacakText.transform.parent.gameObject.SetActive(false);
        }
        // The fruit blocks share only Kaynak and TTR, so their order in Update does not change any
        // fruit's result.
        if (ElmaAcikMi)
        {
            ElmaDolacakText.transform.parent.gameObject.SetActive(true);
            ElmaDolacak.fillAmount += 1 * Time.deltaTime;
            if (ElmaDolacak.fillAmount == 1)
            {
                ElmaAroma += ElmaKG * 30;
                ElmaDolacak.fillAmount = 0;
                ElmaKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                ElmaAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            ElmaDolacakText.transform.parent.gameObject.SetActive(false);
        }
        // On the completion frame, the grape percent label keeps the value written at the top of
        // Update, such as "%98". The display is hidden on the next frame, so that value is never
        // seen at 100.
        if (UzumAcikMi)
        {
            UzumDolacakText.transform.parent.gameObject.SetActive(true);
            UzumDolacak.fillAmount += 1 * Time.deltaTime;
            if (UzumDolacak.fillAmount == 1)
            {
                UzumAroma += UzumKG * 30;
                UzumDolacak.fillAmount = 0;
                UzumKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                UzumAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            UzumDolacakText.transform.parent.gameObject.SetActive(false);
        }
        // Peach clears its stock before its fill. Neither reset reads the other, so the order has
        // no effect.
        if (SeftaliAcikMi)
        {
            SeftaliDolacakText.transform.parent.gameObject.SetActive(true);
            SeftaliDolacak.fillAmount += 1 * Time.deltaTime;
            if (SeftaliDolacak.fillAmount == 1)
            {
                SeftaliAroma += SeftaliKG * 30;
                SeftaliKG = 0;
                SeftaliDolacak.fillAmount = 0;
                Kaynak.PlayOneShot(Arastirma);
                SeftaliAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            SeftaliDolacakText.transform.parent.gameObject.SetActive(false);
        }
        // The last run block. The label lines below read the stocks and aroma after every block
        // has run, so a run that completes this frame already shows 0.0 tons.
        if (NarAcikMi)
        {
            NarDolacakText.transform.parent.gameObject.SetActive(true);
            NarDolacak.fillAmount += 1 * Time.deltaTime;
            if (NarDolacak.fillAmount == 1)
            {
                NarAroma += NarKG * 30;
                NarDolacak.fillAmount = 0;
                NarKG = 0;
                Kaynak.PlayOneShot(Arastirma);
                NarAcikMi = false;
                TTR.OhaTutorial(4);
            }
        }
        else
        {
            NarDolacakText.transform.parent.gameObject.SetActive(false);
        }
        // The stock label shows tonnes from the kilogram stock, and the aroma label shows
        // millions, both rounded to one decimal: 1500 kg shows 1.5 and 1230000 aroma 1.2.
        LimonKGText.text = (Mathf.Round(LimonKG / 100f) / 10).ToString("F1") + " Tons  LEMON";
        // Mathf.Round rounds halves to the even number. 250000 aroma gives 2.5, which rounds to 2,
        // so the label shows "0.2M". 350000 aroma gives 3.5, which rounds to 4, so it shows
        // "0.4M". Anything under 50000 shows "0.0M".
        LimonAromaT.text = (Mathf.Round(LimonAroma / 100000) / 10).ToString("F1") + "M LEMON AROMA";

        // Each remaining pair uses the lemon formulas unchanged, and only the label suffix
        // differs. 250 kg gives 2.5, which rounds to 2 and shows "0.2 Tons".
        PortakalKGText.text = (Mathf.Round(PortakalKG / 100f) / 10).ToString("F1") + " Tons Orange";
        PortakalAromaT.text = (Mathf.Round(PortakalAroma / 100000) / 10).ToString("F1") + "M Orange AROMA";
        GreyfurtKGText.text = (Mathf.Round(GreyfurtKG / 100f) / 10).ToString("F1") + " Tons GF";
        GreyfurtAromaT.text = (Mathf.Round(GreyfurtAroma / 100000) / 10).ToString("F1") + "M GF AROMA";

        AnanasKGText.text = (Mathf.Round(AnanasKG / 100f) / 10).ToString("F1") + " Tons PA";
        AnanasAromaT.text = (Mathf.Round(AnanasAroma / 100000) / 10).ToString("F1") + "M PA AROMA";
        BogurtlenKGText.text = (Mathf.Round(BogurtlenKG / 100f) / 10).ToString("F1") + " Tons BB";
        BogurtlenAromaT.text = (Mathf.Round(BogurtlenAroma / 100000) / 10).ToString("F1") + "M BB AROMA";
        CilekKGText.text = (Mathf.Round(CilekKG / 100f) / 10).ToString("F1") + " Tons SB";
        CilekAromaT.text = (Mathf.Round(CilekAroma / 100000) / 10).ToString("F1") + "M SB AROMA";
        KirazKGText.text = (Mathf.Round(KirazKG / 100f) / 10).ToString("F1") + " Tons CHERRY";
        KirazAromaT.text = (Mathf.Round(KirazAroma / 100000) / 10).ToString("F1") + "M CHERRY AROMA";
        // These labels use the current fields each frame, even for fruits whose panel is hidden.
        KarpuzKGText.text = (Mathf.Round(KarpuzKG / 100f) / 10).ToString("F1") + " Tons WM";
        KarpuzAromaT.text = (Mathf.Round(KarpuzAroma / 100000) / 10).ToString("F1") + "M WM AROMA";
        ElmaKGText.text = (Mathf.Round(ElmaKG / 100f) / 10).ToString("F1") + " Tons APPLE";
        ElmaAromaT.text = (Mathf.Round(ElmaAroma / 100000) / 10).ToString("F1") + "M APPLE AROMA";
        UzumKGText.text = (Mathf.Round(UzumKG / 100f) / 10).ToString("F1") + " Tons GRAPE";
        UzumAromaT.text = (Mathf.Round(UzumAroma / 100000) / 10).ToString("F1") + "M GRAPE AROMA";
        SeftaliKGText.text = (Mathf.Round(SeftaliKG / 100f) / 10).ToString("F1") + " Tons PEACH";
        SeftaliAromaT.text = (Mathf.Round(SeftaliAroma / 100000) / 10).ToString("F1") + "M PEACH AROMA";
        ArmutKGText.text = (Mathf.Round(ArmutKG / 100f) / 10).ToString("F1") + " Tons PEAR";
        ArmutAromaT.text = (Mathf.Round(ArmutAroma / 100000) / 10).ToString("F1") + "M PEAR AROMA";
        NarKGText.text = (Mathf.Round(NarKG / 100f) / 10).ToString("F1") + " Tons PG";
        NarAromaT.text = (Mathf.Round(NarAroma / 100000) / 10).ToString("F1") + "M PG AROMA";


    }


    /// <summary>
    /// Shows the lemon panel and hides the other twelve. Every panel is set explicitly, so the
    /// result does not depend on which panel was open before. Clicking the open panel again replays
    /// Tikirti and leaves it open.
    /// </summary>
    public void LimonPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(true);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    /// <summary>
    /// Every PaneliAc method has the same shape: its own panel is set to true and the twelve others
    /// to false.
    /// </summary>
    public void PortakalPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(true);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    public void GreyfurtPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(true);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    public void AnanasPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(true);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    public void BogurtlenPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(true);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    public void CilekPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(true);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    /// <summary>
    /// Hiding the other panels does not touch any running flag, so runs continue and their displays
    /// keep updating while their panels are hidden.
    /// </summary>
    public void KirazPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(true);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    public void KarpuzPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(true);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    public void ElmaPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(true);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    public void UzumPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(true);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    public void SeftaliPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(true);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(false);
    }
    public void ArmutPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(true);
        NarPaneli.SetActive(false);
    }
    /// <summary>
    /// The last panel method. A new fruit would need its own hide line here and in each method
    /// above.
    /// </summary>
    public void NarPaneliAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        LimonPaneli.SetActive(false);
        PortakalPaneli.SetActive(false);
        GreyfurtPaneli.SetActive(false);
        AnanasPaneli.SetActive(false);
        BogurtlenPaneli.SetActive(false);
        CilekPaneli.SetActive(false);
        KirazPaneli.SetActive(false);
        KarpuzPaneli.SetActive(false);
        ElmaPaneli.SetActive(false);
        UzumPaneli.SetActive(false);
        SeftaliPaneli.SetActive(false);
        ArmutPaneli.SetActive(false);
        NarPaneli.SetActive(true);
    }


    /// <summary>
    /// Starts a lemon run when the stock is above 0. A second call during a run sets the flag again
    /// and does not restart the fill, but it still plays Tikirti and calls Mission4 again. Mission4
    /// is called on both branches. The only difference is whether AG.LevelAl runs first.
    /// </summary>
    public void LimonOzutle()
    {
        if (LimonKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            LimonAcikMi = true;
            // Level is read from whichever AnimGorev Update assigned last. LevelAl runs before
            // Mission4 when the level is 4.
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            // With a stock of 0 or less, only the Hata sound plays. The flag and the counters stay
            // unchanged.
            Kaynak.PlayOneShot(Hata);
        }
    }
    /// <summary>
    /// Orange uses the lemon start rules: the stock must be above 0, and Mission4 is called on each
    /// accepted call.
    /// </summary>
    public void PortakalOzutle()
    {
        if (PortakalKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            PortakalAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }

    public void GreyfurtOzutle()
    {
        if (GreyfurtKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            GreyfurtAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    /// <summary>
    /// The stock is not spent here. It is read and zeroed only when Update completes the run.
    /// </summary>
    public void AnanasOzutle()
    {
        if (AnanasKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            AnanasAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    public void BogurtlenOzutle()
    {
        if (BogurtlenKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            BogurtlenAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    public void CilekOzutle()
    {
        if (CilekKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            CilekAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    public void KirazOzutle()
    {
        if (KirazKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            KirazAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    /// <summary>
    /// A watermelon call during a running watermelon run still takes the level check again, so
    /// LevelAl can run once per accepted call while Level is 4.
    /// </summary>
    public void KarpuzOzutle()
    {
        if (KarpuzKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            KarpuzAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    public void ElmaOzutle()
    {
        if (ElmaKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            ElmaAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    public void UzumOzutle()
    {
        if (UzumKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            UzumAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    /// <summary>
    /// Peach follows the same start rules and, unlike the other fruits, also turns on the Aroma
    /// toggle on Gorevler.
    /// </summary>
    public void SeftaliOzutle()
    {
        if (SeftaliKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            SeftaliAcikMi = true;
            // Only the peach extraction sets this toggle, on the inspector-assigned Gorevler.
            Gorevler.Aroma.isOn = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    public void ArmutOzutle()
    {
        if (ArmutKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            ArmutAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }
    /// <summary>
    /// The last start method. It is identical in shape to the others, and its flag is handled by
    /// the Nar block in Update.
    /// </summary>
    public void NarOzutle()
    {
        if (NarKG > 0)
        {
            Kaynak.PlayOneShot(Tikirti);
            NarAcikMi = true;
            if (AG.Level == 4)
            {
                AG.LevelAl();
                BS.Mission4();
            }
            else
            {
                BS.Mission4();
            }
        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }

}
