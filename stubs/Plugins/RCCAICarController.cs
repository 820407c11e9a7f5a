// Stand-in for the vehicle physics plug-in's opponent driver: no driving; eliminate takes the
// opponent out of the race.
using System;
using UnityEngine;

/// <summary>
/// An opponent's driver.
/// </summary>
public class RCCAICarController : MonoBehaviour
{
	public void eliminate()
	{
		RCCCarControllerV2 car = GetComponent<RCCCarControllerV2>();
		if (car && car.engineRunning)
		{
			car.KillOrStartEngine();
		}
		Console.WriteLine("car " + name + ": eliminated");
		gameObject.SetActive(false);
	}
}
