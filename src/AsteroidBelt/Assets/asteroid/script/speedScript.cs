using UnityEngine;
using UnityEngine.UI;

public class speedScript : MonoBehaviour
{
    public Text speed;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Shows Player2Script's current moveSpeed with one decimal, every frame.
        speed.text = Player2Script.speed().ToString("N1");

    }
}
