/*
 * Drives a Rigidbody player whose speed drains over time and is refilled by pickups, ending the
 * run when it runs out. moveSpeed is the speed in use and storedSpeed the reserve it is restored
 * from; both drain together, and pickups or terrain contact copy the reserve back into moveSpeed.
 * The static speed and survival time are read by other scripts through speed() and getScore().
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;




public class Player2Script : MonoBehaviour
{
    public static float moveSpeed = 20f;
    public float count;
    public static float storedSpeed = 20f;
    public float time;
    private float giveup;
    public Rigidbody rb;
    /// <summary>
    /// Drain per second for both speeds; setting it to 0 freezes them.
    /// </summary>
    float TimeFigure = 0.5f;
    public static float surviveCount = 0;
    public static float result = 0;
    public Vector3 LocalGravity;
    

    

    // Start is called before the first frame update
    void Start()
    {
        rb = transform.GetComponent<Rigidbody>();
        // Statics keep their values across scene loads, so they are reset here for each new run.
        moveSpeed = 20;
        storedSpeed = 20;
        surviveCount = 0;
    }

    public static float  speed()
    {
        return moveSpeed;
    }
    public static float getScore(){
        return surviveCount;
    }

    // Update is called once per frame
    void Update()
    {
        surviveCount += Time.deltaTime;

        storedSpeed -= Time.deltaTime*TimeFigure ;
        // At 0.5 per second a run with no pickups falls from 20 to 10 (black) after 20 seconds and
        // below 0 after 40.
        moveSpeed -= Time.deltaTime*TimeFigure ;
        
        // Each arrow replaces the velocity outright, so with several held the last one checked
        // wins; giveup counts seconds of steering.
        if (Input.GetKey(KeyCode.UpArrow))
        {

            rb.velocity = transform.forward * moveSpeed;
            giveup += Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {

            rb.velocity = transform.forward * -moveSpeed;
            giveup += Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.LeftArrow))
        {

            rb.velocity = transform.right * -moveSpeed;
            giveup += Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.RightArrow))
        {

            rb.velocity = transform.right * moveSpeed;
            giveup += Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.D))
        {
            transform.Rotate(0, -1, 0);

        }

        if (Input.GetKey(KeyCode.F))
        {
            transform.Rotate(0, 1, 0);
        }

        // time only advances once leaving terrain sets it to 1; landing resets it to 0 and stops
        // it.
        if (time >= 1f)
        {
            time += Time.deltaTime;
        }

        if (time >= 4)
        {
            // After 3 seconds off terrain and 5 seconds of steering, speed drops to 0 and draining
            // stops until terrain is touched.
            if(giveup >= 5.0f)
            {
            moveSpeed = 0;
            TimeFigure = 0f;
            Debug.Log("Cannot move...");
            }
        }

        if (moveSpeed <= 10 && storedSpeed <= 10)
        {
            GetComponent<Renderer>().material.color = Color.black;
        }
        else
        {
             GetComponent<Renderer>().material.color = new Color32(255, 174, 93,255);
        }
        // Both speeds must be below zero, so a moveSpeed held at 0 alone does not end the run.
        if(moveSpeed<0 && storedSpeed < 0)
        {
                SceneManager.LoadScene("GameOver2");
                moveSpeed = 0;
                storedSpeed = 0;
                time = 0;
        }
        
    }
    void GravitySet()
    {
        setLocalGravity();
    }
    void setLocalGravity()
    {
        rb.AddForce(LocalGravity * 10f, ForceMode.Acceleration);
    }

    //当たり判定処理
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "snack")
        {
            storedSpeed +=3.0f;
            Debug.Log("get!");
            Debug.Log("speedUP");
            Destroy(collision.gameObject);
            count++;

            moveSpeed = storedSpeed;


        }

        if (collision.gameObject.tag == "portion")
        {
            Debug.Log("speedChange!");
            Destroy(collision.gameObject);
            storedSpeed += 5.0f;
            moveSpeed = storedSpeed;

        }

        // Landing refills moveSpeed from the reserve and clears the airborne counters, e.g. a
        // reserve of 12 after a stop gives speed 12 again.
        if (collision.gameObject.tag == "terrain")
        {
            time = 0;
            moveSpeed = storedSpeed;
            giveup = 0;
            TimeFigure = 0.5f;
        }
    }

    void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.tag == "terrain")
        {
            time = 1;

            GravitySet();
        }

    }
}
