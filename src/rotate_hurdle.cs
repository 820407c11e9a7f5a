/*
 * Spins the rigidbody of obj about world Y by adding torque every physics step; inside
 * FixedUpdate, Time.deltaTime equals the fixed timestep.
 */
using UnityEngine;
using System.Collections;

public class rotate_hurdle : MonoBehaviour {

    public float speed;
    Rigidbody rb;
   public GameObject obj;


	void OnEnable () {

        rb = obj.GetComponent<Rigidbody>();

        
    }

	void FixedUpdate () {
	
        if(rb)
            rb.AddTorque(new Vector3(0,speed * Time.deltaTime, 0)) ;	

        
	}
   

	IEnumerator rotate() {
        while (true)
        {
            rb.AddTorque(Vector3.up * speed);
            yield return new WaitForSeconds(0);
        }
    }
}
