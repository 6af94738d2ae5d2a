/*
 * Sets up one rival beverage company and keeps its shown stats current. Start picks a random logo
 * and name, rolls five focus scores around one randomly chosen peak slot, and fetches GameStart
 * from the Kamera object. Update writes world demand, prestige and the name into UI text each
 * frame and refreshes the focus total. GunGectiSirkette, called once per game day, rebuilds the
 * world figures from each country's Ulke entry at index SirketKac and turns the focus total into
 * experience, raising one focus slot by one when the bar fills.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;


public class Sirketler : MonoBehaviour
{
    public string SirketIsmi;
    public int SirketIsimTipi;
    public List<Sprite> Logolar = new List<Sprite>();
    public int BaslangicSeviyesi;
    public int[] OdakPuanlari;
    public int EnYuksekOdakPuani;
    public float tecrubemax=100;
    public string MainUlke;
    public GameObject Kamera;
    GameStart gs;
    public int random;
    public int random2;
    public float icecektadi;
    public int OdakPuanlariToplami;
    public float tecrubedolacak;
    public float MarketReputation;
    public float DunyaPrestij;
    public float DunyaPrestijHesaplayici;
    public float DunyaTalep;
    public float DunyaTalepHesaplayici;
    public int SirketKac;
    public int LogoInt;

    public Text Marketshare;
    public Text SirketIsmiText;
    public Text Popularitetext;
    public Image Logo;
    public string[] Harfler;
    public string[] SesliHarfler;
    public string[] SessizHarfler;
    public string[] Bir;
    public string[] Iki;
    public int HarfSayisiBelirle;
    
    public GameObject[] SirketlerGOS;

  
    
    public void Start()
    {
        // The int overload of Range excludes its upper bound, so any index from 0 to Count-1 can
        // be drawn.
        Logo.sprite = Logolar[UnityEngine.Random.Range(0,Logolar.Count)];

        if (SirketIsimTipi == 0)
        {
            SirketIsmi = Harfler[UnityEngine.Random.Range(0, Harfler.Length)] + Harfler[UnityEngine.Random.Range(0, Harfler.Length)] + Harfler[UnityEngine.Random.Range(0, Harfler.Length)]+" Beverage";
        }
        if (SirketIsimTipi == 1)
        {
            // This gives 2 or 3 vowel-consonant pairs, appended to whatever SirketIsmi already
            // holds.
            HarfSayisiBelirle= UnityEngine.Random.Range(2, 4);
            for (int i=0;i<HarfSayisiBelirle;i++)
            {
                SirketIsmi = SirketIsmi + SesliHarfler[UnityEngine.Random.Range(0, SesliHarfler.Length)] + SessizHarfler[UnityEngine.Random.Range(0, SessizHarfler.Length)];
            }
        }
        if (SirketIsimTipi == 2)
        {
            HarfSayisiBelirle = UnityEngine.Random.Range(2, 4);
            for (int i = 0; i < HarfSayisiBelirle; i++)
            {
                SirketIsmi = SirketIsmi + SessizHarfler[UnityEngine.Random.Range(0, SessizHarfler.Length)] + SesliHarfler[UnityEngine.Random.Range(0, SesliHarfler.Length)];
            }
        }
        if(SirketIsimTipi==2)
        {
            SirketIsmi = Bir[UnityEngine.Random.Range(0, Bir.Length)] + Iki[UnityEngine.Random.Range(0, Iki.Length)];
        }

        MarketReputation = 1;
        icecektadi = UnityEngine.Random.Range(0.54f, 1f);
        random = UnityEngine.Random.Range(0,5);
        
        // The peak slot draws from BaslangicSeviyesi to BaslangicSeviyesi+2 and is capped at 5;
        // with a start level of 4, a roll of 6 becomes 5.
        OdakPuanlari[random] = UnityEngine.Random.Range(BaslangicSeviyesi, BaslangicSeviyesi + 3);
        if(OdakPuanlari[random] > 5)
        {
            OdakPuanlari[random] = 5;
        }
        EnYuksekOdakPuani = OdakPuanlari[random];
        for(int i = 0;i<5;i++)
        {
            if(i == random)
            {
                continue;
            }
            // Other slots get EnYuksekOdakPuani-2 to EnYuksekOdakPuani (upper bound exclusive), floored
            // at 0; e.g. 4 gives 2, 3 or 4.
            OdakPuanlari[i] = UnityEngine.Random.Range(EnYuksekOdakPuani-2, EnYuksekOdakPuani + 1);
            if(OdakPuanlari[i]<0)
            {
                OdakPuanlari[i] = 0;
            }
        }
        // gs must be set before GunGectiSirkette runs, since the world calculation reads its
        // country list.
        gs = Kamera.GetComponent<GameStart>();
    }
    private void Update()
    {
        Marketshare.text = "%" + DunyaTalep.ToString("F0");
        Popularitetext.text = "%" + DunyaPrestij.ToString("F0");
        SirketIsmiText.text = " " + SirketIsmi;
        // GunGectiSirkette uses this total, so it reflects the scores as of the last frame.
        OdakPuanlariToplami = OdakPuanlari[0] + OdakPuanlari[1] + OdakPuanlari[2] + OdakPuanlari[3] + OdakPuanlari[4];
    }

    public void GunGectiSirkette()
    {
        PrestijiPazarPayiniHesapla();
        // Integer division: a total of 13 adds nothing, while 20 or a full 25 each add 1.
        tecrubedolacak += OdakPuanlariToplami / 14;
        if (tecrubedolacak >= tecrubemax)
        {
            random2 = UnityEngine.Random.Range(0, 5);
            // At a total of 25 every slot is already 5, so nothing is raised and experience stays
            // at or above the maximum.
            if(OdakPuanlariToplami!=25)
            {
                if(OdakPuanlari[random2] != 5)
                {
                    OdakPuanlari[random2] = OdakPuanlari[random2] + 1;
                    tecrubedolacak = 0;
                }
                else
                {
                    // The call reruns the whole day step, including another experience gain, until
                    // a slot below 5 is drawn.
                    GunGectiSirkette();
                }
            }
        }
    }
    public void PrestijiPazarPayiniHesapla()
    {
        DunyaPrestijHesaplayici = 0;
        for(int i=0;i<gs.Ulkeler.Length;i++)
        {
            // Each country's prestige for this company is weighted by its population before the
            // sum is scaled by a fixed divisor.
            DunyaPrestijHesaplayici += gs.Ulkeler[i].GetComponent<Ulke>().SirketPrestijler[SirketKac] * gs.Ulkeler[i].GetComponent<Ulke>().Nufus;
        }
        DunyaPrestij = DunyaPrestijHesaplayici / 826;


        DunyaTalepHesaplayici = 0;
        for (int i = 0; i < gs.Ulkeler.Length; i++)
        {
            DunyaTalepHesaplayici += gs.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylariYuzde[SirketKac] * gs.Ulkeler[i].GetComponent<Ulke>().Nufus;
        }
        // This is the population-weighted average of per-country share, so a 20 share in every
        // country gives 20.
        DunyaTalep = DunyaTalepHesaplayici / gs.DunyaNufusu;

    }
}
