// Stand-in for the Unity engine's MonoBehaviour: invokes and coroutines found by method name
// (private ones too) and counted in scaled time; Engine runs them each frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Routine> routines = new List<Routine> ();

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Pending (this, methodName, Engine.now + time, 0f));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Pending (this, methodName, Engine.now + time, repeatRate));
		}

		// Runs the routine up to its first yield at once, as the engine does.
		public void StartCoroutine (string methodName)
		{
			if (Engine.Call (this, methodName) is IEnumerator body) {
				Routine r = new Routine { name = methodName, body = body };
				routines.Add (r);
				r.Step ();
			}
		}

		public void StopCoroutine (string methodName)
		{
			foreach (Routine r in routines.FindAll (r => r.name == methodName)) {
				r.done = true;
				routines.Remove (r);
			}
		}

		public void StopAllCoroutines ()
		{
			routines.ForEach (r => r.done = true);
			routines.Clear ();
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	class Routine
	{
		internal string name;
		internal IEnumerator body;
		internal double until;
		internal int frame;
		internal bool done;

		internal void Step ()
		{
			frame = Engine.frame;
			bool more = false;
			try {
				more = body.MoveNext ();
			} catch (System.Exception e) {
				Engine.Report (e);
			}
			if (!more) {
				done = true;
				return;
			}
			until = body.Current is WaitForSeconds wait ? Engine.now + wait.seconds : 0;
		}
	}
}
