/*
 * Sends a detached object off with a random sideways drift and upward kick, then spins and drops
 * it until it is destroyed.
 */
using UnityEngine;

public class fall : MonoBehaviour {

	Transform _thisTransform;
	public float _removeAfter = 3;
	Vector2 _fallSpeed = new Vector2(0.1f,0.1f);
	float _gravity = -0.01f;
	
	// Use this for initialization
	void Start () {
	
		_thisTransform = transform;
		
		Destroy(this.gameObject,_removeAfter);
		
		// random fall
		_fallSpeed = new Vector2(Random.Range(-0.05f,0.05f),Random.Range(0.05f,0.1f));
		
	}
	
	// Update is called once per frame
	void  Update () {
		_thisTransform.Translate(new Vector3(_fallSpeed.x,_fallSpeed.y,0) * Time.deltaTime);
		// Spin follows the sideways drift: an x of 0.05 gives 200 degrees per second.
		_thisTransform.Rotate(Vector3.forward * (_fallSpeed.x*4000) * Time.deltaTime);
		_fallSpeed.y +=_gravity;
	}
}
