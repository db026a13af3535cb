using UnityEngine;

/// <summary>
/// Spawns one enemy2 every 5 seconds at x = 13 with a random y in -5..5, moving this creator to
/// that point first.
/// </summary>
public class enemy2Creator : MonoBehaviour
{
    private float timer; //タイマー

    //オブジェクトプレハブ
    public GameObject enemy2;
    //Start is called before the first frame update
    //間隔
    int interval = 5;
    private void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //タイマー働かせる
        timer += Time.deltaTime;
        //オブジェクトの作成(timerが5を超えたら）
        if (timer >= interval)
        {
            //オブジェクトの作成位置
            transform.position = new Vector3(13, Random.Range(-5f, 5f),0);
            //プレハブからオブジェクトの複製
            Instantiate(enemy2, transform.position, transform.rotation);
            //タイマーリセット
            timer = 0;
        }
    }
}
