/*
 * Picks the message to show for the current level when the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUpNote : MonoBehaviour
{

    public Text msg;

    public string levelupMsgf1 = string.Empty;

    public string levelupMsg1 = string.Empty;

    public string levelupMsg2 = string.Empty;

    public string levelupMsg3 = string.Empty;
    
    public string levelupMsg4 = string.Empty;

    public string levelupMsg5 = string.Empty;

    public string levelupMsg6 = string.Empty;

    private int selectedLevel;
	// Start is called before the first frame update
	void Start()
    {
        // Level 1 is checked apart from the chain below. Levels 4, 7, 9 and 13 each get their own
        // message, and any other level leaves the text as it was set in the scene.
        if(Global.currentLevel == 1)
        {
            msg.text = levelupMsgf1;
		}
        
        if (Global.currentLevel == 4)
		{
			msg.text = levelupMsg1;
		}else if (Global.currentLevel == 7)
		{
			msg.text = levelupMsg2;
		}else if (Global.currentLevel == 9)
        {
			msg.text = levelupMsg3;
        }
		else if (Global.currentLevel == 13)
		{
			msg.text = levelupMsg4;
		}
	}
}
