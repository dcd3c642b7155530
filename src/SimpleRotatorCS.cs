/*
 * Spins the object at rotSpeed degrees per second on each axis, adding these angles on top of the
 * rotation captured in Start.
 */
using UnityEngine;

[AddComponentMenu("ControlFreak-Demos-CS/SimpleRotatorCS")]
public class SimpleRotatorCS : MonoBehaviour
{
	public Vector3 rotSpeed = new Vector3(0f, 90f, 0f); 
	
	private Quaternion initialRot;
	private Vector3 curRot;
	
	void Start () 
	{
		initialRot = transform.localRotation;
	}
	
	
	void Update () 
	{
		curRot += rotSpeed * Time.deltaTime;
		transform.localRotation = Quaternion.Euler(curRot) * initialRot;
	}
}
