/*
 * Owns the selected language index. Start restores it from PlayerPrefs into the DilDD dropdown,
 * then calls DilKontrolu to write the matching string arrays into the Text and TextMeshPro labels
 * by index. Each frame Dil follows DilDD.value. When Type is not 1, Update also rewrites
 * IcecekUretimi's four report lines for the current drink type and the bankruptcy text with
 * zaman's elapsed days. Banking, DilKodu and DropdownTranslate read Dil from the Demo object, and
 * Dene re-translates the listed dropdowns.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Diller : MonoBehaviour {

    /// <summary>
    /// DilKontrolu maps 0 to the Ingilizce arrays, 1 to Turkce, 2 to Almanca and 3 to Fransizca.
    /// </summary>
    public int Dil;

    public Text[] Textler;
    public string[] TurkceYazilar;
    public string[] IngilizceYazilar;
    public string[] AlmancaYazilar;
    public string[] FransizcaYazilar;

    public Dropdown DilDD;

    public GameObject Kamera;

    public TextMeshProUGUI[] TextlerPro;
    public string[] TurkceYazilarPRO;
    public string[] IngilizceYazilarPRO;
    public string[] AlmancaYazilarPro;
    public string[] FransizcaYazilarPro;

    IcecekUretimi iu;
    public GameObject[] Dropdownlar;
    public int Type;
    public Text Battin;

    zaman zmn;
    void Start () {
        // Type 1 screens have no Olaylar object, and their Update does not use iu.
        if (Type != 1)
            iu = (GameObject.Find("Olaylar").GetComponent<IcecekUretimi>());
        // GetInt returns 0 for a missing key, so a first run falls back to index 0. A stored value
        // outside 0 to 3, such as 7, also resets to 0.
        if (PlayerPrefs.GetInt("Dil") == 0 || PlayerPrefs.GetInt("Dil") == 1 || PlayerPrefs.GetInt("Dil") == 2 || PlayerPrefs.GetInt("Dil") == 3)
        {
            DilDD.value = PlayerPrefs.GetInt("Dil");
        }
        else
        {
            DilDD.value = 0;
        }
        DilKontrolu();
    }
    
    void Update () {

        // The dropdown is the single source of truth: anything written to Dil elsewhere is
        // overwritten next frame.
        Dil = DilDD.value;

        if (Type != 1)
        {
            // zmn is re-found every frame, so the Olaylar object must exist on these screens.
            zmn = GameObject.Find("Olaylar").GetComponent<zaman>();
            // iu.Type picks the drink, and types 0, 1 and 2 each write four lines, so RaporlarSoda
            // needs at least four slots. For any other Type, or a Dil without a matching branch,
            // the previous lines stay.
            switch (iu.Type)
            {
                case 0:
                    if (Dil == 0)
                    {
                        iu.RaporlarSoda[0] = "-Soda have to be acidic.";
                        iu.RaporlarSoda[1] = "-Soda have to be bit addictive.";
                        iu.RaporlarSoda[2] = "-Soda have to be gaseous.";
                        iu.RaporlarSoda[3] = "-Soda have to be mellow.";
                    }
                    if (Dil == 1)
                    {
                        iu.RaporlarSoda[0] = "-Gazoz asidik olmalı.";
                        iu.RaporlarSoda[1] = "-Gazoz biraz bağımlılık yapıcı olmalı.";
                        iu.RaporlarSoda[2] = "-Gazoz gazlı olmalı.";
                        iu.RaporlarSoda[3] = "-Gazoz tatlı olmalı.";
                    }
                    if (Dil == 2)
                    {
                        iu.RaporlarSoda[0] = "-Soda have to be acidic.";
                        iu.RaporlarSoda[1] = "-Soda have to be bit addictive.";
                        iu.RaporlarSoda[2] = "-Soda have to be gaseous.";
                        iu.RaporlarSoda[3] = "-Soda have to be mellow.";
                    }
                    break;

                case 1:
                    if (Dil == 0)
                    {
                        iu.RaporlarSoda[0] = "-Lemonade have to be bit acidic.";
                        iu.RaporlarSoda[1] = "-Lemonade have to be tasty.";
                        iu.RaporlarSoda[2] = "-Lemonade have to be almost gasless.";
                        iu.RaporlarSoda[3] = "-Lemonade have to be sour.";
                    }
                    if (Dil == 1)
                    {
                        iu.RaporlarSoda[0] = "-Limonata biraz asidik olmalı.";
                        iu.RaporlarSoda[1] = "-Limonata ağızda güzel bir tat bırakmalı.";
                        iu.RaporlarSoda[2] = "-Limonata neredeyse gazsız olmalı.";
                        iu.RaporlarSoda[3] = "-Limonata ekşi olmalı.";
                    }
                    if (Dil == 2)
                    {
                        iu.RaporlarSoda[0] = "-Lemonade have to be bit acidic.";
                        iu.RaporlarSoda[1] = "-Lemonade have to be tasty.";
                        iu.RaporlarSoda[2] = "-Lemonade have to be almost gasless.";
                        iu.RaporlarSoda[3] = "-Lemonade have to be sour.";
                    }
                    break;

                case 2:
                    if (Dil == 0)
                    {
                        iu.RaporlarSoda[0] = "-Ice Tea don't have to be acidic or non acidic.";
                        iu.RaporlarSoda[1] = "-Ice Tea have to be adictive.";
                        iu.RaporlarSoda[2] = "-Ice Tea have to be close to gasless.";
                        iu.RaporlarSoda[3] = "-Ice Tea have to be mellow.";
                    }
                    if (Dil == 1)
                    {
                        iu.RaporlarSoda[0] = "-Ice Tea asidik olmalı.";
                        iu.RaporlarSoda[1] = "-Ice Tea bağımlılık yapmalı.";
                        iu.RaporlarSoda[2] = "-Ice Tea neredeyse gazsız olmalı.";
                        iu.RaporlarSoda[3] = "-Ice Tea tatlı olmalı.";
                    }
                    if (Dil == 2)
                    {
                        iu.RaporlarSoda[0] = "-Ice Tea don't have to be acidic or non acidic.";
                        iu.RaporlarSoda[1] = "-Ice Tea have to be adictive.";
                        iu.RaporlarSoda[2] = "-Ice Tea have to be close to gasless.";
                        iu.RaporlarSoda[3] = "-Ice Tea have to be mellow.";
                    }
                    break;
            }

            // GecenGunler is read each frame, so the day count in the message stays current while
            // the panel shows.
            switch (Dil)
            {
                case 1:
                    Battin.text = "*Şirketin yüksek borçlar yüzünden " + zmn.GecenGunler + " gün sonra iflas etti.";
                    break;
                case 2:
                    Battin.text = "*You have gone bankrupt after " + zmn.GecenGunler + " days due to high debts.";
                    break;
                case 3:
                    Battin.text = "*You have gone bankrupt after " + zmn.GecenGunler + " days due to high debts.";
                    break;
                case 0:

                    Battin.text = "*You have gone bankrupt after " + zmn.GecenGunler + " days due to high debts.";
                    break;
            }
        }
    }

    public void DilKontrolu()
    {
        Dil = DilDD.value;
        // TurkceYazilar sets the loop length. Textler and the other three plain arrays must be at
        // least as long, or indexing throws.
        for (int i = 0; i < TurkceYazilar.Length; i++)
        {
            if (Dil == 0)
            {
                Textler[i].text = IngilizceYazilar[i];
            }
            if (Dil == 1)
            {
                Textler[i].text = TurkceYazilar[i];
            }
            if (Dil == 2)
            {
                Textler[i].text = AlmancaYazilar[i];
            }
            if (Dil == 3)
            {
                Textler[i].text = FransizcaYazilar[i];
            }

        }

        // Only the index-0 list skips empty entries, which leaves that label's current text. The
        // other lists overwrite even with empty strings.
        for (int i = 0; i < TurkceYazilarPRO.Length; i++)
        {
            if (Dil == 0 && IngilizceYazilarPRO[i] != string.Empty)
            {
                TextlerPro[i].text = IngilizceYazilarPRO[i];
            }
            if (Dil == 1)
            {
                TextlerPro[i].text = TurkceYazilarPRO[i];
            }
            if (Dil == 2)
            {
                TextlerPro[i].text = AlmancaYazilarPro[i];
            }
            if (Dil == 3)
            {
                TextlerPro[i].text = FransizcaYazilarPro[i];
            }

        }
    }

    public void Dene()
    {
        // Each entry must carry a DropdownTranslate. DilDenetle refreshes its options, and the
        // label is then set to the selected option's text.
        for (int i = 0; i < Dropdownlar.Length; i++)
        {
            Dropdownlar[i].GetComponent<DropdownTranslate>().DilDenetle();
            Dropdownlar[i].GetComponent<DropdownTranslate>().Label.text = Dropdownlar[i].GetComponent<DropdownTranslate>().gameobject.options[Dropdownlar[i].GetComponent<DropdownTranslate>().gameobject.value].text;
        }
    }
}
