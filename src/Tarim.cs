using UnityEngine;

// Token: 0x0200015B RID: 347
public class Tarim : MonoBehaviour
{
	public GameObject TarimGO;

	public GameObject[] Meyve;

	// Token: 0x060011E7 RID: 4583 RVA: 0x00002526 File Offset: 0x00000726
	private void Start()
	{
	}

	// Token: 0x060011E8 RID: 4584 RVA: 0x000B4F9F File Offset: 0x000B319F
	private void Update()
	{
		this.TarimGO = base.gameObject;
	}

	// Token: 0x060011E9 RID: 4585 RVA: 0x000B4FAD File Offset: 0x000B31AD
	public void CloseMeyve()
	{
		// Panels are hidden by moving them to x = 5000 rather than deactivating them, so their
		// objects stay active; MeyveAc depends on this to show one by moving it back.
		this.Meyve[0].transform.localPosition = new Vector3(5000f, 0f, 0f);
		this.Meyve[1].transform.localPosition = new Vector3(5000f, 0f, 0f);
		this.Meyve[2].transform.localPosition = new Vector3(5000f, 0f, 0f);
	}

	// Token: 0x060011EA RID: 4586 RVA: 0x000B4FEC File Offset: 0x000B31EC
	public void MeyveAc(int A)
	{
		// Hide all three first so only panel A is visible afterwards; A must be 0, 1 or 2.
		this.CloseMeyve();
		this.Meyve[A].transform.localPosition = new Vector3(0f, -13.02f, 0f);
		GameObject.Find("Olaylar").GetComponent<GameStart>().Source.PlayOneShot(GameObject.Find("Olaylar").GetComponent<GameStart>().Tiklama);
	}
}
