/*
 * Runs the pause menu. Escape opens it, or calls GS.Close when GS.AcikMi is set, and while the
 * game is paused Company.ZamanHizi is forced to 0 every frame. Each frame it also applies the
 * settings UI: the two volume sliders, plus the auto-save and monthly-report toggles copied into
 * zaman. Save, load and scene changes go to SaveLoad and SceneManager. The PlayerPrefs flag
 * SaveLoadBool2 makes Update start the game and load the slot stored under YüklenecekLevel after a
 * short real-time delay.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OyunuDurdur : MonoBehaviour
{
    public Company Company;
    public GameStart GS;
    public SaveLoad SL;
    public GameObject DurdurmaPaneli, Settings;
    public bool Durduruldumu;
    public AudioSource ASSes, AsMuzik;
    public Slider SliderSes, SliderMuzik;
    public Toggle AutoSave, MonthlyReport, Helper;
    FabrikaPaneli FP;
    public GameObject YuklemeButonu;
    bool Yuklendi;

    public GameObject Save, Load;
    // Start is called before the first frame update
    void Start()
    {
        // All four components come from the Olaylar object, so it must exist in the scene when
        // this starts.
        SL = GameObject.Find("Olaylar").GetComponent<SaveLoad>();
        FP = GameObject.Find("Olaylar").GetComponent<FabrikaPaneli>();
        Company = GameObject.Find("Olaylar").GetComponent<Company>();
        GS = GameObject.Find("Olaylar").GetComponent<GameStart>();
      
        // Each start turns all three toggles on, whatever state they were in before.
        MonthlyReport.isOn = true;
        AutoSave.isOn = true;
        Helper.isOn = true;
        print(PlayerPrefs.GetInt("SaveLoadBool2"));
        
    }
    public void OpenSave()
    {
        Save.SetActive(true);
        DurdurmaPaneli.SetActive(false);
        Load.SetActive(false);
        GS.Source.PlayOneShot(GS.Tiklama);
    }
    public void OpenLoad()
    {
        Save.SetActive(false);
        DurdurmaPaneli.SetActive(false);
        Load.SetActive(true);
        GS.Source.PlayOneShot(GS.Tiklama);
    }
    // Update is called once per frame
    void Update()
    {
        // While the flag is 1 the load button shows until LoadGame sets the flag back to 0; the game
        // is started and the coroutine that loads the slot begun only once.
        if (PlayerPrefs.GetInt("SaveLoadBool2") == 1)
        {
            if (!Yuklendi)
            {
                Yuklendi = true;
                GS.OyunaBasla();
                StartCoroutine(KayitliOyunuYukle());
            }
            YuklemeButonu.SetActive(true);
        }
        else
        {
            YuklemeButonu.SetActive(false);
        }

        

        // The music source is found by name every frame. Its volume is half the slider, so a
        // slider value of 1 gives 0.5.
        AsMuzik = GameObject.Find("Müzik").GetComponent<AudioSource>();
        GameObject.Find("Olaylar").GetComponent<zaman>().OtomatikKaydet = AutoSave.isOn;
        GameObject.Find("Olaylar").GetComponent<zaman>().RaporYolla = MonthlyReport.isOn;

        AsMuzik.volume = SliderMuzik.value / 2;
        ASSes.volume = SliderSes.value;

        // Escape is ignored while already paused, so only ResumeGame or the save and load actions
        // end the pause.
        if (Input.GetKeyDown(KeyCode.Escape) && !Durduruldumu)
        {
            if (!GS.AcikMi)
            {
                GS.Source.PlayOneShot(GS.Tiklama);
                Durduruldumu = true;
                DurdurmaPaneli.SetActive(true);
            }
            else
            {
                GS.Close();
            }
        }
        // This is reapplied every frame, so anything that raises the speed while the game is
        // paused is undone on the next frame.
        if (Durduruldumu)
        {
            Company.ZamanHizi = 0;
        }
        
    }
    public void ResumeGame()
    {
        GS.Source.PlayOneShot(GS.Tiklama);
        DurdurmaPaneli.SetActive(false);
        Durduruldumu = false;
        // Reads the language from "Demo", as KapatSettings does.
        PlayerPrefs.SetInt("Dil", GameObject.Find("Demo").GetComponent<Diller>().DilDD.value);
        GameObject.Find("Demo").GetComponent<Diller>().DilKontrolu();
        PlayerPrefs.SetFloat("Müzik", SliderMuzik.value);
        PlayerPrefs.SetFloat("Ses", SliderSes.value);
    }
    public void SahneyiYükle(int a)
    {
        // A value of 5 is a return to scene 0 that also destroys the Müzik object. Any other value
        // loads that build index.
        if(a != 5)
        {
            SceneManager.LoadScene(a);
        }
        else
        {
            SceneManager.LoadScene(0);
            Destroy(GameObject.Find("Müzik"));
            

        }
        
    }
    /// <summary>
    /// Closes the pause menu and unpauses before handing the slot number to SaveLoad.
    /// </summary>
    public void SaveGame(int a)
    {
        GS.Source.PlayOneShot(GS.Tiklama);
        DurdurmaPaneli.SetActive(false);
        Durduruldumu = false;
        SL.OyunuKaydet(a);
    }
    public void LoadGame(int a)
    {
        GS.Source.PlayOneShot(GS.Tiklama);
        DurdurmaPaneli.SetActive(false);
        Durduruldumu = false;
        YuklemeButonu.SetActive(false);
        // Clears the flag first, so the per-frame check in Update stops showing the load button.
        PlayerPrefs.SetInt("SaveLoadBool2", 0);

        SL.OyunuYukle(a);
    }
    public void OyundanCik()
    {
        Application.Quit();
    }
    public void OpenSettings()
    {
        GS.Source.PlayOneShot(GS.Tiklama);
        Settings.SetActive(true);
        Load.SetActive(false);
        Save.SetActive(false);
        DurdurmaPaneli.SetActive(false);
    }
    public void KapatSettings()
    {
        // Stores the language, music and sound settings, then returns to the pause panel rather
        // than resuming play.
        PlayerPrefs.SetInt("Dil", GameObject.Find("Demo").GetComponent<Diller>().DilDD.value);
        PlayerPrefs.SetFloat("Müzik", SliderMuzik.value);
        PlayerPrefs.SetFloat("Ses", SliderSes.value);
        GS.Source.PlayOneShot(GS.Tiklama);
        Settings.SetActive(false);
        DurdurmaPaneli.SetActive(true);
        
    }
    IEnumerator KayitliOyunuYukle()
    {
        
        // WaitForSecondsRealtime ignores Time.timeScale, so the delay still passes while time is
        // scaled to 0.
        yield return new WaitForSecondsRealtime(0.1f);
        LoadGame(PlayerPrefs.GetInt("YüklenecekLevel"));
        
    }
    
}
