/*
 * Each frame shows Level and sets Bonus to BonusKatsayisi times Level, so 3 and 4 give 12.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterFeatures : MonoBehaviour {

    public Text LevelText;
    public int Level;
    public int Bonus;
    public int BonusKatsayisi;

    void Start () {
    
    }
    void Update () {
        LevelText.text = "Level : " + Level;
        Bonus = BonusKatsayisi * Level;
    }
}
