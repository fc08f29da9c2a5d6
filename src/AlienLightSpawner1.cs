/*
 * Spawns the first alien prefab at this object's position on each AddEnemies call. It tracks every
 * spawned copy so that DestroidAllAlien can destroy and forget them all at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class AlienLightSpawner1 : MonoBehaviour
{
    public static AlienLightSpawner1 sharedInstance;

    public List<GameObject> allAliens = new List<GameObject>();

    public List<GameObject> currentsAlien = new List<GameObject>();


    void Awake()
    {
        sharedInstance = this;
    }

    public void AddEnemies()
    {
        GameObject instEnemyLeft = Instantiate(allAliens[0], transform.position, Quaternion.identity);
  

        currentsAlien.Add(instEnemyLeft);
    }
    public void DestroidAllAlien()
    {
        // The loop destroys and removes the head entry until the list is empty, so an empty list
        // does nothing.
        while (currentsAlien.Count > 0)
        {
            Destroy(currentsAlien[0]);
            currentsAlien.RemoveAt(0);
        }
    }
}
