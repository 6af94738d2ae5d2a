using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200016E RID: 366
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

	// Token: 0x060011FA RID: 4602 RVA: 0x000B5CDE File Offset: 0x000B3EDE
	private void Start()
	{
		this.TirFiyati = 80000;
		this.GemiFiyati = 1000000;
		this.Sirket = this.Kamera.GetComponent<Company>();
	}

	// Token: 0x060011FB RID: 4603 RVA: 0x000B5D04 File Offset: 0x000B3F04
	private void Update()
	{
		// Trucks in use come out of the owned count; the shown text is available/owned, e.g. 5
		// owned, 2 in use gives "Truck Count: 3/5".
		this.KullanilabilirTirSayisi = this.TirSayisi - this.KullanilanTirSayisi;
		this.SoforMaasi = 2500;
		// Driver cost is charged per owned truck, not per available one: 4 trucks show 10000$.
		this.SoforMaasiText.text = "Driver Costs: " + this.SoforMaasi * this.TirSayisi + "$";
		this.GemiFiyatiT.text = this.GemiFiyati.ToString() + "$";
		this.TirFiyatiT.text = this.TirFiyati.ToString() + "$";
		this.TirSayisiText.text = string.Concat(new object[]
		{
			"Truck Count: ",
			this.KullanilabilirTirSayisi,
			"/",
			this.TirSayisi
		});
		this.GemiSayisiText.text = this.GemiSayisi + " Ship";
	}

	// Token: 0x060011FC RID: 4604 RVA: 0x000B5E04 File Offset: 0x000B4004
	public void TirAl()
	{
		// A purchase needs the full price in hand; otherwise only the error sound plays and
		// nothing changes.
		if (this.Sirket.Para >= (float)this.TirFiyati)
		{
			this.TirSayisi++;
			this.Sirket.Para -= (float)this.TirFiyati;
			this.Kaynak.PlayOneShot(this.Tikirti);
			return;
		}
		this.Kaynak.PlayOneShot(this.Hata);
	}

	// Token: 0x060011FD RID: 4605 RVA: 0x000B5E78 File Offset: 0x000B4078
	public void GemiAl()
	{
		if (this.Sirket.Para >= (float)this.GemiFiyati)
		{
			this.GemiSayisi++;
			this.Sirket.Para -= (float)this.GemiFiyati;
			this.Kaynak.PlayOneShot(this.Tikirti);
			return;
		}
		this.Kaynak.PlayOneShot(this.Hata);
	}

	// Token: 0x060011FE RID: 4606 RVA: 0x000B5EEE File Offset: 0x000B40EE
	public void TransportAc()
	{
		this.TransportMenusu.SetActive(true);
		this.DepoMenusu.SetActive(false);
		this.Kaynak.PlayOneShot(this.Tikirti2);
	}

	// Token: 0x0600120A RID: 4618 RVA: 0x000BA13B File Offset: 0x000B833B
	public void DepoAc()
	{
		this.DepoMenusu.SetActive(true);
		this.TransportMenusu.SetActive(false);
		this.Kaynak.PlayOneShot(this.Tikirti2);
	}
}
