/*
 * Buys fruit by the ton for the company and shows the selected fruit's price, icon and season
 * bars. Update reads the selected MeyveAlKodu and the dropdown each frame to keep the display and
 * AlinacakTon current. MeyveAl charges Cmp.Para and adds the fruit to Storage in kilograms. The
 * work coroutine shows the result message for five seconds.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class FruitManager : MonoBehaviour
{
	
	public int MeyveValue;

	
	public GameObject[] Meyveler;

	
	public Image MeyveIkonu;

	
	public Image Mevsim;

	
	public Sprite[] MevsimSpritelar;

	
	public TextMeshProUGUI TonFiyatiText;

	
	public Dropdown AlSanaFiyat;

	
	public int AlinacakTon;

	
	public GameObject Kamera;

	
	public Image[] MevsimlereGore;

	private GameStart GS;

	private Company Cmp;

	private Storage Strg;

	private Diller DLL;

	
	public AudioSource Kaynak;

	
	public AudioClip Ses;

	
	public AudioClip Basari;

	
	public AudioClip Basarisiz;

	
	public TextMeshProUGUI[] MeyveButonlari;

	
	public Color[] SariBeyaz;

	
	public TextMeshProUGUI Mesaj;

	
	public GameObject MesajGJ;

	
	public Color[] YesilKirmizi;

	/// <summary>
	/// Start selects fruit 0 through MeyveAc, so the click sound plays once at start-up.
	/// </summary>
	private void Start()
	{
		this.Kamera = GameObject.Find("Olaylar");
		this.GS = this.Kamera.GetComponent<GameStart>();
		this.Cmp = this.Kamera.GetComponent<Company>();
		this.Strg = this.Kamera.GetComponent<Storage>();
		this.DLL = GameObject.Find("Demo").GetComponent<Diller>();
		this.MeyveAc(0);
		this.MesajGJ.SetActive(false);
	}

	/// <summary>
	/// WaitForSecondsRealtime keeps the five-second message time even when the time scale is
	/// changed or paused.
	/// </summary>
	private IEnumerator work()
	{
		this.MesajGJ.SetActive(true);
		yield return new WaitForSecondsRealtime(5f);
		this.MesajGJ.SetActive(false);
	}

	/// <summary>
	/// Resets every button label to SariBeyaz[0] and then marks the chosen one with SariBeyaz[1]. i
	/// must be a valid index into both MeyveButonlari and Meyveler.
	/// </summary>
	public void MeyveAc(int i)
	{
		this.Kaynak.PlayOneShot(this.Ses);
		this.MeyveValue = i;
		for (int j = 0; j < this.MeyveButonlari.Length; j++)
		{
			this.MeyveButonlari[j].color = this.SariBeyaz[0];
		}
		this.MeyveButonlari[i].color = this.SariBeyaz[1];
	}

	public void MeyveAl()
	{
		// A running message timer is stopped first, so it cannot hide the new message early. The
		// string form matches the string-started coroutine.
		base.StopCoroutine("work");
		// Cost is tons × price per ton. For example, 25 tons at 400 cost 10000 and add 25000 kg to
		// the fruit's store.
		if (this.Cmp.Para >= this.AlinacakTon * this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().TonFiyati)
		{
			this.Cmp.Para -= this.AlinacakTon * this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().TonFiyati;
			this.Kaynak.PlayOneShot(this.Basari);
			switch (this.MeyveValue)
			{
			case 0:
				this.Strg.ElmaKG += this.AlinacakTon * 1000;
				break;
			case 1:
				this.Strg.BogurtlenKG += this.AlinacakTon * 1000;
				break;
			case 2:
				this.Strg.KirazKG += this.AlinacakTon * 1000;
				break;
			case 3:
				this.Strg.GreyfurtKG += this.AlinacakTon * 1000;
				break;
			case 4:
				this.Strg.UzumKG += this.AlinacakTon * 1000;
				break;
			case 5:
				this.Strg.LimonKG += this.AlinacakTon * 1000;
				break;
			case 6:
				this.Strg.PortakalKG += this.AlinacakTon * 1000;
				break;
			case 7:
				this.Strg.SeftaliKG += this.AlinacakTon * 1000;
				break;
			case 8:
				this.Strg.AnanasKG += this.AlinacakTon * 1000;
				break;
			case 9:
				this.Strg.NarKG += this.AlinacakTon * 1000;
				break;
			case 10:
				this.Strg.CilekKG += this.AlinacakTon * 1000;
				break;
			case 11:
				this.Strg.KarpuzKG += this.AlinacakTon * 1000;
				break;
			case 12:
				this.Strg.ArmutKG += this.AlinacakTon * 1000;
				break;
			}
			this.Mesaj.color = this.YesilKirmizi[0];
			// Dil values 0, 1 and 2 select English, Turkish and German. Any other value leaves the
			// previous text.
			if (this.DLL.Dil == 0)
			{
				this.Mesaj.text = "Fruits are transfered to your storage. Don't forget to extract them.";
			}
			if (this.DLL.Dil == 1)
			{
				this.Mesaj.text = "Siparisiniz deponuza basariyla aktarildi. Ozütlemeyi unutmayin.";
			}
			if (this.DLL.Dil == 2)
			{
				this.Mesaj.text = "Die Früchte wurden in dein Lager gebracht. Vergiss nicht, sie zu extrahieren.";
			}
			base.StartCoroutine("work");
		}
		else
		{
			this.Mesaj.color = this.YesilKirmizi[1];
			if (this.DLL.Dil == 0)
			{
				this.Mesaj.text = "You haven't got enough money!";
			}
			if (this.DLL.Dil == 1)
			{
				this.Mesaj.text = "Yeterli paraniz yok!";
			}
			if (this.DLL.Dil == 2)
			{
				this.Mesaj.text = "Du hast nicht genug Geld!";
			}
			base.StartCoroutine("work");
			this.Kaynak.PlayOneShot(this.Basarisiz);
		}
	}

	private void Update()
	{
		// F0 shows the price with no decimals.
		this.TonFiyatiText.text = "$/Ton : " + this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().TonFiyati.ToString("F0") + "$";
		this.MeyveIkonu.sprite = this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().MeyveSprite;
		this.Mevsim.sprite = this.MevsimSpritelar[this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().YazKis];
		// Bars 1 and 2 average adjacent Mevsimler pairs. Bar 3 adds 0.1 before halving, so
		// Mevsimler[4] = 0.5 and Mevsimler[5] = 0.3 give 0.45.
		this.MevsimlereGore[0].fillAmount = this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().Mevsimler[0];
		this.MevsimlereGore[1].fillAmount = (this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().Mevsimler[1] + this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().Mevsimler[2]) / 2f;
		this.MevsimlereGore[2].fillAmount = (this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().Mevsimler[2] + this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().Mevsimler[3]) / 2f;
		this.MevsimlereGore[3].fillAmount = (this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().Mevsimler[4] + this.Meyveler[this.MeyveValue].GetComponent<MeyveAlKodu>().Mevsimler[5] + 0.1f) / 2f;
		// Maps dropdown indices 0 to 11 to tonnages from 25 to 20000. Any other index keeps the
		// previous AlinacakTon.
		switch (this.AlSanaFiyat.value)
		{
		case 0:
			this.AlinacakTon = 25;
			break;
		case 1:
			this.AlinacakTon = 50;
			break;
		case 2:
			this.AlinacakTon = 100;
			break;
		case 3:
			this.AlinacakTon = 150;
			break;
		case 4:
			this.AlinacakTon = 250;
			break;
		case 5:
			this.AlinacakTon = 500;
			break;
		case 6:
			this.AlinacakTon = 1000;
			break;
		case 7:
			this.AlinacakTon = 1500;
			break;
		case 8:
			this.AlinacakTon = 2500;
			break;
		case 9:
			this.AlinacakTon = 5000;
			break;
		case 10:
			this.AlinacakTon = 10000;
			break;
		case 11:
			this.AlinacakTon = 20000;
			break;
		}
	}
}
