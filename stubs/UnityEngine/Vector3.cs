// Stand-in for the Unity engine: Vector3, only the members that the game, the car stand-in and the start call.
namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (float)System.Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		// moves at most maxDistanceDelta toward target, landing on it when it is that near
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float d = Distance (current, target);
			if (d <= maxDistanceDelta || d == 0) {
				return target;
			}
			float f = maxDistanceDelta / d;
			return new Vector3 (current.x + (target.x - current.x) * f, current.y + (target.y - current.y) * f, current.z + (target.z - current.z) * f);
		}
	}
}
