/*
 * Makes a clickable 3D factory object grow while hovered and play a click on mouse release. Its
 * size comes from the BoyutX, BoyutY and BoyutZ base values.
 */
using UnityEngine;

public class OpenFactory : MonoBehaviour
{
    public GameObject Kamera;

    public GameStart GS;

    public float BoyutX, BoyutY, BoyutZ;

    public string FabrikaIsmi;

    public Material Acilmamis, Acilmis;
    // Start is called before the first frame update
    void Start()
    {
        GS = Kamera.GetComponent<GameStart>();
        // The resting size is 1.2 times the base, so BoyutX 2 gives 2.4. OnMouseExit returns the
        // object to this size.
        this.gameObject.transform.localScale = new Vector3(BoyutX * 1.2f, BoyutY * 1.2f, BoyutZ * 1.2f);

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseEnter()
    {
        // The hover size is 1.5 times the base, so a base of 2 becomes 3.
        this.gameObject.transform.localScale = new Vector3(BoyutX * 1.5f, BoyutY * 1.5f, BoyutZ * 1.5f);
    }
    private void OnMouseExit()
    {
        this.gameObject.transform.localScale = new Vector3(BoyutX * 1.2f, BoyutY * 1.2f, BoyutZ * 1.2f);
    }
    void OnMouseUp()
    {
        GS.Source.PlayOneShot(GS.Tiklama);
    }
}
