/*
 * Spawns a random kit at this object's transform and keeps every spawned kit in currentKit, so
 * DestroidAllKit can remove them together.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemsSpawner : MonoBehaviour
{
    public static ItemsSpawner sharedInstance;

    void Awake()
    {
        sharedInstance = this;
    }

    public List<GameObject> allKit = new List<GameObject>();

    public List<GameObject> currentKit = new List<GameObject>();

    public void KitSpawner()
    {
        // Yields 0 or 1, so only the first two allKit entries are used and allKit needs at least
        // two.
        int kitChoice = UnityEngine.Random.Range(0, 2);

        if (kitChoice == 0)
        {
            GameObject kit = Instantiate(allKit[0], transform.position, transform.rotation);
            currentKit.Add(kit);
        }
        else if (kitChoice == 1)
        {
            GameObject kit = Instantiate(allKit[1], transform.position, transform.rotation);
            currentKit.Add(kit);
        }
    }

    public void DestroidAllKit()
    {
        for (int k = 0; k < currentKit.Count; k++)
        {
            Destroy(currentKit[k]);
        }
        // Cleared after the loop so indices stay valid while destroying.
        currentKit.Clear();
    }
}
