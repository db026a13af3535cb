using UnityEngine;

public class enemy2Script : MonoBehaviour
{
    public float speed = 0.3f;
    private float DestroyCount = 10f;
    private float stopCount;
    


    public void Awake()
    {
        
    }

    // Start is called before the first frame update
    void Start()
    {
            
            // Removed 10 seconds after spawning, wherever it is.
            Destroy(this.gameObject, DestroyCount);
    }
    


    // Update is called once per frame
    void Update()
    {
        stopCount += Time.deltaTime;
        transform.Rotate(0, 0, 0);

        // Holds still for its first 2 seconds, then moves left speed units per frame.
        if(stopCount >=2){
        transform.position -= new Vector3(speed, 0f, 0f);
        }
    }
}
