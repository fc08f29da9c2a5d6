/*
 * Each frame, puts this object at the Player-tagged object's position plus offset, tracking it
 * rigidly.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
    public Vector3 offset;
    private Transform player;
    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update()
    {
        transform.position = player.position + offset;
    }
}
