// Stand-in for the car kit's settings and camera (RCC_Settings, RCC_Camera): no car physics or
// camera rig behind them. The settings keep the steering input; the camera keeps its view as a
// number that each change moves on.
using UnityEngine;

public class RCC_Settings
{
	static RCC_Settings instance;
	public bool useSteeringWheelForSteering, useAccelerometerForSteering;
	public static RCC_Settings Instance { get { return instance ??= new RCC_Settings(); } }
	internal static void Reset() { instance = null; }
}

public class RCC_Camera : MonoBehaviour
{
	public int view;
	public void changeCamera() { view++; }
	public void changeCameraView() { view++; }
}
