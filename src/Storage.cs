/*
 * Holds one in-memory auto-caching flag, false until setAutoCaching changes it.
 */
using UnityEngine;

public class Storage
{

	static bool autoCaching = false;

	public static void setAutoCaching (bool autoCaching)
	{
		Storage.autoCaching = autoCaching;
	}

	public static bool getAutoCaching ()
	{
		return Storage.autoCaching;
	}

}
