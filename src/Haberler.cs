/*
 * Runs a random news feed that also changes country stats. Update advances several timers and a
 * randomly growing accumulator. Each time the accumulator passes 10, it draws two country indices
 * from GSK.Ulkeler and a news index. The switch then applies that item once if its conditions
 * hold, writes the headline and body, and parks SelectedHaber on a value with no case. The panel's
 * vertical scale Y is grown by AnimBasla and shrunk by AnimBit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Haberler : MonoBehaviour {
	public GameObject HaberlerGO;
	/// <summary>
	/// AnimBasla grows the panel until Y reaches 0.47, and AnimBit shrinks it until Y is at or
	/// below 0.00001; each flag clears itself at its end.
	/// </summary>
	public bool AnimBasla;
	public bool AnimBit;
	public float Y;
	/// <summary>
	/// Seconds since the last Olympics item; starting at 1200 lets the first one pass the 1000
	/// check at once.
	/// </summary>
	public float Olimpiyat=1200;
	public int OlimpiyatYili = 2016;
	public float OyunSuresi=250;
	public string[] HaberYazilari;
	public string[] BaslikYazilari;
	public int[] HaberlerInt;
	/// <summary>
	/// 999, and 989 in cases 4 and 5, match no case, so the switch does nothing until a new item is
	/// drawn.
	/// </summary>
	public int SelectedHaber;

	public Text HaberBasligi;
	public Text HaberYazisi;
	public GameStart GSK;

	public float HaberFloat;
	public int Ulke1;
	public int Ulke2;
	public int BalkanEventi;

	public float LanetOlasiAvrupaBirligi;
	public int Sans;
	public string[] SesliHarfler= new string[5];
	public string[] SessizHarfler= new string[20];

	public string[] OyunIsimleri1;
	public string[] OyunIsimleri2;
	// Use this for initialization
	void Start () {
		AnimBasla=false;
		AnimBit=false;
		GSK = GameObject.Find ("Olaylar").GetComponent<GameStart> ();
		SelectedHaber = 999;

	}
	void Update () {

		OyunSuresi += Time.deltaTime;
		Olimpiyat+=Time.deltaTime;
		LanetOlasiAvrupaBirligi += Time.deltaTime;
		
		// Grows by about 1.05 per second on average, so an item is drawn roughly every 9.5
		// seconds, with the interval varying frame to frame.
		HaberFloat+= Random.Range(0f,2.1f) * Time.deltaTime;

		// Auto-closes a fully opened panel once the accumulator is between 4 and 8, about four
		// seconds after a draw; AnimBit stays set until Y nears zero.
		if (HaberFloat>4&&HaberFloat<8&&Y>0.4) {
			AnimBit=true;
			if(HaberFloat>9){
				AnimBit=false;
			}
		}
		// Ulke2 is redrawn only once, so the two can still match; with 3 countries that happens
		// with overall chance 1/9.
		if (HaberFloat>10) {
			Ulke1=Random.Range(0,GSK.Ulkeler.Length);
			Ulke2=Random.Range(0,GSK.Ulkeler.Length);
			if (Ulke1==Ulke2) {
				Ulke2=Random.Range(0,GSK.Ulkeler.Length);
			}	
			// Integer Random.Range excludes the upper bound, so with 15 entries indices 0 to 14
			// all hit a case; larger indices hit none.
			SelectedHaber=Random.Range(0,HaberlerInt.Length);
			AnimBasla=true;
			HaberFloat=0;

		
		}

		// Most cases need the chosen country's Zamaninvarmiacaba at 90 or more and reset it to 0
		// on success. A failed check in cases 0 to 9 sets Y to 0 and parks SelectedHaber, so
		// AnimBit clears in this same frame and the panel stays collapsed.
		switch(SelectedHaber){
		case 0:
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().KisiGucu+=2;
				HaberBasligi.text="Taxes";
				HaberYazisi.text=" The government has reduced the amount of tax in "+GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi;
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			else{
				AnimBasla=false;
				AnimBit=true;
				Y=0;
				SelectedHaber=999;
			}
				
			break;
		case 1:
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SanayiGucu+=2;
				HaberBasligi.text="Industry";
				HaberYazisi.text="The government has increased budgets for industrial enterprises in "+GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+".";
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			else{
				AnimBasla=false;
				AnimBit=true;
				Y=0;
				SelectedHaber=999;
			}
			break;
		case 2:
			// Only a Balkan country outside the union (0) can join, becoming 1; BalkanEventi
			// counts joins up to a cap of 3.
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90&&GSK.Ulkeler[Ulke1].GetComponent<Ulke>().BalkanlardaMi&&GSK.Ulkeler[Ulke1].GetComponent<Ulke>().BalkanBirligindeMi==0){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().BalkanBirligindeMi=1;
				HaberBasligi.text="Balkan Union";
				HaberYazisi.text=GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+" has joined to Balkan Union.";
				SelectedHaber=999;
				if(BalkanEventi<3)
					BalkanEventi++;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			else{
				AnimBasla=false;
				AnimBit=true;
				Y=0;
				SelectedHaber=999;
			}
			break;
		case 3:
			// Gated on the shared timer rather than the country's own value, which is still reset
			// below; membership flips, so the item can add or remove a country.
			if(LanetOlasiAvrupaBirligi >=90){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().AvrupaBirligindeMi = !GSK.Ulkeler[Ulke1].GetComponent<Ulke>().AvrupaBirligindeMi;
				HaberBasligi.text="European Union";
				if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().AvrupaBirligindeMi)
					HaberYazisi.text=GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+" has joined to European Union.";
				else
					HaberYazisi.text=GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+" has exited from European Union.";
				// Range(0,1000) yields 0 to 999, so values 500 and up, half of them, raise all
				// four stats by 1 and the rest lower them by 1.
				Sans=Random.Range(0,1000);
				if(Sans>=500){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().KisiGucu++;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SanayiGucu++;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().TarimGucu++;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().TurizmGucu++;
				}
				else{
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().KisiGucu--;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SanayiGucu--;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().TarimGucu--;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().TurizmGucu--;
				}
				LanetOlasiAvrupaBirligi=0;
				Sans=0;
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			else{
				Y=0;
				AnimBasla=false;
				AnimBit=true;
				SelectedHaber=999;
			}

			break;
		case 4:
			// Both countries must be ready; if Ulke1 and Ulke2 are the same, that country gains 4
			// tourism and is named twice.
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90&&GSK.Ulkeler[Ulke2].GetComponent<Ulke>().Zamaninvarmiacaba >=90){

				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().TurizmGucu+=2;
				GSK.Ulkeler[Ulke2].GetComponent<Ulke>().TurizmGucu+=2;
				HaberBasligi.text="Tourism";
				HaberYazisi.text=GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+" and "+GSK.Ulkeler[Ulke2].GetComponent<Ulke>().UlkeIsmi+" has made a tourism agreement.";
				SelectedHaber=989;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
				GSK.Ulkeler[Ulke2].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			else{
				AnimBasla=false;
				AnimBit=true;
				Y=0;
				SelectedHaber=989;
			}

			break;
		case 5:
			// Only Ulke1 is checked, yet Ulke2 also gains a point of KisiGucu and has its value
			// reset to 0.
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90){

				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SanayiGucu++;
				GSK.Ulkeler[Ulke2].GetComponent<Ulke>().KisiGucu++;
				HaberBasligi.text="New Car Brand";
				HaberYazisi.text=GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+" has announced their new car brand "+SesliHarfler[Random.Range(0,(SesliHarfler.Length))]+SessizHarfler[Random.Range(0,(SessizHarfler.Length))]+SesliHarfler[Random.Range(0,(SesliHarfler.Length))]+SessizHarfler[Random.Range(0,(SessizHarfler.Length))]+".";
				SelectedHaber=989;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
				GSK.Ulkeler[Ulke2].GetComponent<Ulke>().Zamaninvarmiacaba=0;

			}
			else{
				AnimBasla=false;
				AnimBit=true;
				Y=0;
				SelectedHaber=989;
			}
			break;
		case 6:
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().TarimGucu+=2;
				HaberBasligi.text="Farming";
				HaberYazisi.text="The government has builded an irrigation channel to support farmers in "+GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+".";				
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			else{
				AnimBasla=false;
				AnimBit=true;
				Y=0;
				SelectedHaber=999;
			}
				
			break;
		case 7:
			// Olimpiyat resets to 200, so the next Olympics needs 800 more seconds to exceed 1000;
			// the year shown steps by 4.
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90&&Olimpiyat>1000){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().KisiGucu++;
				HaberBasligi.text="Olympics";
				HaberYazisi.text=OlimpiyatYili+" Olympics to be held in "+GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+".";
				OlimpiyatYili+=4;
				SelectedHaber=999;
				Olimpiyat=200;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			else{
				AnimBasla=false;
				AnimBit=true;
				Y=0;
				SelectedHaber=999;
			}

			break;
		case 8:
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90&&OyunSuresi>=250){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().KisiGucu++;
				HaberBasligi.text="Sales Record";
				HaberYazisi.text=OyunIsimleri1[Random.Range(0,OyunIsimleri1.Length)]+" "+OyunIsimleri2[Random.Range(0,OyunIsimleri2.Length)]+" game that made in "+GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+" has broke sales records.";

				SelectedHaber=999;
				OyunSuresi=0;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			else{
				AnimBasla=false;
				AnimBit=true;
				Y=0;
				SelectedHaber=999;
			}

			break;
		case 9:
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().KisiGucu-=1;
				HaberBasligi.text="Taxes";
				HaberYazisi.text=" The government has increased the amount of tax in "+GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi;
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			else{
				AnimBasla=false;
				AnimBit=true;
				Y=0;
				SelectedHaber=999;
			}
			break;
		case 10:
			// Cases 10 to 14 have no else branch: on a failed check SelectedHaber keeps its value
			// and the case is retried every frame, while the panel still opens showing the
			// previous text.
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().TarimGucu-=1;
				HaberBasligi.text="Farming";
				HaberYazisi.text="The government has reduced support to farmers in "+GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+".";				
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			break;
		case 11:
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().TurizmGucu-=1;
				HaberBasligi.text="Historical Places";
				HaberYazisi.text="The government has builded modern apartments in to historic neighborhoods "+GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+".";				
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			break;
		case 12:
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SanayiGucu-=2;
				HaberBasligi.text="Bankruptcy";
				HaberYazisi.text="Many factories went bankrupt due government politics in "+GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+".";				
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			break;
		case 13:
			// Cases 13 and 14 both need SecimYapti false and set it true, so once either fires,
			// neither fires again for that country unless SecimYapti is reset.
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90
                && GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SanayiGucu<=15
                && GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SecimYapti == false){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SanayiDevleti=true;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SecimYapti=true;
				HaberBasligi.text="Industry State";
				HaberYazisi.text=GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+" invested all its resources to the industry.";				
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			break;
		case 14:
			if(GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba >=90
                && GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Turizmlesebilir
                && GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SecimYapti == false){
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().TurizmDevleti=true;
                GSK.Ulkeler[Ulke1].GetComponent<Ulke>().SecimYapti = true;
                HaberBasligi.text="Tourist Paradise";
				HaberYazisi.text=GSK.Ulkeler[Ulke1].GetComponent<Ulke>().UlkeIsmi+" invested all its resources to the tourism.";				
				SelectedHaber=999;
				GSK.Ulkeler[Ulke1].GetComponent<Ulke>().Zamaninvarmiacaba=0;
			}
			break;
		}
		// Clamping runs before the scale is applied, so last frame's overshoot, such as 0.45 +
		// 0.05 = 0.5, shows as 0.47.
		if(Y>0.47f){
			Y=0.47f;
		}
		if(Y<0){
			Y=0;
		}
		HaberlerGO.transform.localScale=new Vector3(0.2990251f,Y,0.8898737f);
		if(AnimBasla){
			if(Y<0.47f){
				// The step scales with time since startup, not frame time: at 100 seconds it is
				// 0.05 per frame, so opening takes about 10 frames.
				Y+=0.0005f*Time.realtimeSinceStartup;
			}
			else{
				AnimBasla=false;
			}
		}
		if(AnimBit){
			if(Y>0.00001f){
				// Y may dip below 0 here; it is clamped to 0 next frame, where the 0.00001 check
				// clears AnimBit.
				Y-=0.0005f*Time.realtimeSinceStartup;
			}
			else{
				AnimBit=false;
			}
		}

	}
}
