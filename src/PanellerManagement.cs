/*
 * Switches between video panels, with one selected at a time by the index Value. PanelDegistir
 * hides, rewinds and stops the current panel's MovieTexturePlayer, then shows and plays the one at
 * index a and recolours the buttons through Denetle. Value must start as a valid index, and
 * Textler must be at least as long as Butonlar.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanellerManagement : MonoBehaviour {

	public GameObject[] Videolar;
	public Text[] Textler;
	public Button[] Butonlar;

	public Color Kirmizi;
	public Color Beyaz;

	public int Value;

	public AudioClip Ses;
	public AudioSource Sess;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}





	public void PanelDegistir(int a)
	{
		Videolar[Value].GetComponent<MovieTexturePlayer>().SorumluOrgan.SetActive(false);
		Videolar[Value].GetComponent<MovieTexturePlayer>().Restart();
		Videolar[Value].GetComponent<MovieTexturePlayer>().Stop();
		Value = a;
		Videolar[Value].GetComponent<MovieTexturePlayer>().SorumluOrgan.SetActive(true);
		Videolar[Value].GetComponent<MovieTexturePlayer>().Play();
		Sess.PlayOneShot(Ses);
		Denetle();
	}

	/// <summary>
	/// Resets every button and its text to Beyaz, then marks the entry at Value with Kirmizi.
	/// </summary>
	public void Denetle()
	{
		for (int i = 0; i < Butonlar.Length; i++)
		{
			Butonlar[i].image.color = Beyaz;
			Textler[i].color = Beyaz;
		}

		Butonlar[Value].image.color = Kirmizi;
		Textler[Value].color = Kirmizi;

	}
}
