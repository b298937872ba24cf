// Stand-in for UnityEngine (Unity's engine API): plain physics - Rigidbody motion, a ground at y = 0 that bounces, box/sphere triggers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Each Step moves non-kinematic bodies by gravity and velocity and bounces them off a ground
	/// plane at y = 0. It then tests trigger pairs along the path each body swept during the step,
	/// and sends enter and exit messages by comparing them with the pairs that overlapped in the
	/// step before.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic, useGravity = true;
		internal Vector3? lastPos;
		internal bool grounded;
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { for (var t = transform; t != null; t = t.parent) { var r = t.gameObject.GetComponent<Rigidbody>(); if (r != null) return r; } return null; } }
		internal virtual Vector3 Shape(out Vector3 half) { half = Vector3.zero; return transform.position; }
		internal virtual float Radius { get { return -1f; } }
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Shape(out Vector3 half)
		{
			var s = Vector3.Scale(size, transform.lossyScale) * 0.5f;
			var q = transform.rotation;
			Vector3 ax = q * new Vector3(s.x, 0, 0), ay = q * new Vector3(0, s.y, 0), az = q * new Vector3(0, 0, s.z);
			half = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x), Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
			return transform.position;
		}
	}
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override float Radius { get { var s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
		internal override Vector3 Shape(out Vector3 half) { float r = Radius; half = new Vector3(r, r, r); return transform.position; }
	}

	public class Collision { }

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		public const float Restitution = 0.5f, BounceFriction = 0.8f, RollFriction = 1f;
		static HashSet<long> touching = new HashSet<long>();

		internal static void Reset() { touching.Clear(); }

		struct Body { public Collider c; public Vector3 from, to, half; public float r; public bool rb; }

		internal static void Step(float dt)
		{
			var moved = new Dictionary<Rigidbody, Vector3>();
			foreach (var comp in Engine.comps.ToArray())
			{
				var rb = comp as Rigidbody;
				if (rb == null || !Live(rb)) continue;
				var tr = rb.transform;
				var p = tr.position;
				bool jump = !rb.lastPos.HasValue || (p - rb.lastPos.Value).magnitude >= 3f;
				var start = jump ? p : rb.lastPos.Value;
				if (jump) rb.grounded = false;
				if (!rb.isKinematic) Integrate(rb, tr, dt); else rb.grounded = false;
				rb.lastPos = tr.position;
				moved[rb] = tr.position - start;
			}
			var bodies = new List<Body>();
			foreach (var comp in Engine.comps.ToArray())
			{
				var c = comp as Collider;
				if (c == null || !Live(c)) continue;
				var b = new Body { c = c, r = c.Radius };
				b.to = c.Shape(out b.half);
				var rb = c.attachedRigidbody;
				Vector3 d;
				b.rb = rb != null;
				b.from = rb != null && moved.TryGetValue(rb, out d) ? b.to - d : b.to;
				bodies.Add(b);
			}
			var now = new HashSet<long>();
			var enter = new List<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < bodies.Count; i++)
				for (int j = i + 1; j < bodies.Count; j++)
				{
					Body a = bodies[i], b = bodies[j];
					// Pairs without a trigger are skipped, so solid colliders pass through one
					// another, unlike Unity; the only solid contact is the ground plane in
					// Integrate.
					if (!(a.c.isTrigger || b.c.isTrigger) || !(a.rb || b.rb) || a.c.go == b.c.go) continue;
					if (!Overlap(a, b)) continue;
					long key = Key(a.c, b.c);
					now.Add(key);
					if (!touching.Contains(key)) enter.Add(new KeyValuePair<Collider, Collider>(a.c, b.c));
				}
			var exit = new List<KeyValuePair<Collider, Collider>>();
			foreach (var k in touching)
				if (!now.Contains(k))
				{
					Body a = bodies.Find(x => x.c.id == (int)(k >> 32)), b = bodies.Find(x => x.c.id == (int)(k & 0xffffffff));
					if (a.c != null && b.c != null) exit.Add(new KeyValuePair<Collider, Collider>(a.c, b.c));
				}
			touching = now;
			// OnTriggerStay is never sent, unlike Unity, which sends it on every physics step
			// while the pair overlaps.
			foreach (var p in enter) Tell(p.Key, p.Value, "OnTriggerEnter");
			foreach (var p in exit) Tell(p.Key, p.Value, "OnTriggerExit");
		}

		static bool Live(Component c) { return !c.dead && c.awoken && !c.go.prefab && c.go.activeInHierarchy; }
		static long Key(Collider a, Collider b) { return ((long)a.id << 32) | (uint)b.id; }

		static void Integrate(Rigidbody rb, Transform tr, float dt)
		{
			if (rb.useGravity) rb.velocity += gravity * dt;
			var p = tr.position;
			float r = 0f;
			var sc = rb.GetComponent<Collider>();
			if (sc != null && !sc.isTrigger) { Vector3 h; var c = sc.Shape(out h); r = h.y - (c.y - p.y); }
			float before = p.y - r;
			p += rb.velocity * dt;
			if (rb.angularVelocity.sqrMagnitude > 0f)
				tr.rotation = Quaternion.AngleAxis(rb.angularVelocity.magnitude * dt * Mathf.Rad2Deg, rb.angularVelocity) * tr.rotation;
			if (before >= -0.01f && p.y - r < 0f && rb.velocity.y <= 0f)
			{
				var v = rb.velocity;
				bool first = !rb.grounded;
				p.y = r;
				v.y = -v.y * Restitution;
				if (v.y < 0.5f) v.y = 0f;
				float k = first ? BounceFriction : Math.Max(0f, 1f - RollFriction * dt);
				v.x *= k; v.z *= k;
				rb.velocity = v;
				rb.grounded = true;
				tr.position = p;
				// The Collision passed here carries no data, and OnCollisionExit is never sent,
				// unlike Unity.
				if (first) Engine.Send(rb.gameObject, "OnCollisionEnter", new Collision());
				return;
			}
			if (p.y - r > 0.001f) rb.grounded = false;
			tr.position = p;
		}

		static void Tell(Collider a, Collider b, string msg)
		{
			Engine.Send(a.go, msg, b);
			var ra = a.attachedRigidbody;
			if (ra != null && ra.go != a.go) Engine.Send(ra.go, msg, b);
			Engine.Send(b.go, msg, a);
			var rbb = b.attachedRigidbody;
			if (rbb != null && rbb.go != b.go) Engine.Send(rbb.go, msg, a);
		}

		static bool Overlap(Body a, Body b)
		{
			Vector3 p0 = a.from - b.from, p1 = a.to - b.to;
			if (a.r >= 0f && b.r >= 0f)
			{
				float rr = a.r + b.r;
				var d = p1 - p0;
				float t = d.sqrMagnitude > 0f ? Mathf.Clamp01(-Vector3.Dot(p0, d) / d.sqrMagnitude) : 0f;
				return (p0 + d * t).sqrMagnitude <= rr * rr;
			}
			var e = a.half + b.half;
			float t0 = 0f, t1 = 1f;
			for (int k = 0; k < 3; k++)
			{
				float s = p0[k], dd = p1[k] - p0[k];
				if (Math.Abs(dd) < 1e-9f) { if (s < -e[k] || s > e[k]) return false; continue; }
				float ta = (-e[k] - s) / dd, tb = (e[k] - s) / dd;
				if (ta > tb) { var x = ta; ta = tb; tb = x; }
				t0 = Math.Max(t0, ta); t1 = Math.Min(t1, tb);
				if (t0 > t1) return false;
			}
			return true;
		}
	}
}
