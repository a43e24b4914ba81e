using UnityEngine;

public class MenuWeaponControlar : MonoBehaviour
{
    public GameObject rewardPanel;

    // Shows the reward screen and saves the picked mission, which the gameplay and the start-up
    // read back as "selectedLevel".
    public void rewardScreen()
    {
        rewardPanel.SetActive(true);
        SecurePlayerPrefs.SetString("selectedLevel", Global.currentLevel.ToString(), Global.PASSWORD);
    }
}
