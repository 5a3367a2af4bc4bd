/*
 * A pickup that spins and rises about two units after it spawns and removes itself after 20
 * seconds. When a Player-tagged collider touches it, it spawns a particle effect, adds a life and
 * 1000 score, then disappears.
 */
using UnityEngine;

[System.Serializable]
public class LifePick : MonoBehaviour
{
    public GameObject particle;

    private int maxy;

    public virtual void Start()
    {
        // The cast truncates toward zero, so a starting y of 3.6 gives a ceiling of 5.
        maxy = (int)(transform.position.y + 2);
        Object.Destroy(gameObject, 20);
    }

    public virtual void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * 200);
        if (!(transform.position.y >= maxy))
        {
            transform.Translate(0, Time.deltaTime, 0);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Object.Instantiate(particle, transform.position, Quaternion.identity);
            SaveLoadScr.Lives++;
            SaveLoadScr.Score += 1000;
            Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
