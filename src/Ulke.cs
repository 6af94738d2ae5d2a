/*
 * Simulates one country's drinks market: demand, our prestige and popularity, activity, the shares
 * held by four rival companies, and deliveries from factory stock. Update clamps values and
 * recomputes difficulty, market share and purchasing power every frame. Whenever GunSizeGunaydi is
 * set, it runs one daily step (crisis drift, population growth, ad effects, TalepArtisi) and then
 * clears the flag. A shipment (YoldaMi) takes its bottles from the factories once, fills over
 * about two seconds, then pays out and lowers demand. Talep produces the daily demand growth that
 * TalepArtisi adds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Ulke : MonoBehaviour
{
	public Sprite Bayrak;

	public float Nufus;

	public float NufusArtisi;

	public float AlimGucu;

	public float SanayiGucu;

	public float TarimGucu;

	public float TurizmGucu;

	public float KisiGucu;

	public string GelmeSuresiS;

	public float GelmeSuresi;

	public float UlkeninTalebi;

	public float DrinkValue;

	public float Prestij;

	public IcecekUretme Icecek;

	public Company Sirket;

	public GameObject Kamera;

	public float icecekdegerbelirleyici;

	public int NufusInt;

	public int PrestijInt;

	public bool YoldaMi;

	public Color kirmizi;

	public Color yesil;

	public AudioClip Tikirti;

	public AudioClip Arastirma;

	public AudioClip Hata;

	public AudioSource Kaynak;

	public float BilinenUlke;

	public string UlkeIsmi;

	public bool Autosell;

	public Arastirma arastirma;

	public float kalkinmahizi;

	public bool AySizeGunaydi;

	public float Zamaninvarmiacaba;

	public bool BalkanlardaMi;

	public int BalkanBirligindeMi;

	public bool AvrupaBirligindeMi;

	public Haberler Haberler;

	public bool SanayiDevleti;

	public bool TurizmDevleti;

	public bool SecimYapti;

	public bool Turizmlesebilir;

	public bool GunSizeGunaydi;

	public int KarsilanamayanGun;

	public string dilayrimi;

	public GameObject[] FabrikalarYakin;

	public GameObject[] FabrikalarOrtaYakin;

	public float DenetlemeSayisi;

	public float OrtalamaTalepArtisi;

	private Outliner outline;

	public bool ReklamVarMi;

	public int ReklamGunu;

	public int GunBoyuPara;

	public bool OtomatikReklamOlustur;

	public string KalanGunText;

	public int SatilacakSiseSayisi;

	public float SatilacakFiyat;

	public float DolumMiktari;

	public int SatilanMiktar;

	public float SatilanFiyat;

	public int Blok;

	public float BizimSirketPazarPayi;

	public float BizimSirketPazarPayiYuzde;

	public float[] SirketMarketingReputation;

	public float[] SirketPazarPaylariYuzde;

	public float[] SirketPazarPaylari;

	public float ToplamPazarPayi;

	public Image[] Spritelar;

	public float[] SirketPrestijler;

	public GameObject[] Sirketler;

	public float SiseFiyatiGirilen;

	public int SiseSayisiGirilen;

	public int MevcutSise;

	public int MaksimumSise;

	public bool CekIcecegi;

	public GameObject[] Fabrikalar;

	private ReklamKodu rk;

	private MarketingReputation MR;

	private GameStart gs;

	private Company cmp;

	private AylıkRapor AP;

	private IcecekUretimi iu;

	public bool FabrikaVarMi;

	public float FocusedCountry;

	public int SatisDenetleyicisi;

	public float RM4F;

	public Sprite[] Resimler;

	public int MaksiumumTalep;

	public float Aktiflik;

	public float TalepYuzde;

	public float Popularite;

	public bool IndirimVarMi;

	public bool KaydettiMi;

	public int KaydedilenSayi;

	public float KaydedilenFiyat;

	public float AktiflikCarpis;

	public float ZorlukKatsayisi;

	public float TalepAvantaji;

	public float TalepteZorluk;

	public float Akkktiflikk;

	public bool EkonomikKrizBool;

	public float EkonomikKriz;

	public GameObject X;

	public AnimGorev AG;

	private Basarimlar BS;

	public bool SatisMenajeri;

	/// <summary>
	/// Caches the shared components from the Kamera object, which every later Update depends on.
	/// All four rival reputation multipliers start at 1.
	/// </summary>
	private void Start()
	{
		this.BS = this.Kamera.GetComponent<Basarimlar>();
		this.MR = this.Kamera.GetComponent<MarketingReputation>();
		this.AP = this.Kamera.GetComponent<AylıkRapor>();
		this.FocusedCountry = 1f;
		this.TalepArtisi();
		this.gs = this.Kamera.GetComponent<GameStart>();
		this.cmp = this.Kamera.GetComponent<Company>();
		this.iu = this.Kamera.GetComponent<IcecekUretimi>();
		this.SirketMarketingReputation[0] = 1f;
		this.SirketMarketingReputation[1] = 1f;
		this.SirketMarketingReputation[2] = 1f;
		this.SirketMarketingReputation[3] = 1f;
		this.rk = this.Kamera.GetComponent<ReklamKodu>();
		this.GelmeSuresi = 5f;
		this.Icecek = this.Kamera.GetComponent<IcecekUretme>();
		this.Sirket = this.Kamera.GetComponent<Company>();
		this.arastirma = this.Kamera.GetComponent<Arastirma>();
		this.Haberler = this.Kamera.GetComponent<Haberler>();
		this.outline = this.Kamera.GetComponent<Outliner>();
		this.Zamaninvarmiacaba = 300f;
		this.IndirimVarMi = false;
	}

	/// <summary>
	/// Rolls each rival's prestige as an integer from 10 up to but not including 15 × (ZorlukTipi +
	/// 3), times that rival's focus score for this Blok. Results of 80 or more are rerolled into
	/// 70–89, and results of 25 or less into 23–39. For example, a roll of 30 with focus 3 gives
	/// 90, which is rerolled into 70–89.
	/// </summary>
	public void KesinlikleOyledir()
	{
		this.SirketPrestijler[0] = (float)UnityEngine.Random.Range(10, 15 * (this.gs.ZorlukTipi + 3)) * this.Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[this.Blok];
		this.SirketPrestijler[1] = (float)UnityEngine.Random.Range(10, 15 * (this.gs.ZorlukTipi + 3)) * this.Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[this.Blok];
		this.SirketPrestijler[2] = (float)UnityEngine.Random.Range(10, 15 * (this.gs.ZorlukTipi + 3)) * this.Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[this.Blok];
		this.SirketPrestijler[3] = (float)UnityEngine.Random.Range(10, 15 * (this.gs.ZorlukTipi + 3)) * this.Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[this.Blok];
		for (int i = 0; i < this.SirketPrestijler.Length; i++)
		{
			if (this.SirketPrestijler[i] >= 80f)
			{
				this.SirketPrestijler[i] = UnityEngine.Random.Range(70, 90);
			}
			if (this.SirketPrestijler[i] <= 25f)
			{
				this.SirketPrestijler[i] = UnityEngine.Random.Range(23, 40);
			}
		}
	}

	private void Update()
	{
		if (float.IsNaN(this.Aktiflik))
		{
			this.Aktiflik = 0.99f;
		}
		// Difficulty types 0, 1 and 2 map to 1.8, 1.4 and 1.1; any other value keeps the previous
		// factor. TalepteZorluk then comes out as 1.6, about 1.33 or about 1.13.
		switch (this.gs.ZorlukTipi)
		{
		case 0:
			this.ZorlukKatsayisi = 1.8f;
			break;
		case 1:
			this.ZorlukKatsayisi = 1.4f;
			break;
		case 2:
			this.ZorlukKatsayisi = 1.1f;
			break;
		}
		this.TalepteZorluk = 0.4f + this.ZorlukKatsayisi / 1.5f;
		this.AG = this.X.GetComponent<AnimGorev>();
		// Drink type 0 gets a 15% demand bonus in Talep.
		switch (this.iu.Type)
		{
		case 0:
			this.TalepAvantaji = 1.15f;
			break;
		case 1:
			this.TalepAvantaji = 1f;
			break;
		case 2:
			this.TalepAvantaji = 1f;
			break;
		}
		// The demand growth is floored at 1 here, as it divides.
		this.AktiflikCarpis = this.SatilanMiktar / (Math.Max(this.OrtalamaTalepArtisi, 1f) * 3f);
		if (this.ReklamGunu > 0)
		{
			this.ReklamVarMi = true;
		}
		else
		{
			this.ReklamGunu = 0;
			this.ReklamVarMi = false;
		}
		if (this.OrtalamaTalepArtisi < 0f)
		{
			this.OrtalamaTalepArtisi = 0f;
		}
		// A discount sets the price to 75% of DrinkValue, so a value of 2 becomes 1.5. Otherwise,
		// a positive SatilacakFiyat puts the price one cent under the value, and if neither
		// applies the price stays as it was.
		if (this.IndirimVarMi)
		{
			this.SatilanFiyat = this.DrinkValue / 10f * 7.5f;
		}
		else if (this.SatilacakFiyat > 0.01f)
		{
			this.SatilanFiyat = this.DrinkValue - 0.01f;
		}
		if (this.UlkeninTalebi < 1f)
		{
			this.UlkeninTalebi = 1f;
		}
		if (this.Prestij < 0.01f)
		{
			this.Prestij = 0.01f;
		}
		for (int i = 0; i < this.SirketPrestijler.Length; i++)
		{
			if (this.SirketPrestijler[i] < 0.04f)
			{
				this.SirketPrestijler[i] = 0.04f;
			}
		}
		if (this.Popularite < 0.01f)
		{
			this.Popularite = 0.01f;
		}
		if (this.Popularite > 100f)
		{
			this.Popularite = 100f;
		}
		// This uses MaksiumumTalep from the previous frame, because that value is recomputed a few
		// lines below.
		this.TalepYuzde = this.UlkeninTalebi / this.MaksiumumTalep;
		if (this.Aktiflik > 1f)
		{
			this.Aktiflik = 1f;
		}
		if (this.Aktiflik < 0.12f)
		{
			this.Aktiflik = 0.12f;
		}
		// The product is truncated before scaling. For example, population 80 with a 25% share
		// gives 2000 × 1000 = 2,000,000.
		this.MaksiumumTalep = (int)(this.Nufus * this.BizimSirketPazarPayiYuzde) * 1000;
		if (this.arastirma.ResearchMarketing4)
		{
			this.RM4F = 1.2f;
		}
		else
		{
			this.RM4F = 1f;
		}
		// Our share weight is Prestij × 5.36, reduced by MarketShareEffect percent and scaled by
		// Aktiflik. For example, prestige 50 with no effect and full activity gives 268.
		this.BizimSirketPazarPayi = this.Prestij * 5f * ((100f - this.MR.MarketShareEffect) / 100f) * this.Aktiflik * 2f * 0.8f * 0.67f;
		// Autosell starts a shipment only when the order is above 99, fits within demand, is
		// covered by stock, and the price does not exceed the drink's value.
		if (this.Autosell && this.SatilanMiktar <= this.UlkeninTalebi && this.SatilanFiyat <= this.DrinkValue && this.MevcutSise >= this.SatilanMiktar && this.SatilanMiktar > 99)
		{
			this.YoldaMi = true;
		}
		if (this.Prestij >= 100f)
		{
			this.Prestij = 100f;
		}
		this.Zamaninvarmiacaba += 2f * Time.deltaTime;
		// For example, four powers of 20 give (20 + 80) / 100 = 1.0 before the crisis term. The
		// crisis term only ever lowers purchasing power, because non-negative values are reset to
		// 0 just below.
		this.AlimGucu = (20f + this.SanayiGucu + this.TarimGucu + this.TurizmGucu + this.KisiGucu + (float)this.BalkanBirligindeMi * this.Haberler.BalkanEventi) / 100f + this.EkonomikKriz;
		if (this.EkonomikKriz >= 0f)
		{
			this.EkonomikKriz = 0f;
			this.EkonomikKrizBool = false;
		}
		// Daily step. The crisis drifts by a small random amount, and any positive drift is
		// cleared on the next frame. Activity decays by the last computed Akkktiflikk unless a
		// shipment is underway.
		if (this.GunSizeGunaydi)
		{
			this.EkonomikKriz += UnityEngine.Random.Range(-0.00025f, 0.00027f);
			if (!this.YoldaMi)
			{
				this.Aktiflik -= this.Akkktiflikk;
			}
			this.Nufus += this.NufusArtisi / 16425f;
			// Each ad day draws a random spend between GunBoyuPara × (quality − 30) / 50 / 1.3 and
			// GunBoyuPara × quality / 100 × 1.5. Type 0 raises prestige (scaled by 100 − Prestij,
			// so it slows near 100) and popularity. Type 1 raises only popularity, with a larger
			// factor and no difficulty factor.
			if (this.ReklamGunu > 0)
			{
				if (this.rk.ReklamTuruDD.value == 0)
				{
					this.Prestij += UnityEngine.Random.Range(this.GunBoyuPara * ((this.rk.ReklamKalitesi - 30f) / 50f) / 1.3f, this.GunBoyuPara * (this.rk.ReklamKalitesi / 100f) * 1.5f) / this.Nufus * (100f - this.Prestij) / 100f * this.FocusedCountry * ((100f + this.MR.ADEffect) / 100f) * 1.1f * (0.5f + this.ZorlukKatsayisi / 2f) * 0.65f;
					this.Popularite += UnityEngine.Random.Range(this.GunBoyuPara * ((this.rk.ReklamKalitesi - 30f) / 50f) / 1.3f, this.GunBoyuPara * (this.rk.ReklamKalitesi / 100f) * 1.5f) * 1.3f / this.Nufus * 10f * ((140f - this.Popularite) / 100f) * this.ZorlukKatsayisi;
				}
				if (this.rk.ReklamTuruDD.value == 1)
				{
					this.Popularite += UnityEngine.Random.Range(this.GunBoyuPara * ((this.rk.ReklamKalitesi - 30f) / 50f) / 1.3f, this.GunBoyuPara * (this.rk.ReklamKalitesi / 100f) * 1.5f) * 2.5f / this.Nufus * 10f * ((140f - this.Popularite) / 100f);
				}
				// On the last paid day with auto-renew on, the counter becomes 1 × 7 + 1 = 8 and
				// then drops to 7 at the decrement below, so the campaign runs seven more days at
				// the same daily spend.
				if (this.ReklamGunu == 1 && base.gameObject.GetComponent<Ulke>().OtomatikReklamOlustur)
				{
					base.gameObject.GetComponent<Ulke>().GunBoyuPara = this.GunBoyuPara;
					base.gameObject.GetComponent<Ulke>().ReklamGunu = this.ReklamGunu * 7 + 1;
				}
				// Each ad day costs GunBoyuPara × 1000. It is both booked in the monthly report
				// and taken from the company's money.
				this.AP.ReklamMasraflari += this.GunBoyuPara * 1000;
				this.Sirket.Para -= this.GunBoyuPara * 1000;
				this.ReklamGunu--;
			}
			this.TalepArtisi();
			this.GunSizeGunaydi = false;
			this.BilinenUlke = this.Nufus * this.Prestij / 100f;
		}
		if (!this.YoldaMi)
		{
			this.DolumMiktari = 0f;
		}
		// During a shipment the tutorial is offered step 12 and mission 7 is reported; the
		// animation level advances only when it is at 7. DolumMiktari grows by 0.5 per second, so
		// the delivery completes after about two seconds.
		if (this.YoldaMi)
		{
			GameObject.Find("Olaylar").GetComponent<Tutorial>().OhaTutorial(12);
			if (this.AG.Level == 7)
			{
				this.AG.LevelAl();
				this.BS.Mission7();
			}
			else
			{
				this.BS.Mission7();
			}
			this.DolumMiktari += 0.5f * Time.deltaTime;
			// CekIcecegi makes stock leave the factories only once per shipment. Factories are
			// drained in order until the order is covered. For example, an order of 500 against
			// stocks of 300 and 400 leaves 0 and 200.
			if (!this.CekIcecegi)
			{
				this.SatisDenetleyicisi = this.SatilanMiktar;
				for (int j = 0; j < this.Fabrikalar.Length; j++)
				{
					if (this.Fabrikalar[j].GetComponent<Fabrika>().DepoIcecekSayisi < this.SatisDenetleyicisi)
					{
						this.SatisDenetleyicisi -= this.Fabrikalar[j].GetComponent<Fabrika>().DepoIcecekSayisi;
						this.Fabrikalar[j].GetComponent<Fabrika>().DepoIcecekSayisi = 0;
					}
					else
					{
						this.Fabrikalar[j].GetComponent<Fabrika>().DepoIcecekSayisi -= this.SatisDenetleyicisi;
						this.SatisDenetleyicisi = 0;
					}
				}
				this.CekIcecegi = true;
			}
		}
		// Delivery completion: revenue is price × quantity, and the report records it truncated to
		// an int. Activity moves toward 1 in proportion to AktiflikCarpis and the demand headroom
		// (1 − TalepYuzde), and the daily decay Akkktiflikk is recomputed from the same terms.
		if (this.DolumMiktari >= 1f)
		{
			this.CekIcecegi = false;
			this.KarsilanamayanGun = 0;
			if (this.arastirma.ResearchMarketing1)
			{
				this.Prestij += this.SatilanMiktar / (this.Nufus * this.Prestij * 7500f) * 4f * this.ZorlukKatsayisi;
			}
			this.AP.Sales += (int)(this.SatilanFiyat * this.SatilanMiktar);
			this.Sirket.Para += this.SatilanFiyat * this.SatilanMiktar;
			if (this.Aktiflik < 99.8f)
			{
				this.Aktiflik += (1f - this.Aktiflik) * (this.AktiflikCarpis + 1E-07f) * (1.000001f - this.TalepYuzde) / 300f / this.Nufus * 100f;
				this.Akkktiflikk = (1.0000001f - this.Aktiflik) * (this.AktiflikCarpis + 1E-08f) * (1.000001f - this.TalepYuzde) / 50f / this.Nufus * 100f;
			}
			this.YoldaMi = false;
			base.gameObject.GetComponent<Ulke>().UlkeninTalebi -= this.SatilanMiktar;
			// The next order defaults to the current demand growth when the sales manager is on. A
			// saved order, if present, then overrides both the quantity and the price.
			if (this.SatisMenajeri)
			{
				this.SatilanMiktar = (int)this.OrtalamaTalepArtisi;
			}
			if (this.KaydettiMi)
			{
				this.SatilanFiyat = this.KaydedilenFiyat;
				this.SatilanMiktar = this.KaydedilenSayi;
				this.KaydettiMi = false;
			}
			this.DolumMiktari = 0f;
			this.Kaynak.PlayOneShot(this.Arastirma);
		}
		// The base value averages taste × 1.34 with prestige / 1.5, then scales by purchasing
		// power. DrinkValue multiplies by purchasing power again, so that factor counts twice. For
		// example, taste 50, prestige 30, AlimGucu 1 and no price effect give 43.5, and a
		// DrinkValue of 0.8265 × KaliteYuz. Sales earlier in this frame used the previous frame's
		// value.
		this.icecekdegerbelirleyici = (this.Icecek.icecektadi * 1.34f + this.Prestij / 1.5f) / 2f * this.AlimGucu * ((100f + this.MR.PriceEffect) / 100f);
		this.DrinkValue = this.icecekdegerbelirleyici / 100f * 1f * this.AlimGucu * 1.9f * this.Icecek.KaliteYuz * this.FocusedCountry;
	}

	/// <summary>
	/// Growth is population × a random integer from 1650 to 1849 × prestige fraction × our share
	/// percent / 50 × focus × (1 − 1.3 × TalepYuzde) × a popularity factor. That product is
	/// truncated to an int before the × 5, bonus, difficulty and × 1.6 factors. Once TalepYuzde
	/// passes about 0.77, the result turns negative, and Update clamps it to 0. A discount adds a
	/// 1.4 factor inside the truncation.
	/// </summary>
	public void Talep()
	{
		if (this.IndirimVarMi)
		{
			this.OrtalamaTalepArtisi = (int)(this.Nufus * UnityEngine.Random.Range(1650, 1850) * (this.Prestij / 100f) * this.BizimSirketPazarPayiYuzde / 50f * this.FocusedCountry * (1.0 - this.TalepYuzde * 1.3) * (this.Popularite / 200f + 0.5f) * 1.4f) * 5 * this.TalepAvantaji * this.TalepteZorluk * 1.6f;
			return;
		}
		this.OrtalamaTalepArtisi = (int)(this.Nufus * UnityEngine.Random.Range(1650, 1850) * (this.Prestij / 100f) * this.BizimSirketPazarPayiYuzde / 50f * this.FocusedCountry * (1.0 - this.TalepYuzde * 1.3) * (this.Popularite / 200f + 0.5f)) * 5 * this.TalepAvantaji * this.TalepteZorluk * 1.6f;
	}

	/// <summary>
	/// Runs once from Start and once per daily step. Popularity loses a random amount up to 60 /
	/// Nufus × Prestij / 110. Demand grows only when storage capacity exists and growth is
	/// positive.
	/// </summary>
	public void TalepArtisi()
	{
		this.Popularite -= UnityEngine.Random.Range(0f, 60f / this.Nufus * (this.Prestij / 110f));
		if (this.MaksimumSise > 0 && this.OrtalamaTalepArtisi > 0f)
		{
			this.UlkeninTalebi += this.OrtalamaTalepArtisi;
		}
		for (int i = 0; i < 4; i++)
		{
			if (i <= 4)
			{
				// A rival's weight is prestige × (focus + 1) × reputation. The percentages divide
				// each weight, ours included, by the total of all five. They are recomputed on
				// every pass, and the last pass uses all four updated weights.
				this.SirketPazarPaylari[i] = this.SirketPrestijler[i] * (this.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[this.Blok] + 1) * this.SirketMarketingReputation[i];
			}
			this.ToplamPazarPayi = this.SirketPazarPaylari[0] + this.SirketPazarPaylari[1] + this.SirketPazarPaylari[2] + this.BizimSirketPazarPayi + this.SirketPazarPaylari[3];
			this.SirketPazarPaylariYuzde[0] = this.SirketPazarPaylari[0] * 100f / this.ToplamPazarPayi;
			this.SirketPazarPaylariYuzde[1] = this.SirketPazarPaylari[1] * 100f / this.ToplamPazarPayi;
			this.SirketPazarPaylariYuzde[2] = this.SirketPazarPaylari[2] * 100f / this.ToplamPazarPayi;
			this.BizimSirketPazarPayiYuzde = this.BizimSirketPazarPayi * 100f / this.ToplamPazarPayi;
			this.SirketPazarPaylariYuzde[3] = this.SirketPazarPaylari[3] * 100f / this.ToplamPazarPayi;
		}
		// Only the first three rival reputations drift, by ±0.02 per day within 0.6–1.4.
		for (int j = 0; j < 3; j++)
		{
			this.SirketMarketingReputation[j] += UnityEngine.Random.Range(-0.02f, 0.02f);
			if (this.SirketMarketingReputation[j] < 0.6f)
			{
				this.SirketMarketingReputation[j] = 0.6f;
			}
			if (this.SirketMarketingReputation[j] > 1.4f)
			{
				this.SirketMarketingReputation[j] = 1.4f;
			}
		}
		// Rival prestige grows toward 104 in proportion to the rival's focus, market reputation
		// and taste, divided by population and 1.5, so growth shrinks as prestige rises.
		this.SirketPrestijler[0] += this.Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[this.Blok] * this.Sirketler[0].GetComponent<Sirketler>().MarketReputation * (104f - this.SirketPrestijler[0]) / 100f * this.Sirketler[0].GetComponent<Sirketler>().icecektadi / this.Nufus / 1.5f;
		this.SirketPrestijler[1] += this.Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[this.Blok] * this.Sirketler[1].GetComponent<Sirketler>().MarketReputation * (104f - this.SirketPrestijler[1]) / 100f * this.Sirketler[1].GetComponent<Sirketler>().icecektadi / this.Nufus / 1.5f;
		this.SirketPrestijler[2] += this.Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[this.Blok] * this.Sirketler[2].GetComponent<Sirketler>().MarketReputation * (104f - this.SirketPrestijler[2]) / 100f * this.Sirketler[2].GetComponent<Sirketler>().icecektadi / this.Nufus / 1.5f;
		this.SirketPrestijler[3] += this.Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[this.Blok] * this.Sirketler[3].GetComponent<Sirketler>().MarketReputation * (104f - this.SirketPrestijler[3]) / 100f * this.Sirketler[3].GetComponent<Sirketler>().icecektadi / this.Nufus / 1.5f;
	}

	public void Kapat()
	{
		this.Icecek.Kapat();
	}

	/// <summary>
	/// Totals stock and capacity over every factory. MaksimumSise gates demand growth in
	/// TalepArtisi, and MevcutSise gates autosell; both keep their old values until this runs
	/// again.
	/// </summary>
	public void DepoHesaplama()
	{
		this.MevcutSise = 0;
		this.MaksimumSise = 0;
		for (int i = 0; i < this.Fabrikalar.Length; i++)
		{
			this.MevcutSise += this.Fabrikalar[i].GetComponent<Fabrika>().DepoIcecekSayisi;
			this.MaksimumSise += this.Fabrikalar[i].GetComponent<Fabrika>().DepoLimit;
		}
	}
}
