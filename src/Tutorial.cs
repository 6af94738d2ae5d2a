using System;
using UnityEngine;

// Token: 0x0200015D RID: 349
public class Tutorial : MonoBehaviour
{
	public int TutorialInt;

	public GameObject[] Tutorialler;

	// Token: 0x060011EF RID: 4591 RVA: 0x000B58BE File Offset: 0x000B3ABE
	private void Start()
	{
		this.TutorialInt = 100;
	}

	// Token: 0x060011F0 RID: 4592 RVA: 0x000B58CB File Offset: 0x000B3ACB
	public void OhaTutorial(int i)
	{
		// Steps only advance one at a time: a call with any index other than the next one is
		// ignored, so steps cannot be skipped or replayed.
		if (i == this.TutorialInt + 1)
		{
			this.TutorialInt = i;
		}
	}

	// Token: 0x060011F1 RID: 4593 RVA: 0x000B58E4 File Offset: 0x000B3AE4
	public void DenetleTutorail()
	{
		for (int i = 0; i < this.Tutorialler.Length; i++)
		{
			this.Tutorialler[i].SetActive(false);
		}
		// TutorialInt must be below Tutorialler.Length here; Update only calls this when it is.
		this.Tutorialler[this.TutorialInt].SetActive(true);
	}

	// Token: 0x060011F2 RID: 4594 RVA: 0x000B5928 File Offset: 0x000B3B28
	private void Update()
	{
		// Start sets TutorialInt to 100, so the tutorial stays hidden unless something lowers it
		// below the array length.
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

	// Token: 0x060011F3 RID: 4595 RVA: 0x000B5971 File Offset: 0x000B3B71
	public void GameObjectSil(GameObject A)
	{
		UnityEngine.Object.Destroy(A);
	}
}
