/*
 * Makes a country marker grow by 20% while the mouse is over it, and open that country's panel
 * when clicked. Opening moves the panel to the local origin and hides YokOlacaklar2; closing
 * reverses both and parks the given panel at world x 5000.
 */
using UnityEngine;
using UnityEngine.UI;


public class UlkePaneliAc : MonoBehaviour
{
	public GameObject Ulke;

	public Material Yuvarlak;

	public AudioClip Tikirti;

	public AudioSource Kaynak;

	public GameStart Kod;

	public GameObject Kamera;

	public float BoyutX;

	public float BoyutY;

	public float BoyutZ;

	public GameObject MainCamera;

	private void Start()
	{
		this.MainCamera = GameObject.Find("Main Camera");
		this.Kod = this.Kamera.GetComponent<GameStart>();
		// The inspector sizes BoyutX/Y/Z are the resting scale that hover enlarges and exit
		// restores.
		base.gameObject.transform.localScale = new Vector3(this.BoyutX, this.BoyutY, this.BoyutZ);
	}

	private void Update()
	{
	}

	private void OnMouseEnter()
	{
		base.gameObject.transform.localScale = new Vector3(this.BoyutX * 1.2f, this.BoyutY * 1.2f, this.BoyutZ * 1.2f);
	}

	private void OnMouseExit()
	{
		base.gameObject.transform.localScale = new Vector3(this.BoyutX, this.BoyutY, this.BoyutZ);
	}

	private void OnMouseDown()
	{
		this.UlkeAc();
	}

	public void UlkeAc()
	{
		this.Kaynak.PlayOneShot(this.Tikirti);
		// The selected country number is this panel's position in GameStart's country array.
		// Array.IndexOf returns −1 if the panel is not in it.
		this.Kod.SeciliUlkeNo = System.Array.IndexOf(this.Kod.Ulkeler, this.Ulke);
		this.Kod.YokOlacaklar2.SetActive(false);
		this.Ulke.transform.localPosition = new Vector3(0f, 0f, 0f);
	}

	public void UlkeKapat(GameObject Panel)
	{
		this.Kaynak.PlayOneShot(this.Tikirti);
		this.Kod.YokOlacaklar2.SetActive(true);
		Panel.transform.position = new Vector3(5000f, 0f, 0f);
	}
}
