/*
 * Spawns one of the first two alien prefabs at random at this object's position on a timer and
 * keeps the copies in a list. Update accumulates time, and DelaySpawn calls AddEnemies once that
 * time reaches delaySpawn. AddEnemies then redraws the delay for the next spawn. DestroidAllAlien
 * destroys and clears every tracked alien.
 */
using System.Collections.Generic;
using UnityEngine;

public class AlienSpawner2 : MonoBehaviour
{
    public static AlienSpawner2 sharedInstance;

    public List<GameObject> allAliens = new List<GameObject>();

    public List<GameObject> currentsAlien = new List<GameObject>();

    float timePassedSinceLastSpawn;

    public int delaySpawn;

    void Awake()
    {
        sharedInstance = this;
        // The first spawn comes after 5 seconds, and later delays come from AddEnemies.
        delaySpawn = 5;
    }

    // Update is called once per frame
    void Update()
    {
        timePassedSinceLastSpawn += Time.deltaTime;
        DelaySpawn();
    }
    public void AddEnemies()
    {
        // The int range excludes its max, so allAliens needs at least two entries.
        int enemyChooser = Random.Range(0, 2);
        GameObject instEnemyLeft = Instantiate(allAliens[enemyChooser], transform.position, Quaternion.identity);
        // This draws 5 to 16 whole seconds.
        delaySpawn = Random.Range(5, 17);

        currentsAlien.Add(instEnemyLeft);
    }
    public void DelaySpawn()
    {
        if(timePassedSinceLastSpawn >= delaySpawn)
        {
            AddEnemies();
            // The timer is reset to zero rather than reduced, so any overshoot past the delay is
            // dropped.
            timePassedSinceLastSpawn = 0;
        }
    }
    public void DestroidAllAlien() 
    {
        while(currentsAlien.Count>0)
        {
            Destroy(currentsAlien[0]);
            currentsAlien.RemoveAt(0);
        }
    }
    public void Destroid() 
    {
        // Only the first entry is checked, and it is removed once its alien has been destroyed,
        // since Unity compares destroyed objects equal to null.
        if (currentsAlien[0] == null)
        {
            currentsAlien.Remove(currentsAlien[0]);
        }
    }

}
