using UnityEngine;

/// <summary>
/// Every 15 seconds drops one P at height 100, with x in 216..742 and z in 262..785.
/// </summary>
public class PortionScript : MonoBehaviour
{
    private float timer; //タイマー

    //オブジェクトプレハブ
    public GameObject P;
    //Start is called before the first frame update
    //間隔
    int interval = 15;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //タイマー働かせる
        timer += Time.deltaTime;
        //オブジェクトの作成(timerが15を超えたら）
        if (timer >= interval)
        {
            //オブジェクトの作成位置
            transform.position = new Vector3(Random.Range(216,743),100,Random.Range(262, 786));
            //プレハブから作成
            Instantiate(P, transform.position, transform.rotation);
            //タイマーリセット
            timer = 0;
        }
    }

}
