using UnityEngine;
using UnityEngine.UI;
public class OutlinerBoxes : MonoBehaviour
{
    public Text AcıklayiciText;
    public Image Ikon;
    public int Tur;
    public Sprite[] OlasiIkonlar;
    public string Yazi;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Tur indexes OlasiIkonlar, so it must stay within the array.
        AcıklayiciText.text = Yazi;
        Ikon.sprite = OlasiIkonlar[Tur];
    }
}
