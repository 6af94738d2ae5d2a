/*
 * Rewrites the option texts of this object's Dropdown for the current Diller.Dil, then shows the
 * selected option in Label. Only the first Sayi options are translated, and Sayi is cleared
 * afterwards, so later calls only refresh Label.
 */
using UnityEngine;
using UnityEngine.UI;

public class DropdownTranslate : MonoBehaviour {


    public Dropdown gameobject;
    public Text Label;

    public string[] ValueNamesTurkish;
    public string[] ValueNamesEnglish;

    public GameObject Demo;
    public int Sayi;

    public Diller DLL;

    void Start () {
        DLL = GameObject.Find("Demo").GetComponent<Diller>();
        // This replaces any Inspector assignment with the Dropdown on this same object.
        gameobject = gameObject.GetComponent<Dropdown>();
        DilDenetle();
    }

    void Update()
    {

    }

    public void DilDenetle()
    {
        // Sayi must not exceed the option count or the length of either name array.
        for (int i = 0; i < Sayi; i++)
        {

            // Dil 0 and 2 both use ValueNamesEnglish, and Dil 3 or above changes no option text.
            if (DLL.Dil == 0)
            {
                gameobject.options[i].text = ValueNamesEnglish[i];
            }

            if (DLL.Dil == 1)
            {
                gameobject.options[i].text = ValueNamesTurkish[i];
            }

            if (DLL.Dil == 2)
            {
                gameobject.options[i].text = ValueNamesEnglish[i];
            }
        }
        Label.text = gameobject.options[gameobject.value].text;
        Sayi = 0;
    }
}
