/*
 * Moves the player with the arrow keys by y per frame, counts survival seconds in the static time
 * read through timer(), and loads GameOver when it leaves the band between -5 and 5 in height or
 * hits an enemy.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class PlayerScript : MonoBehaviour
{
    public float y = 0.1f;
    public static float time;
    public static float time2;
    // Start is called before the first frame update
    void Start()
    {
        // Statics survive scene loads, so each run restarts its clocks here.
        time =0;
        time2 = 0;
    }
    public static float timer(){
        return time;
    }
    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;

        if (Input.GetKey(KeyCode.UpArrow))
        {
            transform.position +=new Vector3(0,y,0);
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            transform.position +=new Vector3(0,-y,0);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            transform.position +=new Vector3(-y,0,0);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.position +=new Vector3(y,0,0);
        }
        if(transform.position.y > 5)
        {
             SceneManager.LoadScene("GameOver"); 
             time2 = time;
        }
        if(transform.position.y < -5)
        {
             SceneManager.LoadScene("GameOver"); 
             time2 = time;
        }

        if(time >= 30.0f)
        {
            Debug.Log("speedDown!");
            // The step shrinks by 0.002 per second after 30 seconds, so from 0.1 it reaches the 0
            // floor at 80 seconds.
            y = Mathf.Max(y - Time.deltaTime*0.002f, 0);
        }
        
    }
  void OnCollisionEnter(Collision other)
  {
    if(other.gameObject.tag == "enemy")
    {
        SceneManager.LoadScene("GameOver"); 
    }
  }
}
