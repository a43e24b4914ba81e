/*
 * Runs the level-selection menu. On start it unlocks a run of level buttons from saved progress,
 * and each button click records the chosen level and hands control to the weapon menu. Start reads
 * the saved unlock index once, enables buttons 0 through that index and hides the matching lock
 * images. levelbtnClick maps a level string from "1" to "20" to Global.currentLevel, hides this
 * panel and calls rewardScreen on menuWeaponControlar.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionController : MonoBehaviour
{


    public int selectedLevel;

    /// <summary>
    /// Highest unlocked array index, copied from PlayerPrefs in Start; the loop there treats it as
    /// inclusive.
    /// </summary>
    public int missionUnlock;
   
    public MenuWeaponControlar menuWeaponControlar;
    public MenuWeaponClick menuweaponclick;
    /// <summary>
    /// Indexed in parallel with lockimgelist, so each button's lock image must sit at the same
    /// index.
    /// </summary>
    public Button[] levels;
    public GameObject[] lockimgelist;
   



    static Dictionary<string, int> gp;

    // Start is called before the first frame update
    private void Start()
    {

        // PlayerPrefs.GetInt returns 0 when the key is missing, so a new player still gets the
        // button at index 0 unlocked.
        missionUnlock = PlayerPrefs.GetInt("levelunlock");


        // The bound is inclusive. For example, a saved value of 2 unlocks indices 0, 1 and 2,
        // which is three buttons. Both arrays need at least missionUnlock + 1 entries.
        for (int i = 0; i <= missionUnlock; i++)
        {
            levels[i].interactable = true;
            lockimgelist[i].SetActive(false);
        }
        
    }

    // Update is called once per frame
    private void Update()
    {

    }

    /// <summary>
    /// Takes the level as text, such as "7", rather than as an int, and sets Global.currentLevel to
    /// the matching number.
    /// </summary>
    public void levelbtnClick(string levelnumber)
    {



        // Any string outside "1" to "20", including null, matches no case, so nothing changes and
        // the panel stays visible.
        switch (levelnumber)
        {
            case "1":
                
                // The level is stored before the panel is hidden and rewardScreen is called, so
                // any code that runs from rewardScreen already sees the new value.
                Global.currentLevel = 1;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "2":
                
                Global.currentLevel = 2;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "3":
                
                Global.currentLevel = 3;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "4":
                Global.currentLevel = 4;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "5":
                
                Global.currentLevel = 5;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "6":
                
                Global.currentLevel = 6;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "7":
                
                Global.currentLevel = 7;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "8":
                
                Global.currentLevel = 8;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "9":
                
                Global.currentLevel = 9;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "10":
               
                Global.currentLevel = 10;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "11":
                Global.currentLevel = 11;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "12":

                Global.currentLevel = 12;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "13":

                Global.currentLevel = 13;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "14":

                Global.currentLevel = 14;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "15":

                Global.currentLevel = 15;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "16":

                Global.currentLevel = 16;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "17":

                Global.currentLevel = 17;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "18":

                Global.currentLevel = 18;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "19":

                Global.currentLevel = 19;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;
            case "20":

                // "20" is the last string handled; "21" or higher falls through with
                // Global.currentLevel unchanged.
                Global.currentLevel = 20;
                gameObject.SetActive(false);
                menuWeaponControlar.rewardScreen();
                break;


        }

    }
}
