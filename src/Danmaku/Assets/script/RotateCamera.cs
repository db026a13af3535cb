using UnityEngine;

public class RotateCamera : MonoBehaviour
{
    private float MouseRotateSpeed = 80f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scaled by deltaTime, so each unit of mouse axis turns 80 degrees per second.
        float x_Rotation = Input.GetAxis("Mouse X") * MouseRotateSpeed * Time.deltaTime;
        float y_Rotation = Input.GetAxis("Mouse Y") * MouseRotateSpeed * Time.deltaTime;
        transform.Rotate(-y_Rotation, x_Rotation, 0);
        Vector3 angles = Camera.main.transform.eulerAngles;
        // Copies the main camera's pitch and yaw and forces roll to zero, so the view never tilts.
        transform.eulerAngles = new Vector3(angles.x, angles.y, 0);
    }
}
