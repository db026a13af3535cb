using UnityEngine;
using UnityEngine.UI;

public class Score2Script : MonoBehaviour
{
    // Start is called before the first frame update
    public Text result;
    void Start()
    {
        // Read once on load, so it shows the seconds survived in the last run.
        result.text = Player2Script.getScore().ToString("N1");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
