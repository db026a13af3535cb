using UnityEngine;

/// <summary>
/// Every 8 seconds drops one unrotated G at height 100, with x in 216..742 and z in 262..785.
/// </summary>
public class SnacksScript : MonoBehaviour
{
	private float timer; //タイマー
	//オブジェクトプレハブ
	public GameObject G;
    //間隔
    int interval = 8;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //タイマー働かせる
        timer += Time.deltaTime;
        //オブジェクトの作成(timerが8を超えたら）
        if (timer >= interval)
        {
            //オブジェクトの作成位置
            //プレハブから作成
            Instantiate(G, new Vector3(UnityEngine.Random.Range(216, 743) , 100, UnityEngine.Random.Range(262, 786)),Quaternion.identity);
            //タイマーリセット
            timer = 0;
        }
    }
}
