/*
 * Drives an outliner list and three toggle buttons. Update turns on the first DolulukSayisi boxes,
 * up to six. It also paints each button red while its flag is set and blue otherwise. MarketVoid,
 * FabrikaVoid and DigerVoid flip those flags with a click sound, and OutlinerAc and OutlinerKapat
 * swap the open and closed views.
 */
using UnityEngine;
using UnityEngine.UI;
public class Outliner : MonoBehaviour
{
    public GameObject[] OutlinerBoxesGJ;

    public int DolulukSayisi;

    public Sprite Kirmizi, Mavi;

    public Button MarketButonu;
    public bool MarketBoolu;

    public Button FabrikaButonu;
    public bool FabrikaBoolu;

    public Button DigerButonlar;
    public bool DigerBoollar;

    public AudioClip Tikirti;
    public AudioSource Kaynak;

    public GameObject OutlinerAcik, OutlinerKapali;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // At 7 or more, KutulariAc is skipped, and boxes it has already turned on stay on.
        if(DolulukSayisi < 7)
        {
            KutulariAc();
        }

        // Each flag is read again every frame, so a toggle's colour changes on the next Update
        // after the click.
        if(MarketBoolu)
        {
            MarketButonu.image.sprite = Kirmizi;
        }
        if(!MarketBoolu)
        {
            MarketButonu.image.sprite = Mavi;
        }

        if(DigerBoollar)
        {
            DigerButonlar.image.sprite = Kirmizi;
        }
        if(!DigerBoollar)
        {
            DigerButonlar.image.sprite = Mavi;
        }

        if(FabrikaBoolu)
        {
            FabrikaButonu.image.sprite = Kirmizi;
        }
        if(!FabrikaBoolu)
        {
            FabrikaButonu.image.sprite = Mavi;
        }
    }
    /// <summary>
    /// Only ever activates boxes and never hides them, so lowering DolulukSayisi leaves earlier
    /// boxes on. For example, a value of 3 turns on indices 0 to 2. Any value above 5 needs at
    /// least six entries in OutlinerBoxesGJ.
    /// </summary>
    void KutulariAc()
    {
        if(DolulukSayisi>0)
        {
            OutlinerBoxesGJ[0].SetActive(true);
        }
        if(DolulukSayisi>1)
        {
            OutlinerBoxesGJ[1].SetActive(true);
        }
        if(DolulukSayisi>2)
        {
            OutlinerBoxesGJ[2].SetActive(true);
        }
        if(DolulukSayisi>3)
        {
            OutlinerBoxesGJ[3].SetActive(true);
        }
        if(DolulukSayisi>4)
        {
            OutlinerBoxesGJ[4].SetActive(true);
        }
        if(DolulukSayisi>5)
        {
            OutlinerBoxesGJ[5].SetActive(true);
        }
    }

    public void MarketVoid()
    {
        Kaynak.PlayOneShot(Tikirti);
        MarketBoolu = !MarketBoolu;
    }
    public void FabrikaVoid()
    {
        Kaynak.PlayOneShot(Tikirti);
        FabrikaBoolu = !FabrikaBoolu;
    }
    public void DigerVoid()
    {
        Kaynak.PlayOneShot(Tikirti);
        DigerBoollar = !DigerBoollar;
    }

    public void OutlinerAc()
    {
        Kaynak.PlayOneShot(Tikirti);
        OutlinerAcik.SetActive(true);
        OutlinerKapali.SetActive(false);
    }
    public void OutlinerKapat()
    {
        Kaynak.PlayOneShot(Tikirti);
        OutlinerKapali.SetActive(true);
        OutlinerAcik.SetActive(false);
    }
}
