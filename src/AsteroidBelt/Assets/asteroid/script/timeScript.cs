using UnityEngine;
using UnityEngine.UI;

public class timeScript : MonoBehaviour
{
    public Text timer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Shows PlayerScript's elapsed seconds with one decimal, e.g. 12.34 becomes 12.3.
        timer.text = PlayerScript.timer().ToString("N1");

    }
}
