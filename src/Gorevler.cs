/*
 * Plays a click sound and swaps the task panel between shown and hidden, toggling the open and
 * close button objects in step so that only the button for the opposite action is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gorevler : MonoBehaviour {

	public GameObject GorevPaneli;
	public GameObject GorevPaneliAcG;
	public GameObject GorevPaneliKapatG;
	public AudioClip Tikirti;
	public AudioSource Kaynak;

	public Toggle Mutluluk;
	public Toggle Reklamlar;
	public Toggle Siparis;
	public Toggle Aroma;
	public Toggle Arastirma;
	public Toggle Uretim;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void GorevPaneliAc()
	{
		Kaynak.PlayOneShot (Tikirti);
		// Hiding the open button while showing the close button stops a second open press while
		// the panel is already up.
		GorevPaneliAcG.SetActive (false);
		GorevPaneliKapatG.SetActive (true);
		GorevPaneli.SetActive (true);
	}
	public void GorevPaneliKapat()
	{
		Kaynak.PlayOneShot (Tikirti);
		GorevPaneliAcG.SetActive (true);
		GorevPaneliKapatG.SetActive (false);
		GorevPaneli.SetActive (false);
	}
}
