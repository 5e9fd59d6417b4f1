// Stand-in for the iTween library. No frames pass here, so MoveTo puts the object at its target at once.
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum LoopType { none }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		if (args.Contains("x"))
			p.x = (float)args["x"];
		if (args.Contains("y"))
			p.y = (float)args["y"];
		target.transform.position = p;
	}
}
