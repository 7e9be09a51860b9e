/*
 * Each physics step, keeps this wheel mesh aligned with wheelCollider and switches the collider's
 * particle system on or off. On ground the mesh sits one radius above the contact point; in the
 * air it eases toward full suspension drop. Particles emit only while forward or sideways slip
 * reaches the friction curve's extremum slip.
 */
using UnityEngine;

public class TireToWheel : MonoBehaviour 
{
	public WheelCollider wheelCollider;
	
	// Use this for initialization
	void Start () 
	{
		wheelCollider.GetComponent<ParticleSystem>().emissionRate = 500;
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		UpdateWheelHeight(transform, wheelCollider);
	}
	
	void UpdateWheelHeight ( Transform wheelTransform , WheelCollider collider  )
	{
		Vector3 position = wheelTransform.localPosition ;
		
		WheelHit hit = new WheelHit () ;
		
		if( collider.GetGroundHit( out hit ) )
		{
			
			// Contact height in the collider's local space: a hit at y=-0.8 with radius 0.4 puts
			// the mesh at -0.4.
			float hitY = collider.transform.InverseTransformPoint( hit.point ).y;
			
			position.y = hitY + collider.radius;
			
			
			if(Mathf.Abs(hit.forwardSlip) >= wheelCollider.forwardFriction.extremumSlip || Mathf.Abs(hit.sidewaysSlip) >= wheelCollider.sidewaysFriction.extremumSlip)
			{
			
				wheelCollider.GetComponent<ParticleSystem>().enableEmission = true;
			}
			
			else
			{
				wheelCollider.GetComponent<ParticleSystem>().enableEmission = false;
			}
		}
		
		else
		{
			
			// Moves 5% per step toward (0, -suspensionDistance, 0), pulling x and z toward 0 as
			// well.
			position =Vector3.Lerp ( position , -Vector3.up*collider.suspensionDistance ,0.05f);
			
			wheelCollider.GetComponent<ParticleSystem>().enableEmission = false;
		}
		
		wheelTransform.localPosition = position;
		// Yaw follows the steer angle, with a fixed 90° roll about z.
		wheelTransform.localRotation = Quaternion.Euler ( 0 , collider.steerAngle ,90);
	}
}
