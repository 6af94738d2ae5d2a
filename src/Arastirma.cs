/*
 * Tracks research points and three research lines, each stored only as a level integer
 * (IcecekArastirmaSeviyesi, CasuslukArastirmaSeviyesi, PazarlamaArastirmaSeviyesi). The three
 * ...ArastirmasiYap handlers work as a two-click confirm: the first click arms a line, and a
 * second click on the same line spends a full 100 points to raise that level and report the
 * mission step. Every frame Update rebuilds the research buttons and locks from those levels
 * alone. It also pushes unlock flags into icecek, icecekk, nm and prestijspawn, and shows research
 * points and market share as percentages. Start must run first, because Update and the handlers
 * use the components it caches from Kamera.
 */
using UnityEngine;
using UnityEngine.UI;

public class Arastirma : MonoBehaviour {
    /// <summary>
    /// Research points. Each completed research needs at least 100 and resets them to 0, Update
    /// caps them at 100, and the text shows them as a whole-number percent.
    /// </summary>
    public float arastirmapuani;
    /// <summary>
    /// Update recomputes this every frame as the sum of the three levels, so any value set from
    /// outside lasts one frame at most.
    /// </summary>
    public float ArastirmaSayisi = 1;

    public AudioClip Tiklama;
    public AudioClip Hata;
    public AudioSource Kaynak;

    public GameObject Kamera;

    public Company Sirket;
    public FactoryInfo Fabrika;
    public IcecekUretme icecek;

    public AudioClip ArastirmaSesi;

    public UlasimAraclari Ulasim;
    public GameObject PrestijPrefab;

    public PrestijTopla Prestij;


    public Gorevler Gorevler;

    public Image ArastirmaPuaniImage;
    public Text ArastirmaPuaniText;

    public float eksi;
    
    public Image PazarPayiImage;
    public Text PazarPayiText;

    /// <summary>
    /// Update handles levels 0 to 4 for this line. Any other value matches no case, so the buttons
    /// and flags stay as the last matching frame left them.
    /// </summary>
    public int IcecekArastirmaSeviyesi;
    public GameObject[] IcecekButonlari;
    public Button[] IcecekButonlariB;
    /// <summary>
    /// 0 means no line is armed, and only a successful research sets it back to 0. With too few
    /// points the line stays armed, so the next click on it retries at once.
    /// </summary>
    public float doubleclick;
    public bool doubledouble;

    /// <summary>
    /// Update handles levels 0 to 5 for this line.
    /// </summary>
    public int CasuslukArastirmaSeviyesi;
    public GameObject[] CasuslukButonlari;
    public Button[] CasuslukButonlariB;

    /// <summary>
    /// Update handles levels 0 to 5 for this line.
    /// </summary>
    public int PazarlamaArastirmaSeviyesi;
    public GameObject[] PazarlamaButonlari;
    public Button[] PazarlamaButonlariB;

    private PrestijTopla PS;
    private PrestijSpawn prestijspawn;
    private zaman Zaman;
    private NeededMaterials nm;
    private GameStart gs;
    public Sprite Mavi;
    /// <summary>
    /// Start sets this to 1, and Update changes it only in marketing case 5, where it becomes 1.1.
    /// </summary>
    public float RM4F;

    /// <summary>
    /// Update sets these to true as the marketing level reaches them and never sets them to false.
    /// Level 3 already sets ResearchMarketing5, before ResearchMarketing3 (level 4) and
    /// ResearchMarketing4 (level 5).
    /// </summary>
    public bool ResearchMarketing1;
    public bool ResearchMarketing2;
    public bool ResearchMarketing3;
    public bool ResearchMarketing4;
    public bool ResearchMarketing5;

    /// <summary>
    /// Update sets these to true from the espionage level: level n sets flags 1 to n.
    /// </summary>
    public bool ResearchIndustrial1;
    public bool ResearchIndustrial2;
    public bool ResearchIndustrial3;
    public bool ResearchIndustrial4;
    public bool ResearchIndustrial5;

    private IcecekUretimi icecekk;

    /// <summary>
    /// Update re-reads this every frame from the first entry of gs.Ulkeler, so any value given in
    /// the Inspector is replaced.
    /// </summary>
    public AnimGorev AG;
    public GameObject X;
    private Basarimlar BS;

    /// <summary>
    /// The marketing level drives indices 0 and 1, and the espionage level drives index 2.
    /// </summary>
    public GameObject[] Kilitler;


    // Use this for initialization
    void Start () {
        BS = Kamera.GetComponent<Basarimlar>();
        RM4F = 1;
		gs = Kamera.GetComponent<GameStart>();
		prestijspawn = Kamera.GetComponent<PrestijSpawn>();
		PS = Kamera.GetComponent<PrestijTopla>();
        Zaman = Kamera.GetComponent<zaman>();
        nm = Kamera.GetComponent<NeededMaterials>();
        // These public fields are overwritten from Kamera, so references set in the Inspector do
        // not survive Start.
        Gorevler = Kamera.GetComponent<Gorevler>();
        Sirket = Kamera.GetComponent<Company>();
        Fabrika = Kamera.GetComponent<FactoryInfo>();
        icecek = Kamera.GetComponent<IcecekUretme>();
        Ulasim = Kamera.GetComponent<UlasimAraclari>();
        icecekk = Kamera.GetComponent<IcecekUretimi>();
       eksi =0.9f;
    }
	
	// Update is called once per frame
	void Update () {
        // gs.Ulkeler[0] must carry an Ulke whose X has an AnimGorev. The research handlers call
        // AG, so they rely on Update having run at least once.
        AG = gs.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();
        ArastirmaSayisi = PazarlamaArastirmaSeviyesi + CasuslukArastirmaSeviyesi + IcecekArastirmaSeviyesi;
        // f0 rounds to a whole number, so 57.6 shows as %58.
        ArastirmaPuaniText.text = "%" + arastirmapuani.ToString("f0");

        // Each case repeats every effect of the lower levels, so the panel follows from the level
        // alone. For example, at level 2 buttons 0 to 2 are shown, buttons 0 and 1 are locked and
        // set to Mavi, and button 2 stays clickable as the next research.
        switch (IcecekArastirmaSeviyesi)
        {
            case 0:
                IcecekButonlari[0].SetActive(true);
                break;

            case 1:
                IcecekButonlari[0].SetActive(true);
                icecek.IcecekArastirma1 = true;
                IcecekButonlari[1].SetActive(true);
                IcecekButonlariB[0].interactable = false;
                IcecekButonlariB[0].image.sprite = Mavi;
                break;
            case 2:
                IcecekButonlari[0].SetActive(true);
                icecek.IcecekArastirma1 = true;
                icecek.IcecekArastirma2 = true;
                IcecekButonlari[1].SetActive(true);
                IcecekButonlariB[0].interactable = false;
                IcecekButonlariB[0].image.sprite = Mavi;
                // From level 2 on, KatkiMaddesiArastirma is 0.1 and KafeinFlo is 1. Level 3 adds
                // TatlandiriciFlo, and level 4 adds KoruyucuFlo and nm.MaliyetArastirmasi.
                icecek.KatkiMaddesiArastirma = 0.1f;
                IcecekButonlari[2].SetActive(true);
                IcecekButonlariB[1].interactable = false;
                IcecekButonlariB[1].image.sprite = Mavi;
                icecekk.KafeinFlo = 1;
                break;
            case 3:
                IcecekButonlari[0].SetActive(true);
                icecek.IcecekArastirma1 = true;
                icecek.IcecekArastirma2 = true;
                icecek.IcecekArastirma3 = true;
                IcecekButonlari[1].SetActive(true);
                IcecekButonlariB[0].interactable = false;
                IcecekButonlariB[0].image.sprite = Mavi;
                IcecekButonlari[2].SetActive(true);
                IcecekButonlariB[1].interactable = false;
                IcecekButonlariB[1].image.sprite = Mavi;
                IcecekButonlariB[2].image.sprite = Mavi;
                IcecekButonlari[3].SetActive(true);
                IcecekButonlariB[2].interactable = false;
                icecek.KatkiMaddesiArastirma = 0.1f;
                icecekk.KafeinFlo = 1;
                icecekk.TatlandiriciFlo = 1;


                break;
            case 4:
                IcecekButonlari[0].SetActive(true);
                icecek.IcecekArastirma1 = true;
                icecek.IcecekArastirma2 = true;
                icecek.IcecekArastirma3 = true;
                nm.MaliyetArastirmasi = true;
                IcecekButonlari[1].SetActive(true);
                IcecekButonlariB[0].interactable = false;
                IcecekButonlariB[0].image.sprite = Mavi;
                IcecekButonlari[2].SetActive(true);
                IcecekButonlariB[1].interactable = false;
                IcecekButonlariB[1].image.sprite = Mavi;
                IcecekButonlariB[2].image.sprite = Mavi;
                IcecekButonlari[3].SetActive(true);
                IcecekButonlariB[2].interactable = false;
                IcecekButonlariB[3].image.sprite = Mavi;
                // At level 4, buttons 0 to 3 are all locked and set to Mavi.
                IcecekButonlariB[3].interactable = false;
                icecek.KatkiMaddesiArastirma = 0.1f;
                icecekk.KafeinFlo = 1;
                icecekk.TatlandiriciFlo = 1;
                icecekk.KoruyucuFlo = 1;
                break;

        }


        // Kilitler[2] is hidden at levels 0 to 4 and shown only at level 5.
        switch (CasuslukArastirmaSeviyesi)
        {
            case 0:
                CasuslukButonlari[0].SetActive(true);
                Kilitler[2].SetActive(false);
                break;
            case 1:
                CasuslukButonlari[0].SetActive(true);
                CasuslukButonlari[1].SetActive(true);
                ResearchIndustrial1 = true;
                CasuslukButonlariB[0].interactable = false;
                CasuslukButonlariB[0].image.sprite = Mavi;
                Kilitler[2].SetActive(false);
                break;

            case 2:
                CasuslukButonlari[0].SetActive(true);
                CasuslukButonlari[1].SetActive(true);
                ResearchIndustrial1 = true;
                ResearchIndustrial2 = true;
                CasuslukButonlariB[0].interactable = false;
                CasuslukButonlariB[0].image.sprite = Mavi;
                CasuslukButonlari[2].SetActive(true);
                CasuslukButonlariB[1].interactable = false;
                CasuslukButonlariB[1].image.sprite = Mavi;
                Kilitler[2].SetActive(false);
                break;
            case 3:
                CasuslukButonlari[0].SetActive(true);
                CasuslukButonlari[1].SetActive(true);
                ResearchIndustrial1 = true;
                ResearchIndustrial2 = true;
                ResearchIndustrial3 = true;
                CasuslukButonlariB[0].interactable = false;
                CasuslukButonlariB[0].image.sprite = Mavi;
                CasuslukButonlari[2].SetActive(true);
                CasuslukButonlariB[1].interactable = false;
                CasuslukButonlariB[1].image.sprite = Mavi;
                CasuslukButonlariB[2].image.sprite = Mavi;
                CasuslukButonlariB[2].interactable = false;
                Kilitler[2].SetActive(false);
                break;
            case 4:
                CasuslukButonlari[0].SetActive(true);
                CasuslukButonlari[1].SetActive(true);
                ResearchIndustrial1 = true;
                ResearchIndustrial2 = true;
                ResearchIndustrial3 = true;
                ResearchIndustrial4 = true;
                CasuslukButonlariB[0].interactable = false;
                CasuslukButonlariB[0].image.sprite = Mavi;
                CasuslukButonlari[2].SetActive(true);
                CasuslukButonlariB[1].interactable = false;
                CasuslukButonlariB[1].image.sprite = Mavi;
                CasuslukButonlari[3].SetActive(true);
                CasuslukButonlariB[2].image.sprite = Mavi;
                CasuslukButonlariB[2].interactable = false;
                CasuslukButonlariB[3].interactable = false;
                CasuslukButonlariB[3].image.sprite = Mavi;
                Kilitler[2].SetActive(false);
                break;
            case 5:
                CasuslukButonlari[0].SetActive(true);
                CasuslukButonlari[1].SetActive(true);
                ResearchIndustrial1 = true;
                ResearchIndustrial2 = true;
                ResearchIndustrial3 = true;
                ResearchIndustrial4 = true;
                ResearchIndustrial5 = true;
                CasuslukButonlariB[0].interactable = false;
                CasuslukButonlariB[0].image.sprite = Mavi;
                CasuslukButonlari[2].SetActive(true);
                CasuslukButonlariB[1].interactable = false;
                CasuslukButonlariB[1].image.sprite = Mavi;
                CasuslukButonlari[3].SetActive(true);
                CasuslukButonlariB[2].image.sprite = Mavi;
                CasuslukButonlariB[2].interactable = false;
                CasuslukButonlariB[3].interactable = false;
                CasuslukButonlariB[3].image.sprite = Mavi;
                CasuslukButonlariB[4].interactable = false;
                CasuslukButonlariB[4].image.sprite = Mavi;
                Kilitler[2].SetActive(true);
                break;
        }

        // Kilitler[0] and [1] are shown at levels 0 to 2. Level 3 hides Kilitler[0], and level 5
        // hides both. Only case 0 activates button 0; the later cases leave its active state as it
        // already is.
        switch (PazarlamaArastirmaSeviyesi)
        {
            case 0:
                PazarlamaButonlari[0].SetActive(true);
                Kilitler[0].SetActive(true);
                Kilitler[1].SetActive(true);
                break;
            case 1:
                PazarlamaButonlari[1].SetActive(true);
                PazarlamaButonlariB[0].interactable = false;
                PazarlamaButonlariB[0].image.sprite = Mavi;
                ResearchMarketing1 = true;
                Kilitler[0].SetActive(true);
                Kilitler[1].SetActive(true);
                break;

            case 2:
                PazarlamaButonlari[1].SetActive(true);
                PazarlamaButonlariB[0].interactable = false;
                PazarlamaButonlariB[0].image.sprite = Mavi;
                ResearchMarketing1 = true;
                ResearchMarketing2 = true;
                PazarlamaButonlari[2].SetActive(true);
                PazarlamaButonlariB[1].interactable = false;
                PazarlamaButonlariB[1].image.sprite = Mavi;
                Kilitler[0].SetActive(true);
                Kilitler[1].SetActive(true);
                break;
            case 3:
                PazarlamaButonlari[1].SetActive(true);
                PazarlamaButonlariB[0].interactable = false;
                PazarlamaButonlariB[0].image.sprite = Mavi;
                ResearchMarketing1 = true;
                ResearchMarketing2 = true;
                // Level 3 locks button 4 and sets ResearchMarketing5, so that button is finished
                // before buttons 2 and 3.
                ResearchMarketing5 = true;
                PazarlamaButonlari[2].SetActive(true);
                PazarlamaButonlariB[1].interactable = false;
                PazarlamaButonlariB[1].image.sprite = Mavi;
                PazarlamaButonlariB[4].interactable = false;
                PazarlamaButonlariB[4].image.sprite = Mavi;
                Kilitler[0].SetActive(false);
                Kilitler[1].SetActive(true);
                break;
            case 4:
                PazarlamaButonlari[1].SetActive(true);
                PazarlamaButonlariB[0].interactable = false;
                PazarlamaButonlariB[0].image.sprite = Mavi;
                ResearchMarketing1 = true;
                ResearchMarketing2 = true;
                ResearchMarketing3 = true;
                ResearchMarketing5 = true;
                PazarlamaButonlari[2].SetActive(true);
                PazarlamaButonlariB[1].interactable = false;
                PazarlamaButonlariB[1].image.sprite = Mavi;
                PazarlamaButonlari[3].SetActive(true);
                PazarlamaButonlariB[2].interactable = false;
                PazarlamaButonlariB[2].image.sprite = Mavi;
                PazarlamaButonlariB[4].interactable = false;
                PazarlamaButonlariB[4].image.sprite = Mavi;
                Kilitler[0].SetActive(false);
                Kilitler[1].SetActive(true);
                break;
            case 5:
                PazarlamaButonlari[1].SetActive(true);
                PazarlamaButonlariB[0].interactable = false;
                PazarlamaButonlariB[0].image.sprite = Mavi;
                ResearchMarketing1 = true;
                ResearchMarketing2 = true;
                ResearchMarketing3 = true;
                ResearchMarketing4 = true;
                ResearchMarketing5 = true;
                // This is the only place RM4F becomes 1.1, and it happens only at marketing level
                // 5.
                RM4F = 1.1f;
                PazarlamaButonlari[2].SetActive(true);
                PazarlamaButonlariB[1].interactable = false;
                PazarlamaButonlariB[1].image.sprite = Mavi;
                PazarlamaButonlari[3].SetActive(true);
                PazarlamaButonlariB[2].interactable = false;
                PazarlamaButonlariB[2].image.sprite = Mavi;
                PazarlamaButonlariB[3].interactable = false;
                PazarlamaButonlariB[3].image.sprite = Mavi;
                PazarlamaButonlariB[4].interactable = false;
                PazarlamaButonlariB[4].image.sprite = Mavi;
                Kilitler[0].SetActive(false);
                Kilitler[1].SetActive(false);
                break;
        }
        // Copied every frame, so prestijspawn sees the flag in the same frame that marketing level
        // 1 sets it.
        prestijspawn.ResearchMarketing1 = ResearchMarketing1;


        // At 100 or more the text has no decimals, otherwise one: 100.4 shows %100 and 42.36 shows
        // %42.4.
        if(gs.PazarpayiYuzde >= 100)
        {
            PazarPayiText.text = "%" + gs.PazarpayiYuzde.ToString("F0");
        }
        else
        {
            PazarPayiText.text = "%" + gs.PazarpayiYuzde.ToString("F1");
        }

        // The cap runs after the text was set this frame, so a value such as 104 shows as %104 for
        // one frame before it is clamped.
        if (arastirmapuani >= 100)
        {
            arastirmapuani = 100;
        }

    }
    /// <summary>
    /// Plays the research sound with no checks. The handlers play the same clip themselves on
    /// success.
    /// </summary>
    public void SesCikarUlan()
    {
        Kaynak.PlayOneShot(ArastirmaSesi);
    }
/// <summary>
/// Needs arastirmapuani of at least 100 on the second click. On success it raises the drink level
/// by one, shows Arrow, disarms and empties the points, and Update applies the new level on the
/// next frame. With fewer points it plays Hata.
/// </summary>
public void IcecekArastirmasiYap(GameObject Arrow)
    {
        // doubleclick holds the line that the first click armed (1 drink, 2 espionage, 3
        // marketing), so a click on another line only arms that line.
        if (doubleclick == 1)
        {
            if (arastirmapuani >= 100)
            {
                IcecekArastirmaSeviyesi += 1;
                Kaynak.PlayOneShot(ArastirmaSesi);
                Arrow.SetActive(true);
                doubleclick = 0;
                arastirmapuani = 0;
                // BS.Mission8 runs on every completed research, and AG.LevelAl runs before it only
                // while AG.Level is 8.
                if (AG.Level == 8)
                {
                    AG.LevelAl();
                    BS.Mission8();

                }
                else
                {
                    BS.Mission8();
                }
            }
            else
            {
                Kaynak.PlayOneShot(Hata);

            }
        }
        else
        {
            doubleclick = 1;
        }
    }
    /// <summary>
    /// Follows the same flow as IcecekArastirmasiYap, armed by value 2, and raises
    /// CasuslukArastirmaSeviyesi. Update's switch handles this level only up to 5.
    /// </summary>
    public void CasuslukArastirmasiYap(GameObject Arrow)
    {
        if (doubleclick == 2)
        {
            if (arastirmapuani >= 100)
            {
                CasuslukArastirmaSeviyesi += 1;
                Kaynak.PlayOneShot(ArastirmaSesi);
                Arrow.SetActive(true);
                doubleclick = 0;
                arastirmapuani = 0;
                
                if (AG.Level == 8)
                {
                    AG.LevelAl();
                    BS.Mission8();

                }
                else
                {
                    BS.Mission8();
                }
            }
            else
            {
                Kaynak.PlayOneShot(Hata);
            }
        }
        else
        {
            doubleclick = 2;   

        }
       
    }
    /// <summary>
    /// Same two-step confirm and 100-point cost as the other research lines, but raises the marketing level.
    /// </summary>
    public void MarketingArastirmasiYap(GameObject Arrow)
    {
        // Value 3 arms this line, and Update's switch covers marketing levels 0 to 5.
        if (doubleclick == 3)
        {
            if (arastirmapuani >= 100)
            {
                PazarlamaArastirmaSeviyesi += 1;
                Kaynak.PlayOneShot(ArastirmaSesi);
                Arrow.SetActive(true);
                doubleclick = 0;
                arastirmapuani = 0;

                if (AG.Level == 8)
                {
                    AG.LevelAl();
                    BS.Mission8();

                }
                else
                {
                    BS.Mission8();
                }
            }
            else
            {
                Kaynak.PlayOneShot(Hata);
            }
        }
        else
        {
            doubleclick = 3;
        }
    }
}
