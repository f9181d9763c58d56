// Stand-in for the Unity engine's UnityEngine.Object (Unity is not rebuilt here): names, Instantiate,
// Destroy at the end of the frame, DestroyImmediate, and a destroyed object that compares equal to null.
namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static Object Instantiate(Object original)
		{
			return Engine.clone(original);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.clone(original);
		}

		public static void Destroy(Object obj)
		{
			Engine.destroyLater(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			Engine.destroyNow(obj);
		}

		internal Object copy()
		{
			Object o = (Object)MemberwiseClone();
			o.destroyed = false;
			return o;
		}

		internal static bool alive(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!alive(a) || !alive(b))
				return alive(a) == alive(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
