/*
 * Makes a factory icon react to the mouse. It grows by 20% while hovered and, when clicked, opens
 * the factory panel for the factory at index FabrikaNo in GameStart.Fabrikalar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FabrikaAc : MonoBehaviour
{
    public float X;
    public float Y;
    public float Z;
    public int FabrikaNo;
    private GameStart GS;
    private OyunuDurdur OD;
    void Start()
    {
        OD = GameObject.Find("Olaylar").GetComponent<OyunuDurdur>();
        GS = GameObject.Find("Olaylar").GetComponent<GameStart>();
        gameObject.transform.localScale = new Vector3(X, Y, Z);
    }
    void Update()
    {

    }
    void OnMouseEnter()
    {
        gameObject.transform.localScale = new Vector3(X * 1.2f, Y * 1.2f, Z * 1.2f);
    }
    void OnMouseExit()
    {
        gameObject.transform.localScale = new Vector3(X , Y, Z );
    }
    void OnMouseDown()
    {
        StartCoroutine("bekle");
        

    }
    /// <summary>
    /// The pause check happens at click time. The coroutine then waits 0.3 s of real time,
    /// unaffected by timeScale, closes other panels and opens the factory panel. It also sets the
    /// panel's hire button to match the factory's hiring state and disables every icon's collider,
    /// so no other icon can be clicked while the panel is open.
    /// </summary>
    IEnumerator bekle()
    {
        if (OD.Durduruldumu == false)
        {
            yield return new WaitForSecondsRealtime(0.3f);
            GS.Close();
            GS.AcikMi = true;
            GS.FabrikaPaneli.SetActive(true);
            GS.Kamera.GetComponent<FabrikaPaneli>().PanelAciksa = true;
            GS.Kamera.GetComponent<FabrikaPaneli>().Value = FabrikaNo;
            if (GS.Fabrikalar[FabrikaNo].GetComponent<Fabrika>().IsciAlimi)
            {
                GS.Kamera.GetComponent<FabrikaPaneli>().IsciAlimi.interactable = false;
            }
            else
            {
                GS.Kamera.GetComponent<FabrikaPaneli>().IsciAlimi.interactable = true;
            }
            for (int i = 0; i < GS.FabrikaIkonlari.Length; i++)
            {
                GS.FabrikaIkonlari[i].GetComponent<BoxCollider>().enabled = false;
            }
        }
    }
}
