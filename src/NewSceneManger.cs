using UnityEngine;
using UnityEngine.SceneManagement;

public class NewSceneManger : MonoBehaviour
{
    private int selectedLevel;

    // Start is called before the first frame update
    void Start()
    {
        selectedLevel = SecurePlayerPrefs.GetInt("selectedLevel", "1", Global.PASSWORD);
        // A saved level above 1 opens the menu. With no saved level the default is "1", which goes
        // straight into GamePlay1.
        if (selectedLevel > 1)
        {
            Application.LoadLevel("menu");
        }
        else
        {
            Application.LoadLevel("GamePlay1");
        }
            
    }

    // Update is called once per frame
    private void Update()
    {
        
    }
}
