/*
 * Keeps one chosen country's sales multiplier (Ulke.FocusedCountry) at 1 + percent/800, which
 * gives 1.0 up to 1.125. The feature unlocks only when marketing research reaches level 4. While
 * locked, the percent is held at 0 and a lock sprite replaces the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class FocusedCountry : MonoBehaviour
{
	
	public int FocusedCountryHangisi;

	
	public float FocusedCountryYuzde;

	
	public GameObject FocusedSecGO;

	private GameStart GS;

	private Arastirma Ars;

	
	public bool ArastirmaTamamMi;

	
	public Image Bayrak;

	
	public Sprite Kilit;

	private void Start()
	{
		this.GS = GameObject.Find("Olaylar").GetComponent<GameStart>();
		this.Ars = GameObject.Find("Olaylar").GetComponent<Arastirma>();
	}

	private void Update()
	{
		// This reads the flag from the previous frame, because ArastirmaTamamMi is updated below.
		if (!this.ArastirmaTamamMi)
		{
			this.FocusedCountryYuzde = 0f;
			this.Bayrak.sprite = this.Kilit;
		}
		else
		{
			this.Bayrak.sprite = this.GS.Ulkeler[this.FocusedCountryHangisi].GetComponent<Ulke>().Bayrak;
		}
		if (this.Ars.PazarlamaArastirmaSeviyesi >= 4)
		{
			this.ArastirmaTamamMi = true;
		}
		else
		{
			this.ArastirmaTamamMi = false;
		}
		if (this.FocusedCountryYuzde >= 100f)
		{
			this.FocusedCountryYuzde = 100f;
		}
		// For example, 40 percent gives a multiplier of 1.05.
		this.GS.Ulkeler[this.FocusedCountryHangisi].GetComponent<Ulke>().FocusedCountry = 1f + this.FocusedCountryYuzde / 800f;
	}

	/// <summary>
	/// Picking the same country keeps its percent, while picking a new one resets it to 0. Every
	/// country is then reset to 1, and the next Update sets the chosen country's multiplier again.
	/// </summary>
	public void FocusedSec(int a)
	{
		this.GS.Source.PlayOneShot(this.GS.Tiklama);
		if (a == this.FocusedCountryHangisi)
		{
			this.FocusedCountryHangisi = a;
			this.FocusedSecGO.SetActive(false);
		}
		else
		{
			this.FocusedCountryYuzde = 0f;
			this.FocusedCountryHangisi = a;
			this.FocusedSecGO.SetActive(false);
		}
		for (int i = 0; i < this.GS.Ulkeler.Length; i++)
		{
			this.GS.Ulkeler[i].GetComponent<Ulke>().FocusedCountry = 1f;
		}
	}

	/// <summary>
	/// Opens the picker only when the research is complete. Otherwise it plays the error sound.
	/// </summary>
	public void FocusedSecAc()
	{
		if (this.ArastirmaTamamMi)
		{
			this.GS.Source.PlayOneShot(this.GS.Tiklama);
			this.FocusedSecGO.SetActive(true);
		}
		else
		{
			this.GS.Source.PlayOneShot(this.GS.Hata);
		}
	}
}
