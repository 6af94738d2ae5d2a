/*
 * Runs a repeating bank loan. BorcAlV pays BorcMiktari into Company.Para and starts a countdown.
 * Update lowers GunSayisi by one each time GunGecti is raised, and once the count reaches zero it
 * pauses the game and shows the Banka panel. BorcVerV charges Total, then doubles both amounts for
 * the next loan. Company and zaman come from the Kamera object and Diller from the object named
 * Demo, so Start must run before Update uses them.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Banking : MonoBehaviour {

    public GameObject Kamera;

    public bool BorcAktifMi;
    public int BorcMiktari;
    public int GunSayisi;
    public int Faiz;
    public int Total;

    public TextMeshProUGUI GunText;

    zaman zmn;
    Company cmp;
    Diller dl;

    public GameObject BorcAl;
    public GameObject BorcuOde;

    public AudioSource Kaynak;
    public AudioClip ParaSesi;
    public AudioClip Tikirti;
    public AudioClip Hata;
    void Start () {
        zmn = Kamera.GetComponent<zaman>();
        cmp = Kamera.GetComponent<Company>();
        dl = GameObject.Find("Demo").GetComponent<Diller>();
    }

    public bool GunGecti;

    void Update () {

        // The "#,##0" format groups thousands and drops decimals, so 1234567 shows as $1,234,567.
        BorcMiktariT.text = "$" + BorcMiktari.ToString("#,##0");
        OdecenekPara.text = "$" + Total.ToString("#,##0");

        if (BorcAktifMi == true) {
            BankaText.color = Renkler[1];
        }
        else {
            BankaText.color = Renkler[0];
        }

        // While a loan is active and GunSayisi is not negative, the two Borc1Borc2 objects stay
        // hidden. Otherwise they reappear only once zmn.ay passes 13.
        if (GunSayisi >= 0 && BorcAktifMi == true && Borc1Borc2[0] != null) {
            Borc1Borc2[0].SetActive(false);
            Borc1Borc2[1].SetActive(false);
        }
        else if(zmn.ay > 13) {
            Borc1Borc2[0].SetActive(true);
            Borc1Borc2[1].SetActive(true);
        }

        // This runs every frame while the count is at or below zero. The game stays paused and the
        // panel reopens until BorcVerV clears BorcAktifMi.
        if (GunSayisi <= 0 && BorcAktifMi == true) {
            cmp.ZamanHizi = 0;
            Banka.SetActive(true);
        }

        // GunGecti is a one-shot flag. Clearing it here gives one decrement per raised flag, not
        // one per frame.
        if (GunGecti == true && BorcAktifMi == true) {
            GunSayisi -= 1;
            GunGecti = false;
        }

        if (dl.Dil == 0) {
            GunText.text = GunSayisi + " days";
        }

        if (dl.Dil == 1) {
            GunText.text = GunSayisi + " gün";
        }

        if (dl.Dil == 2) {
            GunText.text = GunSayisi + " tage";
        }
    }

    public GameObject Banka;
    public GameObject[] Borc1Borc2;

    public Text BankaText;
    public TextMeshProUGUI BorcMiktariT;
    public TextMeshProUGUI OdecenekPara;
    public Color[] Renkler;

    public void BorcAlV() {
        // Dropping a flag that was raised before the loan keeps that day from counting against the
        // new loan.
        GunGecti = false;
        BorcAl.SetActive(false);
        BorcuOde.SetActive(true);
        cmp.Para += BorcMiktari;
        BorcAktifMi = true;
        Kaynak.PlayOneShot(ParaSesi);
    }

    public void BorcVerV() {
        // Repayment is all or nothing. With too little money, only the error sound plays and no
        // state changes.
        if (cmp.Para >= Total) {
            GunSayisi = 365;
            BorcAl.SetActive(true);
            BorcuOde.SetActive(false);
            cmp.Para -= Total;
            // Each repayment doubles the next offer. For example, a 10,000 loan owing 12,000
            // becomes 20,000 owing 24,000.
            BorcMiktari *= 2;
            Total *= 2;
            BorcAktifMi = false;
            Kaynak.PlayOneShot(ParaSesi);
        }
        else {
            Kaynak.PlayOneShot(Hata);
        }
    }
}
