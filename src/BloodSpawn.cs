/*
 * When it starts, spawns one of the first two blood prefabs at this object's position, each with
 * an even chance.
 */
using System.Collections.Generic;
using UnityEngine;

public class BloodSpawn : MonoBehaviour
{
    public List<GameObject> allBlood = new List<GameObject>();
    // Start is called before the first frame update
    void Start()
    {
        Effects();
    }

    public void Effects()
    {
        // Range(0, 2) yields 0 or 1, so allBlood needs at least two entries.
        int spawn = Random.Range(0, 2);
        if (spawn == 0)
        {
            Instantiate(allBlood[0], transform.position, Quaternion.identity);
        }
        else if (spawn == 1)
        {
            Instantiate(allBlood[1], transform.position, Quaternion.identity);
        }
    }
}
