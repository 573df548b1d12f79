// Stand-in for UnityEngine.Physics: rays against the enabled box colliders of the chosen layers.
namespace UnityEngine
{
	public static class Physics
	{
		// The nearest box that the ray enters within maxDistance; a box around the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			foreach (GameObject go in Host.scene)
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
					continue;
				// Only BoxCollider components are tested here, unlike Unity's Raycast, which also
				// hits sphere, capsule, mesh and other colliders on the layers in layerMask.
				foreach (BoxCollider box in go.GetComponents<BoxCollider>())
				{
					if (!box.enabled)
						continue;
					Bounds b = box.bounds;
					float near = float.NegativeInfinity, far = float.PositiveInfinity;
					Vector3 normal = Vector3.zero;
					bool miss = false;
					for (int axis = 0; axis < 3 && !miss; axis++)
					{
						float o = Axis(origin, axis), d = Axis(dir, axis), lo = Axis(b.min, axis), hi = Axis(b.max, axis);
						if (Mathf.Abs(d) < 1e-8f)
						{
							miss = o < lo || o > hi;
							continue;
						}
						float t1 = (lo - o) / d, t2 = (hi - o) / d;
						if (t1 > t2)
						{
							float tmp = t1;
							t1 = t2;
							t2 = tmp;
						}
						if (t1 > near)
						{
							near = t1;
							normal = Vector3.zero;
							if (axis == 0) normal.x = d > 0f ? -1f : 1f;
							if (axis == 1) normal.y = d > 0f ? -1f : 1f;
							if (axis == 2) normal.z = d > 0f ? -1f : 1f;
						}
						far = Mathf.Min(far, t2);
					}
					if (miss || near > far || near < 0f || near > best)
						continue;
					best = near;
					hitInfo.point = origin + dir * near;
					hitInfo.normal = normal;
					hitInfo.distance = near;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}

		static float Axis(Vector3 v, int axis)
		{
			return axis == 0 ? v.x : (axis == 1 ? v.y : v.z);
		}
	}
}
