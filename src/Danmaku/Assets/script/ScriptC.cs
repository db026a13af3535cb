using UnityEngine.SceneManagement;
using UnityEngine;


public class ScriptC: MonoBehaviour
{

    //ボタンがクリックされたら呼び出し
    public void Click()
    {
        // Button handler that starts the Sabaku stage.
        SceneManager.LoadScene("Sabaku");
        //SceneManager.LoadScene() 引数のシーンをロード 引数1:ロードするシーン名
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
