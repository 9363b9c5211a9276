using UnityEngine;

public class Runner : MonoBehaviour {

    public float speed = 0.01f;
    public float acceleration = 1f;
    
    void Update()
    {
        // Speed stops growing once it reaches 1, and the last step can overshoot, e.g. 0.99 +
        // 0.016 = 1.006.
        if(speed < 1f)
        {
            //add time related acceleration to speed, limited to max speed
            speed += acceleration * Time.deltaTime;
        }

        transform.position += Vector3.forward * speed * Time.deltaTime;
        

    }
}
