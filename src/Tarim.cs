/*
 * Shows one of three fruit objects at a time: each choice first parks all three at local x 5000,
 * then moves the chosen index to its display spot and plays the click sound held by GameStart on
 * "Olaylar".
 */
using UnityEngine;

public class Tarim : MonoBehaviour
{
	public GameObject TarimGO;

	public GameObject[] Meyve;

	private void Start()
	{
	}

	private void Update()
	{
		this.TarimGO = base.gameObject;
	}

	public void CloseMeyve()
	{
		this.Meyve[0].transform.localPosition = new Vector3(5000f, 0f, 0f);
		this.Meyve[1].transform.localPosition = new Vector3(5000f, 0f, 0f);
		this.Meyve[2].transform.localPosition = new Vector3(5000f, 0f, 0f);
	}

	public void MeyveAc(int A)
	{
		this.CloseMeyve();
		this.Meyve[A].transform.localPosition = new Vector3(0f, -13.02f, 0f);
		GameObject.Find("Olaylar").GetComponent<GameStart>().Source.PlayOneShot(GameObject.Find("Olaylar").GetComponent<GameStart>().Tiklama);
	}
}
