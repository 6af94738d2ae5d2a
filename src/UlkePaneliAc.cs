using UnityEngine;
using UnityEngine.UI;


// Token: 0x0200016B RID: 363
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

	// Token: 0x0600123F RID: 4671 RVA: 0x000B661E File Offset: 0x000B481E
	private void Start()
	{
		this.MainCamera = GameObject.Find("Main Camera");
		this.Kod = this.Kamera.GetComponent<GameStart>();
		// BoyutX/Y/Z are the base scale; hovering enlarges it by 20% and leaving restores it.
		base.gameObject.transform.localScale = new Vector3(this.BoyutX, this.BoyutY, this.BoyutZ);
	}

	// Token: 0x06001240 RID: 4672 RVA: 0x0000A16F File Offset: 0x0000836F
	private void Update()
	{
	}

	// Token: 0x06001241 RID: 4673 RVA: 0x000B665D File Offset: 0x000B485D
	private void OnMouseEnter()
	{
		base.gameObject.transform.localScale = new Vector3(this.BoyutX * 1.2f, this.BoyutY * 1.2f, this.BoyutZ * 1.2f);
	}

	// Token: 0x06001242 RID: 4674 RVA: 0x000B6699 File Offset: 0x000B4899
	private void OnMouseExit()
	{
		base.gameObject.transform.localScale = new Vector3(this.BoyutX, this.BoyutY, this.BoyutZ);
	}

	// Token: 0x06001243 RID: 4675 RVA: 0x000B66C1 File Offset: 0x000B48C1
	private void OnMouseDown()
	{
		this.UlkeAc();
	}

	// Token: 0x0600124B RID: 4683 RVA: 0x000B71ED File Offset: 0x000B53ED
	public void UlkeAc()
	{
		this.Kaynak.PlayOneShot(this.Tikirti);
		this.Kod.SeciliUlkeNo = System.Array.IndexOf(this.Kod.Ulkeler, this.Ulke);
		// Opening a country hides the YokOlacaklar2 group, and UlkeKapat shows it again, so the
		// two calls must stay paired.
		this.Kod.YokOlacaklar2.SetActive(false);
		// The country panel is shown by moving it to the local origin; UlkeKapat hides it by
		// moving it to world x = 5000.
		this.Ulke.transform.localPosition = new Vector3(0f, 0f, 0f);
	}

	// Token: 0x0600124E RID: 4686 RVA: 0x000B722B File Offset: 0x000B542B
	public void UlkeKapat(GameObject Ulke)
	{
		this.Kaynak.PlayOneShot(this.Tikirti);
		this.Kod.YokOlacaklar2.SetActive(true);
		// This uses world position, while opening uses localPosition, so the panel's parent does
		// not affect where it is hidden.
		Ulke.transform.position = new Vector3(5000f, 0f, 0f);
	}
}
