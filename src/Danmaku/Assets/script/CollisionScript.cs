using UnityEngine;
using UnityEngine.SceneManagement;

public class CollisionScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }
  /// <summary>
  /// Touching any object tagged Player ends the run with GameOver.
  /// </summary>
  void OnCollisionEnter(Collision other)
  {
    if(other.gameObject.tag == "Player")
    {
        SceneManager.LoadScene("GameOver"); 
    }
  }
}
