/*
 * Spawns copies of the first prefab in allAliens at its own position on a random timer and tracks
 * them in currentsAlien, so DestroidAllAlien can destroy every tracked one and empty the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spawner3 : MonoBehaviour
{
    public static Spawner3 sharedInstance;
    public List<GameObject> allAliens = new List<GameObject>();

    public List<GameObject> currentsAlien = new List<GameObject>();
    
    private float timePassedSinceLastSpawn;
    
    public int delaySpawn;

    private void Awake()
    {
        sharedInstance = this;
        delaySpawn = 5;
    }
    void Update()
    {
        timePassedSinceLastSpawn += Time.deltaTime;
        DelaySpawn();
        
        


    }

    public void AddEnemies()
    {
        var newEnemy = Instantiate(allAliens[0], this.transform.position, Quaternion.identity);
        // Integer Random.Range excludes 17, so the next wait is 5 to 16 whole seconds; calling
        // AddEnemies directly changes the wait without resetting the timer.
        delaySpawn = Random.Range(5, 17);
        currentsAlien.Add(newEnemy);
    }

    public void DelaySpawn()
    {
        if (timePassedSinceLastSpawn >= delaySpawn)
        {
            AddEnemies();
            timePassedSinceLastSpawn = 0;
        }
    }

    public void DestroidAllAlien()
    {
        while (currentsAlien.Count > 0)
        {
            Destroy(currentsAlien[0]);
            currentsAlien.RemoveAt(0);
        }
    }
    
}
