using UnityEngine;
using UnityEngine.SceneManagement;

public class RetryScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Holding A retries Danmaku and holding S returns to Start, checked every frame.
        if(Input.GetKey(KeyCode.A))
        {
             SceneManager.LoadScene("Danmaku");
        }

        if(Input.GetKey(KeyCode.S))
        {
             SceneManager.LoadScene("Start");
        }
    }

    
}
