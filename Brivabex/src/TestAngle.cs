/*
 * Draws lines from this object to two transforms and along a perpendicular of the base direction,
 * then logs the angle, dot and cross product of the two directions each frame.
 */
using UnityEngine;

public class TestAngle : MonoBehaviour {

	public Transform m_base;
	public Transform m_test;

	// Update is called once per frame
	void Update () 
	{
		Debug.DrawLine (m_base.position, transform.position, Color.red);
		Debug.DrawLine (m_test.position, transform.position);

		Vector3 dir = m_base.position - transform.position;
	

		Debug.DrawLine (transform.position + new Vector3 (-dir.y, dir.x, 0), transform.position);

		Vector3 b = m_base.position - transform.position;
		Vector3 t = m_test.position - transform.position;

		Debug.LogFormat ("Angle: {0}; Dot: {1}; Cross: {2}", Vector2.Angle (b, t), Vector2.Dot (b, t), Vector3.Cross(b, t));
	}
}
