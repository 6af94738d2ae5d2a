using UnityEngine;

/// <summary>
/// Swaps between the two visuals every frame according to High, so exactly one is active.
/// </summary>
public class Highlited : MonoBehaviour {
	public GameObject Normal;
	public GameObject Anormal;
	public bool High;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (High) {
			Anormal.SetActive (true);
			Normal.SetActive (false);
		} else {
			Normal.SetActive (true);
			Anormal.SetActive (false);
		}
	}
	/// <summary>
	/// The mouse handlers are public and must be wired from the scene, for example from an event
	/// trigger.
	/// </summary>
	public void OnMousEnter(){
		High = true;
	}
	public void OnMousExit(){
		High = false;
	}
}
