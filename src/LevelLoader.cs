/*
 * Runs the main menu: the volume sliders and the language dropdown are restored from PlayerPrefs
 * in Start and saved back whenever a panel closes or the game quits. LoadLevel hides Obje and
 * starts a coroutine that loads the scene asynchronously. The coroutine writes save-mode flags
 * depending on the scene, saves settings through ClosePanel, and fills the loading bar until the
 * load completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;



public class LevelLoader : MonoBehaviour
{
    private SaveLoad SL;
    public GameObject LoadingScreen;
    public GameObject Bars;
    public Image Loader;
    public Text LoaderText;
    public GameObject Tutorial;
    public GameObject[] Tutorials;
    public AudioSource Muzik;
    public AudioSource Ses;
    public AudioClip Tikirti;
    public GameObject[] SetTut;
    public Slider AudioSlider;
    public Slider MuzikSlider;
    public GameObject DemoYazisi;
    public Dropdown DilDrop;
    public Button LoadLevelB;
    public GameObject Obje;
    public int YuklenecekLevel;
    /// <summary>
    /// Stores the chosen level in PlayerPrefs as well as the field, so it can still be read after
    /// the scene changes.
    /// </summary>
    public void YuklenecekLevelEnter(int i) 
    {
        YuklenecekLevel = i;
        PlayerPrefs.SetInt("YüklenecekLevel", i);
    }
    void Start()
    {
        MuzikSlider.maxValue = 1;
        DilDrop.value = PlayerPrefs.GetInt("Dil");
        // Saved volumes are restored only once a slot's "Yil" key is non-zero; until then the sliders
        // keep their scene values.
        if (PlayerPrefs.GetInt("Yil1") != 0 || PlayerPrefs.GetInt("Yil2") != 0 || PlayerPrefs.GetInt("Yil3") != 0)
        {
            MuzikSlider.value = PlayerPrefs.GetFloat("Müzik");
            AudioSlider.value = PlayerPrefs.GetFloat("Ses");
        }

        SL = GameObject.Find("Olaylar").GetComponent<SaveLoad>();
    }

    public void LoadLevel(int sceneIndex)
    {
        StartCoroutine(LoadAsynchronously(sceneIndex));
        Obje.SetActive(false);
    }
    void Update()
    {
        // Volume is half the slider value; the music slider is capped at 1 in Start, so music
        // plays at 0.5 at most.
        Muzik.volume = MuzikSlider.value/2;
        Ses.volume = AudioSlider.value / 2;
        LoadLevelB.interactable = true;
    }

    IEnumerator LoadAsynchronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);
        // Scene 4 also starts loading scene 1 and sets both SaveLoadBool flags and YeniSaveSistemi
        // to 1; every other scene sets the flags to 0 and YeniSaveSistemi to 700.
        if(sceneIndex == 4)
        {
            PlayerPrefs.SetInt("SaveLoadBool", 1);
            PlayerPrefs.SetInt("SaveLoadBool2", 1);

            SceneManager.LoadSceneAsync(1);
            PlayerPrefs.SetInt("YeniSaveSistemi",1);

        }
        else
        {
            PlayerPrefs.SetInt("SaveLoadBool", 0);
            PlayerPrefs.SetInt("SaveLoadBool2", 0);
            PlayerPrefs.SetInt("YeniSaveSistemi", 700);
        }
           

        // Persists language and volumes before the loading screen takes over.
        ClosePanel();

        Bars.SetActive(false);
        LoadingScreen.SetActive(true);

            while (!operation.isDone)
         {
            // Unity reports async progress only up to 0.9 before activation, so dividing by 0.9
            // maps it to 0..1: a progress of 0.45 shows as %50.
            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            Loader.fillAmount = progress;
            LoaderText.text = "%" + (progress * 100).ToString("F0") + " ";
            yield return null;
         }
    }
    public void ClosePanel()
    {

        PlayerPrefs.SetInt("Dil", DilDrop.value);
        PlayerPrefs.SetFloat("Müzik", MuzikSlider.value);
        PlayerPrefs.SetFloat("Ses", AudioSlider.value);
        DemoYazisi.SetActive(true);
        Ses.PlayOneShot(Tikirti);
        SetTut[0].SetActive(false);
        SetTut[1].SetActive(false);
        SetTut[2].SetActive(false);
        SetTut[3].SetActive(false);


    }
    /// <summary>
    /// Hides all four SetTut panels before showing panel a, so only one is open and a must be 0..3.
    /// </summary>
    public void OpenPanel(int a)
    {
        DemoYazisi.SetActive(false);
        Ses.PlayOneShot(Tikirti);
        SetTut[0].SetActive(false);
        SetTut[1].SetActive(false);
        SetTut[2].SetActive(false);
        SetTut[3].SetActive(false);
        SetTut[a].SetActive(true);

    }

    /// <summary>
    /// Same pattern for the three tutorials; a must be 0..2.
    /// </summary>
    public void OpenTutorial(int a)
    {
        Tutorials[0].SetActive(false);
        Tutorials[1].SetActive(false);
        Tutorials[2].SetActive(false);
        Tutorials[a].SetActive(true);
        Ses.PlayOneShot(Tikirti);
    }

    public void OyundanCik()
    {
        PlayerPrefs.SetInt("Dil", DilDrop.value);
        PlayerPrefs.SetFloat("Müzik", MuzikSlider.value);
        PlayerPrefs.SetFloat("Ses", AudioSlider.value);

        Application.Quit();
    }



    IEnumerator Example()
    {
        yield return new WaitForSeconds(4);

    }

}
