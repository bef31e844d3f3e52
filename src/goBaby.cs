/*
 * Moves its object backwards by speed units every frame unless the time scale is zero; the step is
 * not scaled by frame time.
 */
using UnityEngine;

public class goBaby : MonoBehaviour
{

    public float speed = 1.5f;

    void Start()
    {


    }

    void Update()
    {
        if (Time.timeScale != 0)
        {
            gameObject.transform.Translate(Vector3.back * speed);
        }
    }

}
