/*
 * Shows a season budget. Every frame it computes Total as Sales minus the five cost fields, writes
 * each figure as a dollar amount, and titles the panel with the company name from GameStart. This
 * class never writes the cost and sales fields; it only reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public class AylıkRapor : MonoBehaviour {
    public int ReklamMasraflari;
    public float FabrikaMasraflari;
    public int Malzemeler;
    public int Maaslar;
    public int Other;
    public int Sales;
    public int Total;

    public Text ReklamMasraflariText;
    public Text FabrikaMasraflariText;
    public Text MalzemelerText;
    public Text MaaslarText;
    public Text OtherText;
    public Text SalesText;
    public Text TotalText;

    public Color Yesil;
    public Color Kirmizi;
    public string Eminim;
    public Text SirketIsmi;
    private GameStart GS;
    public GameObject Kamera;
    // Use this for initialization
    void Start () {
        GS = Kamera.GetComponent<GameStart>();
        Eminim = "Season Budget For ";
    }
	
	// Update is called once per frame
	void Update () {
        SirketIsmi.text = Eminim + GS.sirketismi;
        // FabrikaMasraflari is cut to an int before the subtraction, so 1500.9 counts as 1500,
        // while its text rounds with F0 and shows $1501.
        Total = Sales - (ReklamMasraflari + (int)FabrikaMasraflari + Malzemeler + Maaslar + Other);
        ReklamMasraflariText.text = "$" + ReklamMasraflari;
        FabrikaMasraflariText.text = "$" + FabrikaMasraflari.ToString("F0");
        MalzemelerText.text = "$" + Malzemeler;
        MaaslarText.text = "$" + Maaslar;
        OtherText.text = "$" + Other;
        SalesText.text = "$" + Sales;
        TotalText.text = "$" + Total;

        // The two checks split at zero: a Total of 0 or more gets Kirmizi, and any negative Total
        // gets Yesil.
        if(Total > -1)
        {
            TotalText.color = Kirmizi;
        }

        if(Total <= -1)
        {
            TotalText.color = Yesil;
        }
	}
}
