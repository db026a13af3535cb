using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;




public class Player2Script : MonoBehaviour
{
    public static float x = 20f;
    public float count;
    public static float x2 = 20f;
    public float time;
    private float giveup;
    public Rigidbody rb;
    float TimeFigure = 0.5f;
    public static float surviveCount = 0;
    public static float result = 0;
    public Vector3 LocalGravity;
    

    

    // Start is called before the first frame update
    void Start()
    {
        rb = transform.GetComponent<Rigidbody>();
        x = 20;
        x2 = 20;
        surviveCount = 0;
    }

    public static float  speed()
    {
        return x;
    }
    public static float getScore(){
        return surviveCount;
    }

    // Update is called once per frame
    void Update()
    {
        surviveCount += Time.deltaTime;

        x2 -= Time.deltaTime*TimeFigure ;
        x -= Time.deltaTime*TimeFigure ;
        
        if (Input.GetKey(KeyCode.UpArrow))
        {

            rb.velocity = transform.forward * x;
            giveup += Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {

            rb.velocity = transform.forward * -x;
            giveup += Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.LeftArrow))
        {

            rb.velocity = transform.right * -x;
            giveup += Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.RightArrow))
        {

            rb.velocity = transform.right * x;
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

        if (time >= 1f)
        {
            time += Time.deltaTime;
        }

        if (time >= 4)
        {
            if(giveup >= 5.0f)
            {
            x = 0;
            TimeFigure = 0f;
            Debug.Log("Cannot move...");
            }
        }

        if (x <= 10 && x2 <= 10)
        {
            GetComponent<Renderer>().material.color = Color.black;
        }
        else
        {
             GetComponent<Renderer>().material.color = new Color32(255, 174, 93,255);
        }
        if(x<0 && x2 < 0)
        {
                SceneManager.LoadScene("GameOver2");
                x = 0;
                x2 = 0;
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
            x2 +=3.0f;
            Debug.Log("get!");
            Debug.Log("speedUP");
            Destroy(collision.gameObject);
            count++;

            x = x2;


        }

        if (collision.gameObject.tag == "portion")
        {
            Debug.Log("speedChange!");
            Destroy(collision.gameObject);
            x2 += 5.0f;
            x = x2;

        }

        if (collision.gameObject.tag == "terrain")
        {
            time = 0;
            x = x2;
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
