// Stand-in for the car controller package's settings asset: only the two steering switches that
// GameManager sets. The car controller itself is not rebuilt.
public class RCC_Settings {
	public static readonly RCC_Settings Instance = new RCC_Settings ();
	public bool useSteeringWheelForSteering;
	public bool useAccelerometerForSteering;
}
