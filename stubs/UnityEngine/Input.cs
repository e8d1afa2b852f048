// Stand-in for Unity's input, camera and physics (not the engine): the pointer is set by the host,
// the camera maps screen x and y to world x and y, and a ray hits Collider boxes.
namespace UnityEngine
{
    public static class Input
    {
        static bool pressed;
        static bool released;

        public static Vector3 mousePosition { get; private set; }

        /// <summary>
        /// True only in the frame of a press.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && pressed;
        }

        /// <summary>
        /// True only in the frame of a release.
        /// </summary>
        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && released;
        }

        /// <summary>
        /// The host's pointer: a press at the screen point x, y.
        /// </summary>
        public static void PointerDown(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
            pressed = true;
        }

        public static void PointerMove(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
        }

        public static void PointerUp()
        {
            released = true;
        }

        internal static void EndFrame()
        {
            pressed = false;
            released = false;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The active camera tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    if (go.GetComponent<Camera>() != null)
                    {
                        return go.GetComponent<Camera>();
                    }
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 pos)
        {
            return new Ray(new Vector3(pos.x, pos.y, transform.position.z));
        }

        /// <summary>
        /// Screen z is the distance in front of the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x, position.y, transform.position.z + position.z);
        }
    }

    /// <summary>
    /// A ray from the camera, always along world +z.
    /// </summary>
    public struct Ray
    {
        public Vector3 origin;

        public Ray(Vector3 origin)
        {
            this.origin = origin;
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class Collider : Component
    {
    }

    public static class Physics
    {
        /// <summary>
        /// Hits the nearest active Collider in front of the ray whose box (position plus or minus
        /// half its localScale) holds the ray's x and y.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (Collider collider in Object.FindObjectsOfType<Collider>())
            {
                Vector3 center = collider.transform.position;
                Vector3 size = collider.transform.localScale;
                float distance = center.z - ray.origin.z;
                if (System.Math.Abs(ray.origin.x - center.x) <= size.x / 2 && System.Math.Abs(ray.origin.y - center.y) <= size.y / 2
                    && distance >= 0 && (distance < nearest || hitInfo.transform == null && distance <= nearest))
                {
                    nearest = distance;
                    hitInfo.transform = collider.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }
}
