/*
 * Checks a wholesale sales offer every frame. Update parses price, amount and duration from input
 * fields and colours price and amount green or red against VerilecekPara and a fixed demand of
 * 1,500,000. It also checks that enough trucks exist. Anlasma sets AnlasmaVar only when all three
 * checks pass. While AnlasmaVar is set, Update locks the form, and it clears once SozlesmeSuresi
 * drops below 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Istanbul : MonoBehaviour
{
    public float Talep;
    public IcecekUretme icecek;
    public GameObject Kamera;
    public float VerilecekPara;
    public float Toptandusus;
    public int SozlesmeSuresi;
    public InputField FiyatiGir;
    public InputField MiktariGir;
    public InputField SureyiGir;
    public bool ParayiOnayla;
    public bool MiktariOnayla;
    public bool AnlasmaVar;
    public bool TirlarTamamMi;
    public AudioClip Tikirti;
    public AudioClip Hata;
    public AudioSource Kaynak;
    public Text FiyatiGirText;
    public Text MiktariGirText;
    public Color Yesil;
    public Color Kirmizi;
    public Button AnlasmaButonu;
    public float SatilacakMiktar;
    public float SatilacakFiyat;
    public UlasimAraclari Ulasim;
    public float GerekenTir;
    public int x;
    void Start()
    {
        icecek = Kamera.GetComponent<IcecekUretme>();
        Ulasim = Kamera.GetComponent<UlasimAraclari>();
    }

    // Update is called once per frame
    void Update()
    {
        // Allows one truck per 10,000 units, using the amount parsed on the previous frame: 45,000
        // units need 4.5 trucks, so at least 5 trucks pass the check.
        GerekenTir = SatilacakMiktar / 10000;
        // Empty or non-numeric text keeps the last value read.
        SatilacakFiyat = float.TryParse(FiyatiGir.text, out float fiyat) ? fiyat : SatilacakFiyat;
        SatilacakMiktar = int.TryParse(MiktariGir.text, out int miktar) ? miktar : SatilacakMiktar;
        if(GerekenTir <= Ulasim.TirSayisi)
        {
            TirlarTamamMi = true;
        }
        else
        {
            TirlarTamamMi = false;
        }
        // Checked before this frame's duration is parsed, so the lock reacts to last frame's
        // duration.
        if(SozlesmeSuresi < 1)
        {
            AnlasmaVar = false;
        }
        if (AnlasmaVar)
        {
            AnlasmaButonu.interactable = false;
            FiyatiGir.interactable = false;
            MiktariGir.interactable = false;
            SureyiGir.interactable = false;

        }
        else
        {
            AnlasmaButonu.interactable = true;
            FiyatiGir.interactable = true;
            MiktariGir.interactable = true;
            SureyiGir.interactable = true;
        }
        SozlesmeSuresi = int.TryParse(SureyiGir.text, out int sure) ? sure : SozlesmeSuresi;
        Talep = 1500000;

        // Both checks are strict: a price equal to VerilecekPara or an amount equal to Talep is
        // rejected.
        if (SatilacakFiyat < VerilecekPara)
        {
            ParayiOnayla = true;
            FiyatiGirText.color = Yesil;
        }
        else
        {
            ParayiOnayla = false;
            FiyatiGirText.color = Kirmizi;

        }
        if (SatilacakMiktar < Talep)
        {
            MiktariOnayla = true;
            MiktariGirText.color = Yesil;
        }
        else
        {
            MiktariOnayla = false;
            MiktariGirText.color = Kirmizi;
        }
    }
    public void Anlasma()
    {
        if (ParayiOnayla && MiktariOnayla && TirlarTamamMi)
        {
            AnlasmaVar = true;
            Kaynak.PlayOneShot(Tikirti);

        }
        else
        {
            Kaynak.PlayOneShot(Hata);
        }
    }




}
