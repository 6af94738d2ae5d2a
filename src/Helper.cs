/*
 * Shows, hides or destroys UI objects passed in from events; Giris shows only while the Helper
 * toggle on the camera's OyunuDurdur, fetched in Start, is on.
 */
using UnityEngine;

public class Helper : MonoBehaviour {
	public GameObject Kamera;
	OyunuDurdur OD;
	// Use this for initialization
	void Start () {
		OD= Kamera.GetComponent<OyunuDurdur> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Giris(GameObject A){
		if(OD.Helper.isOn){
			A.SetActive (true);
		}
	}
	public void Cikis(GameObject A){
		A.SetActive (false);
	}
	public void CreateHelper(GameObject A){
		if (A != null) {
			A.SetActive (true);
		}
	}
	public void DeleteHelper(GameObject A){
		Destroy (A);
	}
}
