/*
 * Runs a bank panel with two fixed-term deposit slots and one loan. ParayiYatir fills slot 1
 * first, and slot 2 only while slot 1 is in use; it takes the deposit from Company.Para and stores
 * the payout with interest. Slot1Cek and Slot2Cek pay a slot out once its days are 0. KrediCek
 * adds a loan to Para and records it in BorcMiktariFloat, which BorcuOde lowers. Update derives
 * Borc, the slot flags, the rate and all texts each frame; nothing here counts the days down.
 */
using UnityEngine;
using UnityEngine.UI;

public class Banka : MonoBehaviour {

    /// <summary>
    /// Percent added to a deposit. Update sets it each frame from YatirimSuresi: 1 for option 0 and
    /// 13 for option 1.
    /// </summary>
    public int Faiz;
    public Text FaizT;

    public InputField YatirimMiktari;
    public Dropdown YatirimSuresi;

    public bool Slot1;
    public Text Slot1ParaT;
    public int Slot1Para;
    /// <summary>
    /// Days left on slot 1, set to 30 or 365 by ParayiYatir. The slot can be paid out when this is
    /// below 1.
    /// </summary>
    public int Slot1Zaman;
    public Text Slot1ZamanT;
    public Toggle Slot1Cekilebilir;

    public bool Slot2;
    public Text Slot2ParaT;
    public int Slot2Para;
    public int Slot2Zaman;
    public Text Slot2ZamanT;
    public Toggle Slot2Cekilebilir;

    /// <summary>
    /// Update recomputes this each frame as BorcMiktariFloat &gt; 1000, so after KrediCek sets it,
    /// it stays true only while more than 1000 is owed.
    /// </summary>
    public bool Borc;
    public int BorcMiktari;
    public float BorcMiktariFloat;
    public Text BorcMiktariT;
    public int FaizMiktari;
    public Text FaizMiktariT;
    public InputField KrediMiktari;

    public GameObject BankaGO;

    public AudioClip Tiklama1;
    public AudioClip Para;
    public AudioClip Hata;
    public AudioSource Source;

    public GameObject Kamera;
    private Company cmp;


    public GameObject BorcBolumu;
    public GameObject BorcOde;
    public InputField odememiktari;

    // Use this for initialization
        void Start () {
        cmp = Kamera.GetComponent<Company>();
        Slot1 = false;
	}
	
	// Update is called once per frame
	void Update () {
        // For example, repaying a 10000 loan down to 1000 clears Borc and hides BorcBolumu, after
        // which KrediCek accepts a new loan.
        if(BorcMiktariFloat > 1000)
        {
            Borc = true;
        }
        else
        {
            Borc = false;
        }

        // BorcMiktari is only the truncated copy used for display; payments change
        // BorcMiktariFloat.
        BorcMiktari = (int)BorcMiktariFloat;
        
        if (Borc)
        {
            BorcBolumu.SetActive(true);

        }
        else
        {
            BorcBolumu.SetActive(false);

        }
        FaizMiktariT.text ="%"+ FaizMiktari +"/month";
        BorcMiktariT.text = BorcMiktari.ToString();
        FaizT.text ="%" + Faiz.ToString();

        // A slot stays in use after its days run out and reads as withdrawable until Slot1Cek or
        // Slot2Cek pays it out.
        if(Slot1Zaman > 0)
        {
            Slot1ZamanT.text = Slot1Zaman + " days left";
            Slot1 = true;
        }
        else
        {
            Slot1ZamanT.text = "WİTHDRAW";

        }
        Slot1ParaT.text = Slot1Para + "$";

        if (Slot1Zaman > 0)
        {

            Slot1Cekilebilir.isOn = false;



        }
        else
        {
           Slot1Cekilebilir.isOn = true;


        }

        if (Slot1)
        {
            Slot1ParaT.gameObject.SetActive(true);
            Slot1ZamanT.gameObject.SetActive(true);
            Slot1Cekilebilir.gameObject.SetActive(true);
        }
        else
        {
            Slot1ParaT.gameObject.SetActive(false);
            Slot1ZamanT.gameObject.SetActive(false);
            Slot1Cekilebilir.gameObject.SetActive(false);
            // Once slot 1 is paid out, it loses its money and days.
            Slot1Para = 0;
            Slot1Zaman = 0;
       }


        // Dropdown values other than 0 and 1 leave Faiz at its last value.
        if (YatirimSuresi.value == 0)
        {
            Faiz = 1;
        }

        if (YatirimSuresi.value == 1)
        {
            Faiz = 13;
        }

        if (Slot2Zaman > 0)
        {
            Slot2 = true;
            Slot2ZamanT.text = Slot2Zaman + " days left";
        }
        else
        {
            Slot2ZamanT.text = "WİTHDRAW";
        }
        Slot2ParaT.text = Slot2Para + "$";

        if (Slot2Zaman > 0)
        {

            Slot2Cekilebilir.isOn = false;



        }
        else
        {
            Slot2Cekilebilir.isOn = true;

        }

        if (Slot2)
        {
            Slot2ParaT.gameObject.SetActive(true);
            Slot2ZamanT.gameObject.SetActive(true);
            Slot2Cekilebilir.gameObject.SetActive(true);
        }
        else
        {
            Slot2ParaT.gameObject.SetActive(false);
            Slot2ZamanT.gameObject.SetActive(false);
            Slot2Cekilebilir.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// The amount must be above 10000 and no more than Company.Para. The payout divides by 100 in
    /// integers first, so the last two digits are dropped: 25050 at Faiz 13 gives 250 * 113 =
    /// 28250. Option 0 gives 30 days, and any other option gives 365.
    /// </summary>
    public void ParayiYatir()
    {
        // int.Parse throws a FormatException on empty or non-numeric text. With both slots in use
        // neither branch matches, and Hata plays.
        if(Slot1 && !Slot2 && Kamera.GetComponent<Company>().Para >= int.Parse(YatirimMiktari.text) && int.Parse(YatirimMiktari.text) > 10000)
        {
            Slot2 = true;
            Slot2Para = (int.Parse(YatirimMiktari.text) / 100) * (100 + Faiz);
           if(YatirimSuresi.value == 0)
            {
                Slot2Zaman = 30;
            }
            else
            {
                Slot2Zaman = 365;
            }
            Kamera.GetComponent<Company>().Para -= int.Parse(YatirimMiktari.text);
            Source.PlayOneShot(Para);
        }
        else if (!Slot1 && Kamera.GetComponent<Company>().Para >= int.Parse(YatirimMiktari.text) && int.Parse(YatirimMiktari.text) > 10000)
        {
            Slot1 = true;
            Slot1Para = (int.Parse(YatirimMiktari.text) / 100) * (100 + Faiz);
            if (YatirimSuresi.value == 0)
            {
                Slot1Zaman = 30;
            }
            else
            {
                Slot1Zaman = 365;
            }
            Kamera.GetComponent<Company>().Para -= int.Parse(YatirimMiktari.text);
            Source.PlayOneShot(Para);
        }
        else
        {
            Source.PlayOneShot(Hata);
        }

    }

    public void BankayiKapat()
    {
        Source.PlayOneShot(Tiklama1);
        BankaGO.SetActive(false);
        
    }
    public void Slot1Cek()
    {
        // Slot1 must be set, so a second call after the payout plays Hata instead of paying twice.
        // Clearing Slot1 lets the next Update zero the slot's money and days.
        if(Slot1Zaman < 1 && Slot1)
        {
            Kamera.GetComponent<Company>().Para += Slot1Para;
            Source.PlayOneShot(Para);
            Slot1 = false;

        }
        else
        {
            Source.PlayOneShot(Hata);
        }
        
    }
    public void Slot2Cek()
    {
        if (Slot2Zaman < 1 && Slot2)
        {
            Kamera.GetComponent<Company>().Para += Slot2Para;
            Source.PlayOneShot(Para);
            Slot2 = false;
        }
        else
        {
            Source.PlayOneShot(Hata);
        }
        
    }

    /// <summary>
    /// Works only when Borc is false. Amounts below 10000 play Hata, amounts from 10000 up to
    /// cmp.SirketDegeri are paid out, and a larger amount does nothing. The new amount replaces
    /// BorcMiktariFloat rather than adding to it.
    /// </summary>
    public void KrediCek()
    {
        if(!Borc && int.Parse(KrediMiktari.text) < 10000)
        {
            Source.PlayOneShot(Hata);
        }

        if (!Borc && int.Parse(KrediMiktari.text) >= 10000 && int.Parse(KrediMiktari.text) <= cmp.SirketDegeri)
        {
            Kamera.GetComponent<Company>().Para += int.Parse(KrediMiktari.text);
            BorcMiktariFloat = int.Parse(KrediMiktari.text);
            Borc = true;
            Source.PlayOneShot(Para);
        }


    }

    public void BorcOdemePaneli()
    {
        BorcOde.SetActive(true);
    }

    /// <summary>
    /// The payment may not exceed Para or the remaining debt. For example, with 3000 owed, paying
    /// 5000 plays Hata and changes nothing.
    /// </summary>
    public void BorcuOde()
    {
        if(Kamera.GetComponent<Company>().Para >= int.Parse(odememiktari.text) && BorcMiktariFloat >= int.Parse(odememiktari.text))
        {
            BorcMiktariFloat -= int.Parse(odememiktari.text);
            Kamera.GetComponent<Company>().Para -= int.Parse(odememiktari.text);
            BorcOde.SetActive(false);
            Source.PlayOneShot(Tiklama1);
        }
        else
        {
            Source.PlayOneShot(Hata);
        }
    }
}
