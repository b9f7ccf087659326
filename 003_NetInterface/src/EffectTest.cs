/*
 * Every frame, sets the object's Euler angles from the vector between start_pos and end_pos. The y
 * angle is 0, 180 or -90 depending on the sign of that vector's x, and the z angle is minus the
 * angle from the horizontal. Example: direction (-1, 1) becomes (1, 1) after taking |x| and
 * normalises to (0.707, 0.707); acos gives 45, so the angles are (0, 180, -45).
 */
using UnityEngine;

public class EffectTest : MonoBehaviour
{
	public Vector2 start_pos = Vector2.zero;
	public Vector2 end_pos = Vector2.zero;

	
	// Update is called once per frame
	void Update ()
	{
		UpdateEffect ();
	}
	
	void UpdateEffect ()
	{
		Vector2 direction = end_pos - start_pos;
		float x = Mathf.Abs (direction.x);
		float y = direction.y;
		Vector2 dir = new Vector2 (x, y);
		dir.Normalize ();
		float angle = (float)(System.Math.Acos (dir.x) * 180.0 / System.Math.PI) ; 
		
		Vector3 current = transform.eulerAngles;
		current.x = 0;
		
		if (direction.x < 0)
		{
			current.y = 180;	
		}
        else if(direction.x > 0)
        {
            current.y = 0;
        }
        else
        {
            // Also reached when start_pos equals end_pos. The zero vector stays zero after
            // Normalize, so acos(0) gives z = -90.
            current.y = -90;
        } 
        
		current.z =  -angle;
		

		transform.eulerAngles = current;	
    }
}
