/*
 * Destroys its own GameObject when it enters a trigger tagged "destroid".
 */
using UnityEngine;

public class eliminaGameObejct : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "destroid")
        {
            Destroy(this.gameObject);
        }
    }
}
