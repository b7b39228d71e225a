/*
 * On a timer, instantiates one of eight prefabs at this object's position and rotation. A
 * GetComponent call means a Manager must sit on the same GameObject, and its speedVary shortens or
 * lengthens the wait. The first three prefabs get a random whole-number vertical offset.
 */
using UnityEngine;

public class ObjectSpawner : MonoBehaviour
{
    public float spawnDelay = 2f;
    public GameObject object01;
    public GameObject object02;
    public GameObject object03;
    public GameObject object04;
    public GameObject object05;
    public GameObject object06;
    public GameObject object07;
    public GameObject object08;

    private int index;
    private float timer;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The index is rolled every frame but only used when the timer fires. Truncating a value
        // in [0, 7.4] gives 0 to 7, and 7 covers only [7, 7.4], so object08 comes up far less
        // often than the rest.
        index = (int)UnityEngine.Random.Range(0,7.4f);
        // With speedVary at 0.3 the wait is 2 - 1.5 = 0.5 s; at -0.2 it is 2 + 1 = 3 s.
        if (timer < spawnDelay - gameObject.GetComponent<Manager>().speedVary*5)
        {
            timer += Time.deltaTime;
            return;
        }
        spawner(index);
        timer = 0;
    }
    void spawner(int index)
    {
        switch(index)
        {
            case 0:
             // The integer Random.Range excludes its maximum, so this offset runs from -7 to -3.
             Instantiate(object01, transform.position + Vector3.up * UnityEngine.Random.Range(-7,-2), transform.rotation);
             break;
            case 1:
             Instantiate(object02, transform.position + Vector3.up * UnityEngine.Random.Range(-5, 2), transform.rotation);
            break;
            case 2:
             Instantiate(object03, transform.position + Vector3.up * UnityEngine.Random.Range(-4,4), transform.rotation);
            break;
            case 3:
             Instantiate(object04, transform.position, transform.rotation);
            break;
            case 4:
             Instantiate(object05, transform.position, transform.rotation);
            break;
            case 5:
             Instantiate(object06, transform.position, transform.rotation);
            break;
            case 6:
             Instantiate(object07, transform.position, transform.rotation);
            break;
            case 7:
             Instantiate(object08, transform.position, transform.rotation);
            break;
        }
    }
}
