/*
 * Tracks owned trucks and ships, buys them with the company's money, and refreshes the fleet and
 * cost labels every frame. It also switches between the transport menu and the storage menu, so
 * only one of them is open at a time.
 */
using UnityEngine;
using UnityEngine.UI;

public class UlasimAraclari : MonoBehaviour
{
	public int TirSayisi;

	public int KullanilabilirTirSayisi;

	public int KullanilanTirSayisi;

	public int GemiSayisi;

	public Text TirSayisiText;

	public Text GemiSayisiText;

	public Company Sirket;

	public GameObject Kamera;

	public AudioClip Tikirti;

	public AudioClip Tikirti2;

	public AudioClip Hata;

	public AudioSource Kaynak;

	public GameObject TransportMenusu;

	public GameObject DepoMenusu;

	public int TirFiyati;

	public int GemiFiyati;

	public int SoforMaasi;

	public Text SoforMaasiText;

	public Text TirFiyatiT;

	public Text GemiFiyatiT;

	private void Start()
	{
		this.TirFiyati = 80000;
		this.GemiFiyati = 1000000;
		this.Sirket = this.Kamera.GetComponent<Company>();
	}

	private void Update()
	{
		// Available trucks are owned minus in use. For example, 3 owned and 1 used shows "Truck
		// Count: 2/3", and driver costs show 2500 × 3 = 7500$.
		this.KullanilabilirTirSayisi = this.TirSayisi - this.KullanilanTirSayisi;
		// The salary is reassigned every frame, so a value set anywhere else lasts only until the
		// next Update.
		this.SoforMaasi = 2500;
		this.SoforMaasiText.text = "Driver Costs: " + this.SoforMaasi * this.TirSayisi + "$";
		this.GemiFiyatiT.text = this.GemiFiyati.ToString() + "$";
		this.TirFiyatiT.text = this.TirFiyati.ToString() + "$";
		this.TirSayisiText.text = "Truck Count: " + this.KullanilabilirTirSayisi + "/" + this.TirSayisi;
		this.GemiSayisiText.text = this.GemiSayisi + " Ship";
	}

	public void TirAl()
	{
		// A purchase goes through only when the money covers the full price; otherwise nothing
		// changes and the error sound plays.
		if (this.Sirket.Para >= this.TirFiyati)
		{
			this.TirSayisi++;
			this.Sirket.Para -= this.TirFiyati;
			this.Kaynak.PlayOneShot(this.Tikirti);
			return;
		}
		this.Kaynak.PlayOneShot(this.Hata);
	}

	public void GemiAl()
	{
		if (this.Sirket.Para >= this.GemiFiyati)
		{
			this.GemiSayisi++;
			this.Sirket.Para -= this.GemiFiyati;
			this.Kaynak.PlayOneShot(this.Tikirti);
			return;
		}
		this.Kaynak.PlayOneShot(this.Hata);
	}

	public void TransportAc()
	{
		this.TransportMenusu.SetActive(true);
		this.DepoMenusu.SetActive(false);
		this.Kaynak.PlayOneShot(this.Tikirti2);
	}

	public void DepoAc()
	{
		this.DepoMenusu.SetActive(true);
		this.TransportMenusu.SetActive(false);
		this.Kaynak.PlayOneShot(this.Tikirti2);
	}
}
