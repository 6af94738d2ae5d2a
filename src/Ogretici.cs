/*
 * Steps through a tutorial. OgreticiInt picks the step, and each frame Update turns on the one
 * panel that matches it and turns off the rest. Okey advances the step. Step 0 hides the whole
 * tutorial, steps 1 to 7 show one panel each, and any value from 8 upward wraps back to 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class Ogretici : MonoBehaviour
{
    public bool OgreticiBool;
     public GameObject OgreticiGameObject;

    public GameObject Hosgeldin, FabrikaBilgileri, Uretim, ReklamPaneli, DepoPaneli, HaritaPaneli, UlkePaneli;

    public int OgreticiInt;

    
    

    // Start is called before the first frame update
    void Start()
    {
      
        
    }

    // Update is called once per frame
    void Update()
    {
      
        // The container shows for any nonzero step. At 8 it stays up with no panel for that one
        // frame, then the reset at the end hides it on the next frame.
        if(OgreticiInt>0)
        {
            OgreticiGameObject.SetActive(true);
        }
        else
        {
            OgreticiGameObject.SetActive(false);
        }
        if(OgreticiInt == 1)
        {
            Hosgeldin.SetActive(true);
        }
        else
        {
            Hosgeldin.SetActive(false);
        }
        if (OgreticiInt == 2)
        {
            FabrikaBilgileri.SetActive(true);
        }
        else
        {
            FabrikaBilgileri.SetActive(false);
        }
        if (OgreticiInt == 3)
        {
            Uretim.SetActive(true);
        }
        else
        {
            Uretim.SetActive(false);
        }
        if (OgreticiInt == 4)
        {
            ReklamPaneli.SetActive(true);
        }
        else
        {
            ReklamPaneli.SetActive(false);
        }
        if (OgreticiInt == 5)
        {
            DepoPaneli.SetActive(true);
        }
        else
        {
            DepoPaneli.SetActive(false);
        }
        if (OgreticiInt == 6)
        {
            HaritaPaneli.SetActive(true);
        }
        else
        {
            HaritaPaneli.SetActive(false);
        }
        if (OgreticiInt == 7)
        {
            UlkePaneli.SetActive(true);
        }
        else
        {
            UlkePaneli.SetActive(false);
        }
        if(OgreticiInt >= 8)
        {
            OgreticiInt = 0;
        }
    }

    public void Okey()
    {
        // Only increments the step. Update does the panel switching and the wrap, so pressing this
        // at step 7 ends the tutorial.
        OgreticiInt++;
    }
}
