/*
 * Runs the factory and staff screen each frame. Update first totals speed, worker count and
 * capacity from every Fabrika, then derives harmony (uyum) and happiness (mutluluk) from wage,
 * leave days, workload and hours, clamps them, and writes the bars and texts. Several values are
 * read before they are recomputed later in the same Update, so they reach the display a frame
 * late. The button handlers only change panels, workloadt, wage or the leave array, and Update
 * picks those changes up on the next frame. References to the other game scripts are taken from
 * the Kamera object in Start, so Update needs Start to have run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class FactoryInfo : MonoBehaviour
{
	
	public int baslamasaati;

	
	public int bitissaati;

	
	public int calismasaati;

	
	public int workloadt;

	
	public int workload;

	
	public int maas;

	
	public int fabrikahizi;

	
	public float fabrikahizifloat;

	
	public InputField baslamasaatigir;

	
	public InputField bitissaatigir;

	
	public InputField calismasaatigir;

	
	public InputField maasigir;

	
	public Color Gray;

	
	public Color UnGray;

	
	public GameObject Panel1;

	
	public GameObject Iddaa;

	
	public AudioClip Tiklama1;

	
	public AudioClip Bildirim;

	
	public AudioSource Source;

	
	public float vol;

	
	public int iscisayisi;

	
	public int iscikapasitesi;

	
	public int tazminat;

	
	public int uyum;

	
	public float uyumfloat;

	
	public int mutluluk;

	
	public float mutlulukfloat;

	
	public int Harmony;

	
	public int Happiness;

	
	public int FabrikaSeviyesi;

	
	public Image MutlulukI;

	
	public Image HarmonyI;

	
	public Text iscisayisit;

	
	public GameObject Kamera;

	
	public GameObject BankaGO;

	
	public GameObject HarmonyPanel;

	
	public GameObject HappinessPanel;

	
	public GameObject FabrikaHiziPaneli;

	
	public GameObject WorkloadPaneli;

	
	public Text FabrikaHiziT;

	
	public bool Harmony1Research;

	
	public bool Happiness1Research;

	
	public bool EkstraKapasiteResearch;

	
	public float uyumkatsayisi;

	
	public float patronetkisi;

	
	public Gorevler Gorevler;

	
	public Image MutlulukImage2;

	
	public Text MutlulukYuzde;

	
	public GameStart GSKodu;

	
	public IcecekUretme Icecek;

	
	public Arastirma Arastirma;

	
	public float FabrikaGelismisligi;

	
	public Image FabrikaGelismisligiImage;

	
	public Text IsciText2;

	
	public int fabrikadegeri;

	
	public int FabrikaGelismisligiInt;

	
	public float CasuslukPuani;

	
	public float FabrikaGelismisligiDiger;

	
	public float IsciKatsayisi;

	
	public int IsciKatsayisiInt;

	
	public AudioClip Hata;

	
	public AudioClip ArastirmaSesi;

	
	public int FabrikaPuani;

	
	public Text MaasText;

	
	public GameObject MaasAyarla;

	
	public GameObject[] On;

	private Basarimlar BS;

	
	public float izingunu;

	
	public float MutlulukKatSayi;

	
	public float MutlulukDiger;

	
	public float[] Tatiller;

	
	public GameObject[] ButonKirmizi;

	
	public GameObject[] ButonYesil;

	
	public GameObject[] ButonSari;

	
	public GameObject Workhours;

	
	public GameObject Izinler;

	private Arastirma ars;

	
	public float FabrikaHiziKatSayi;

	
	public AnimGorev AG;

	
	public float IsciMorali;

	/// <summary>
	/// Fills the script references from Kamera and sets defaults: start hour 8, 12 working hours,
	/// wage 1000. izingunu starts as the sum of the first ButonKirmizi.Length entries of Tatiller.
	/// </summary>
	private void Start()
	{
		this.ars = this.Kamera.GetComponent<Arastirma>();
		this.BS = this.Kamera.GetComponent<Basarimlar>();
		this.GSKodu = this.Kamera.GetComponent<GameStart>();
		this.Icecek = this.Kamera.GetComponent<IcecekUretme>();
		this.Arastirma = this.Kamera.GetComponent<Arastirma>();
		this.baslamasaatigir.text = "8";
		this.calismasaatigir.text = "12";
		this.FabrikaSeviyesi = 1;
		this.Gorevler = this.Kamera.GetComponent<Gorevler>();
		this.patronetkisi = 0f;
		this.maas = 1000;
		this.izingunu = 0f;
		for (int i = 0; i < this.ButonKirmizi.Length; i++)
		{
			this.izingunu += this.Tatiller[i];
		}
	}

	private void Update()
	{

		
		// The 1.2 morale factor scales only mutluluk, not mutlulukfloat.
		if (this.ars.ResearchIndustrial5)
		{
			this.IsciMorali = 1.2f;
		}
		else
		{
			this.IsciMorali = 1f;
		}
		this.AG = this.GSKodu.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();
		// Runs on every frame in which there is at least one worker and the task level is 6.
		if (this.iscisayisi >= 1 && this.AG.Level == 6)
		{
			this.AG.LevelAl();
			this.BS.Mission6();
		}
		// Wage floor of 1000 is applied every frame, even if a wage was set some other way.
		if (this.maas < 1000)
		{
			this.maas = 1000;
		}
		this.Fabrikalar();
		this.MaasText.text = this.maas.ToString();
		// Holds the value from the previous frame, because IsciKatsayisi is recomputed on the next
		// line.
		this.IsciKatsayisiInt = (int)this.IsciKatsayisi;
		// workload is at least 6 once workloadt has been clamped. For example, 12 hours, workload
		// 6 and uyumkatsayisi 1 give 12 × 3.6 × 2 × 1 × 1.8 = 155.52.
		this.IsciKatsayisi = this.calismasaati * (this.workload * 0.6f) * 2f * this.uyumkatsayisi * 1.8f;
		if (this.CasuslukPuani >= 100f)
		{
			this.CasuslukPuani = 100f;
		}
		if (this.CasuslukPuani <= 0f)
		{
			this.CasuslukPuani = 0f;
		}
		this.FabrikaGelismisligiInt = (int)this.FabrikaGelismisligi;
		// The integer level comes from the previous frame's FabrikaGelismisligi, since that value
		// is recomputed on the next line.
		this.fabrikadegeri = this.FabrikaGelismisligiInt * 10000000;
		// FabrikaSayisi / 7 is integer division, so 20 factories add 2.
		this.FabrikaGelismisligi = this.GSKodu.DunyaNufusuBilinen / 2f + (float)(this.GSKodu.FabrikaSayisi / 7) + this.Arastirma.ArastirmaSayisi * 0.833f + this.Icecek.icecektadi / 10f;
		this.IsciText2.text = this.iscisayisi + "/" + this.iscikapasitesi;
		this.fabrikahizi = (int)this.fabrikahizifloat;
		// Values above 1 are snapped to 1.2, and zero or negative values become 1. Values in (0,
		// 1] are kept.
		if (this.patronetkisi > 1f)
		{
			this.patronetkisi = 1.2f;
		}
		if (this.patronetkisi == 0f)
		{
			this.patronetkisi = 1f;
		}
		if (this.patronetkisi < 0f)
		{
			this.patronetkisi = 1f;
		}
		// uyumkatsayisi is 1 below harmony 50 and grows linearly above it. For example, uyumfloat
		// 80 gives 1.6.
		if (this.uyum < 50)
		{
			this.uyumkatsayisi = 1f;
		}
		else
		{
			this.uyumkatsayisi = this.uyumfloat / 50f;
		}
		// These caps act on the previous frame's values, because both fields are overwritten a few
		// lines below.
		if (this.uyumfloat > 100f)
		{
			this.uyumfloat = 100f;
		}
		if (this.mutlulukfloat > 100f)
		{
			this.mutlulukfloat = 100f;
		}
		// This uses integer arithmetic. With mutluluk 60, Harmony 20 and the research done:
		// 60*5/10 = 30, (30+20)/2 = 25, and 50 + 25 + 5 = 80.
		this.uyumfloat = 50 + (this.mutluluk * 5 / 10 + this.Harmony) / 2 + Convert.ToInt32(this.Arastirma.ResearchIndustrial1) * 5;
		// There are three factors: wage, leave days, and load times hours over 180. With wage
		// 1000, izingunu 0, workload 6 and 12 hours: 2.0 × 0.8 × (0.4 + 0.6×2.5 = 1.9) × 14 ≈
		// 42.56.
		this.MutlulukKatSayi = (1.5f + (this.maas - 500) / 1000f) * (0.8f + this.izingunu * 0.8f) * (0.4f + (1f - (float)this.workload * (float)this.calismasaati / 180f) * 2.5f) * 14f;
		this.mutlulukfloat = (int)(this.MutlulukDiger + this.MutlulukKatSayi);
		// The same inputs as above, with different weights. Wage 1000, no leave, workload 6 and 12
		// hours give 2.0 × 0.8 × 2.0 × 20 = 64, times IsciMorali.
		this.mutluluk = (int)(((1.5f + (this.maas - 500) / 1000f) * (0.8f + this.izingunu * 0.7f) * (0.5f + (1f - (float)this.workload * (float)this.calismasaati / 180f) * 2.5f) * 20f) * this.IsciMorali);
		this.uyum = (int)this.uyumfloat;
		this.FabrikaHiziT.text = " " + this.fabrikahizi + "/Day";
		// This is set after the happiness formulas have run, so they used the previous frame's
		// workload.
		this.workload = this.workloadt + 5;
		this.HarmonyI.fillAmount = this.uyumfloat / 100f;
		this.MutlulukI.fillAmount = this.mutlulukfloat / 100f;
		if (this.mutluluk > 100)
		{
			this.mutluluk = 100;
		}
		if (this.mutluluk < 0)
		{
			this.mutluluk = 0;
		}
		if (this.uyum > 100)
		{
			this.uyum = 100;
		}
		if (this.uyum < 0)
		{
			this.uyum = 0;
		}
		// The worker count never shows more than the summed capacity.
		if (this.iscisayisi > this.iscikapasitesi)
		{
			this.iscisayisi = this.iscikapasitesi;
		}
		this.iscisayisit.text = "(" + this.iscisayisi + "/" + this.iscikapasitesi + ")";
		// Empty or non-numeric text keeps the last hour read.
		this.baslamasaati = int.TryParse(this.baslamasaatigir.text, out int baslama) ? baslama : this.baslamasaati;
		// Uses the calismasaati from the previous frame, because it is parsed on the next line.
		this.bitissaati = this.baslamasaati + this.calismasaati;
		this.calismasaati = int.TryParse(this.calismasaatigir.text, out int calisma) ? calisma : this.calismasaati;
		this.bitissaatigir.text = this.bitissaati.ToString();
		// Only the field is capped, not the input text, so an entry above 12 is parsed again and
		// capped on every frame.
		if (this.calismasaati > 12)
		{
			this.calismasaati = 12;
		}
		// Rewriting the text means the next frame parses 12 as the start hour.
		if (this.baslamasaati > 12)
		{
			this.baslamasaatigir.text = "12";
		}
		// Each On[k] is greyed when workloadt is greater than k. workloadt 3 greys On[0] to On[2].
		// At least ten entries are needed.
		if (this.workloadt > 0)
		{
			this.On[0].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[0].GetComponent<Image>().color = this.UnGray;
		}
		if (this.workloadt > 1)
		{
			this.On[1].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[1].GetComponent<Image>().color = this.UnGray;
		}
		if (this.workloadt > 2)
		{
			this.On[2].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[2].GetComponent<Image>().color = this.UnGray;
		}
		if (this.workloadt > 3)
		{
			this.On[3].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[3].GetComponent<Image>().color = this.UnGray;
		}
		if (this.workloadt > 4)
		{
			this.On[4].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[4].GetComponent<Image>().color = this.UnGray;
		}
		if (this.workloadt > 5)
		{
			this.On[5].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[5].GetComponent<Image>().color = this.UnGray;
		}
		if (this.workloadt > 6)
		{
			this.On[6].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[6].GetComponent<Image>().color = this.UnGray;
		}
		if (this.workloadt > 7)
		{
			this.On[7].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[7].GetComponent<Image>().color = this.UnGray;
		}
		if (this.workloadt > 8)
		{
			this.On[8].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[8].GetComponent<Image>().color = this.UnGray;
		}
		if (this.workloadt > 9)
		{
			this.On[9].GetComponent<Image>().color = this.Gray;
		}
		else
		{
			this.On[9].GetComponent<Image>().color = this.UnGray;
		}
		// The buttons can push workloadt out of range, and this clamp to 1..10 brings it back on
		// the next frame.
		if (this.workloadt > 10)
		{
			this.workloadt = 10;
		}
		if (this.workloadt < 1)
		{
			this.workloadt = 1;
		}
	}

	/// <summary>
	/// Resets the totals to zero and adds up every factory in GSKodu.Fabrikalar. Each daily speed
	/// is multiplied by that factory's Aktif value.
	/// </summary>
	public void Fabrikalar()
	{
		this.fabrikahizifloat = 0f;
		this.iscikapasitesi = 0;
		this.iscisayisi = 0;
		for (int i = 0; i < this.GSKodu.Fabrikalar.Length; i++)
		{
			this.fabrikahizifloat += this.GSKodu.Fabrikalar[i].GetComponent<Fabrika>().FabrikaGunlukHizi * this.GSKodu.Fabrikalar[i].GetComponent<Fabrika>().Aktif;
			this.iscikapasitesi += this.GSKodu.Fabrikalar[i].GetComponent<Fabrika>().IsciKapasitesi;
			this.iscisayisi += this.GSKodu.Fabrikalar[i].GetComponent<Fabrika>().IsciSayisi;
		}
	}

	public void OpenHarmony()
	{
		this.HarmonyPanel.SetActive(true);
		this.HappinessPanel.SetActive(false);
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void OpenHappiness()
	{
		this.HarmonyPanel.SetActive(false);
		this.HappinessPanel.SetActive(true);
		this.Source.PlayOneShot(this.Tiklama1);
	}

	/// <summary>
	/// 0 shows the working-hours panel and 1 shows the leave panel. Any other value only plays the
	/// click.
	/// </summary>
	public void OpenWorkhours(int i)
	{
		this.Source.PlayOneShot(this.Tiklama1);
		if (i == 0)
		{
			this.Workhours.SetActive(true);
			this.Izinler.SetActive(false);
		}
		if (i == 1)
		{
			this.Workhours.SetActive(false);
			this.Izinler.SetActive(true);
		}
	}

	/// <summary>
	/// No bounds check is made here; Update clamps workloadt to 1..10.
	/// </summary>
	public void isyogunluguartir()
	{
		this.workloadt++;
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void isyogunluguazalt()
	{
		this.workloadt--;
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void FabrikaBilgisiPaneli()
	{
		this.Panel1.SetActive(true);
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void FabrikaBilgisiKapat()
	{
		this.Panel1.SetActive(false);
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void IddaaAc()
	{
		this.Iddaa.SetActive(true);
		this.Panel1.SetActive(false);
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void IddaaKapat()
	{
		this.Iddaa.SetActive(false);
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void BankayiAc()
	{
		this.BankaGO.SetActive(true);
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void OpenFabrikaHizi()
	{
		this.FabrikaHiziPaneli.SetActive(true);
		this.WorkloadPaneli.SetActive(false);
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void OpenWorkload()
	{
		this.FabrikaHiziPaneli.SetActive(false);
		this.WorkloadPaneli.SetActive(true);
		this.Source.PlayOneShot(this.Tiklama1);
	}

	public void MaasAyarlaAc()
	{
		this.Source.PlayOneShot(this.Tiklama1);
		this.MaasAyarla.SetActive(true);
	}

	/// <summary>
	/// Sets day i to 0 (red) and then re-sums izingunu from scratch. Entries 0, 0.5 and 1 add to
	/// the total; for example {1, 0.5, 0} gives 1.5.
	/// </summary>
	public void TatilAyarlaKirmizi(int i)
	{
		this.izingunu = 0f;
		this.ButonKirmizi[i].SetActive(true);
		this.ButonSari[i].SetActive(false);
		this.Tatiller[i] = 0f;
		this.Source.PlayOneShot(this.Tiklama1);
		for (int j = 0; j < this.ButonKirmizi.Length; j++)
		{
			this.izingunu += this.Tatiller[j];
		}
	}

	/// <summary>
	/// Sets day i to 0.5 and shows the yellow button in place of the green one.
	/// </summary>
	public void TatilAyarlaTuruncu(int i)
	{
		this.izingunu = 0f;
		this.ButonSari[i].SetActive(true);
		this.ButonYesil[i].SetActive(false);
		this.Tatiller[i] = 0.5f;
		this.Source.PlayOneShot(this.Tiklama1);
		for (int j = 0; j < this.ButonKirmizi.Length; j++)
		{
			this.izingunu += this.Tatiller[j];
		}
	}

	/// <summary>
	/// Sets day i to 1 and shows the green button in place of the red one.
	/// </summary>
	public void TatilAyarlaYesil(int i)
	{
		this.izingunu = 0f;
		this.ButonYesil[i].SetActive(true);
		this.ButonKirmizi[i].SetActive(false);
		this.Tatiller[i] = 1f;
		this.Source.PlayOneShot(this.Tiklama1);
		for (int j = 0; j < this.ButonKirmizi.Length; j++)
		{
			this.izingunu += this.Tatiller[j];
		}
	}

	/// <summary>
	/// A typed wage is clamped to between 1000 and 2500; empty or non-numeric text keeps the wage.
	/// </summary>
	public void MaasAyarlaIF()
	{
		this.Source.PlayOneShot(this.Tiklama1);
		this.maas = int.TryParse(this.maasigir.text, out int yeniMaas) ? yeniMaas : this.maas;
		if (this.maas < 1000)
		{
			this.maas = 1000;
		}
		if (this.maas > 2500)
		{
			this.maas = 2500;
		}
		// The wage panel closes after every attempt, whether the text parsed or not.
		this.MaasAyarla.SetActive(false);
	}

	/// <summary>
	/// Destroys the given object only when it is active itself. An inactive object is left alone.
	/// </summary>
	public void Ek(GameObject i)
	{
		if (i.activeSelf)
		{
			UnityEngine.Object.Destroy(i);
		}
	}
}
