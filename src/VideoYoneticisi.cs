/*
 * Shows one prefab from Clones at a time, parented under this object, and marks the chosen button
 * and label red while painting the rest white.
 */
using UnityEngine;
using UnityEngine.UI;

public class VideoYoneticisi : MonoBehaviour {

	public GameObject[] Clones;
	public int CloneNumara;
	public GameObject SagTaraf;
	public Button[] Butonlar;
	public Text[] Yazilar;
	public Color Kirmizi;
	public Color Beyaz;
	GameObject clo;
	
	void Start () {
		SagTaraf = this.gameObject;
	}
	
	void Update () {
		
	}

	/// <summary>
	/// The index is stored before Denetle runs, because Denetle reads CloneNumara to pick which
	/// entry turns red.
	/// </summary>
	public void Clonela (int a) {

		CloneNumara = a;

		Denetle ();

		// The entry shown before is replaced, not stacked.
		Destroy (clo);
		clo = (GameObject)Instantiate (Clones [CloneNumara],
			SagTaraf.transform.position, Quaternion.identity);
		clo.transform.parent = SagTaraf.transform;

	}

	public void Denetle () {

		// Yazilar is indexed alongside Butonlar, so it needs at least as many entries.
		for (int i = 0; i < Butonlar.Length; i++) {

			Butonlar [i].image.color = Beyaz;
			Yazilar [i].color = Beyaz;

		}

		Butonlar [CloneNumara].image.color = Kirmizi;
		Yazilar [CloneNumara].color = Kirmizi;

	}

}
