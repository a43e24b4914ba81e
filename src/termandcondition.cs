using UnityEngine;

using UnityEngine.SceneManagement;

public class termandcondition : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void loadnext()
    {
        // Invoke looks up loadscene by name, so renaming that method breaks this.
        Invoke("loadscene", 1.0f);
    }
    public void loadscene()
    {
        SceneManager.LoadScene("menu");
    }
}
