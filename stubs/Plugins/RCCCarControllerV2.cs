// Stand-in for the vehicle physics plug-in's car controller: no physics. It keeps whether the
// engine runs and where the car stood at Awake, and prints what it did.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A car: engine, steering mode, spawn place and engine sound.
/// </summary>
public class RCCCarControllerV2 : MonoBehaviour
{
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
	public bool engineRunning;
	Vector3 spawnPosition;

	void Awake()
	{
		spawnPosition = transform.position;
	}

	void Print(string what)
	{
		Console.WriteLine("car " + name + ": " + what);
	}

	public void KillOrStartEngine()
	{
		engineRunning = !engineRunning;
		Print(engineRunning ? "engine on" : "engine off");
	}

	public void restart_spawn()
	{
		transform.position = spawnPosition;
		engineRunning = false;
		Print("back at the start, engine off");
	}

	public void respawn()
	{
		Print("set upright where it stands");
	}

	IEnumerator rest_position()
	{
		transform.position = spawnPosition;
		Print("put back where it stood");
		yield break;
	}

	public void sound_off()
	{
		Print("engine sound off");
	}

	public void SoundsInitialize()
	{
		Print(data_utility.instance.sound == 1 ? "engine sound on" : "engine sound off");
	}
}
