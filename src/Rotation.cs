/*
 * Spins the object about its Z axis at rotateSpeed degrees per second; a coroutine can instead
 * ease it toward a random Y-axis angle.
 */
using UnityEngine;
using System.Collections;

public class Rotation : MonoBehaviour {

	public float repeatTime = 1;
	public float rotateSpeed = 45;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(Vector3.forward,rotateSpeed*Time.deltaTime);
	}

    IEnumerator RandomRotate()
    {
        float goal = Random.Range(90f, 0f);

        Quaternion desiredAngle = Quaternion.AngleAxis(goal, Vector3.up);

        // Stops after repeatTime seconds even if the goal angle is not yet reached.
        for (float i = 0; i < repeatTime; i += Time.deltaTime)
        {
            transform.rotation = Quaternion.RotateTowards(transform.rotation, desiredAngle, rotateSpeed * Time.deltaTime);
            yield return null;
        }
    }

}
