/*
 * Steps through tutorial panels by index. Each frame it shows only the panel at TutorialInt, or
 * hides every panel once the index is past the array, so the starting value 100 hides all of them.
 */
using System;
using UnityEngine;

public class Tutorial : MonoBehaviour
{
	public int TutorialInt;

	public GameObject[] Tutorialler;

	private void Start()
	{
		this.TutorialInt = 100;
	}

	/// <summary>
	/// Advances only when i is exactly one past the current step. For example, OhaTutorial(12)
	/// takes effect only while TutorialInt is 11.
	/// </summary>
	public void OhaTutorial(int i)
	{
		if (i == this.TutorialInt + 1)
		{
			this.TutorialInt = i;
		}
	}

	public void DenetleTutorail()
	{
		for (int i = 0; i < this.Tutorialler.Length; i++)
		{
			this.Tutorialler[i].SetActive(false);
		}
		this.Tutorialler[this.TutorialInt].SetActive(true);
	}

	private void Update()
	{
		if (this.TutorialInt < this.Tutorialler.Length)
		{
			this.DenetleTutorail();
			return;
		}
		for (int i = 0; i < this.Tutorialler.Length; i++)
		{
			this.Tutorialler[i].SetActive(false);
		}
	}

	public void GameObjectSil(GameObject A)
	{
		UnityEngine.Object.Destroy(A);
	}
}
