/*
 * Bounces a title text between y 50 and -50 and uses the half it is in to pick the shown
 * explanation, its colour and the scene a held mouse button loads: above 0 Danmaku, below 0
 * Sabaku.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextMoveScript : MonoBehaviour
{
    float y = 0.5f;
    public GameObject main;
    public Text Explain1;
    public Text Explain2;
    // Start is called before the first frame update
    void Start()
    {
        // The cursor is shown so the title can be clicked.
        Cursor.visible = true;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += new Vector3(0,y,0);
        if(transform.position.y >= 50)
        {
            y = -y;
        }
        if(transform.position.y <= -50)
        {
            y = -y;
        }
        // At exactly 0 neither branch runs, so that frame leaves text, colour and explanations
        // unchanged.
        if(transform.position.y > 0)
        {
            Explain1.enabled = true;
            Explain2.enabled = false;
            gameObject.GetComponent<Text>().color = new Color(169f / 255f, 169f / 255f, 169f / 255f, 255f);

            if(Input.GetMouseButton(0))
            {
                SceneManager.LoadScene("Danmaku");
                Debug.Log("食べられちゃうぞ");
            }
        }



        if(transform.position.y<0)
        {
            Explain2.enabled = true;
            Explain1.enabled = false;
            gameObject.GetComponent<Text>().color = new Color(205f / 255f, 133f / 255f, 63f / 255f, 255f);

            if(Input.GetMouseButton(0))
            {
                SceneManager.LoadScene("Sabaku");
                Debug.Log("干からびちゃうぞ");
            }
        }
    }
}
