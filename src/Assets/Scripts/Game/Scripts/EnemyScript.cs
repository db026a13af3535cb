using UnityEngine;

public class EnemyScript : MonoBehaviour
{
    public float speed = 0.1f;
    float DestroyCount = 10;
    public void Awake() {

    }

    // Start is called before the first frame update
    void Start()
    {
        // Removed DestroyCount seconds after Start.
        Destroy(gameObject, DestroyCount);
    }

    // Update is called once per frame
    void Update()
    {
        // Moves left by speed units per frame, not per second.
        transform.position -= new Vector3 (speed, 0, 0);
    }
}
