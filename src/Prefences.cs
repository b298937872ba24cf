/*
 * Keeps the game's switches and its stock of four special shots in Unity's PlayerPrefs, each under
 * its own key, through the one shared instance p. Switches are stored as 1 or 0 and read as true
 * only for 1. Shot counts read as 0 until first set.
 */
using UnityEngine;

/// <summary>
/// Settings and shot counts, kept in PlayerPrefs. Sound and vibration are on and swipe batting and
/// movement assist off until changed.
/// </summary>
public class Prefences
{
	public static Prefences p = new Prefences();

	public bool IsSoundActive()
	{
		// The default of 1 applies only while the key has never been written; once it is set to 0,
		// sound stays off.
		return PlayerPrefs.GetInt("Sound", 1) == 1;
	}

	public void setSound(bool active)
	{
		PlayerPrefs.SetInt("Sound", active ? 1 : 0);
	}

	public bool IsVibrationActive()
	{
		return PlayerPrefs.GetInt("Vibration", 1) == 1;
	}

	public void setVibration(bool active)
	{
		PlayerPrefs.SetInt("Vibration", active ? 1 : 0);
	}

	public bool IsSwipeActive()
	{
		return PlayerPrefs.GetInt("Swipe", 0) == 1;
	}

	public void setSwipe(bool active)
	{
		PlayerPrefs.SetInt("Swipe", active ? 1 : 0);
	}

	public bool IsMovementAssistActive()
	{
		return PlayerPrefs.GetInt("MovementAssist", 0) == 1;
	}

	public int getPowerHit()
	{
		return PlayerPrefs.GetInt("PowerShot");
	}

	public void setPowerHit(int count)
	{
		PlayerPrefs.SetInt("PowerShot", count);
	}

	/// <summary>
	/// Reads the stored count and writes back the sum, so a negative count spends shots: with 3
	/// stored, addPowerHits(-1) stores 2. The other three add methods work the same way.
	/// </summary>
	public void addPowerHits(int count)
	{
		setPowerHit(getPowerHit() + count);
	}

	public int getUpperCut()
	{
		return PlayerPrefs.GetInt("UppercutShot");
	}

	public void setUpperCut(int count)
	{
		PlayerPrefs.SetInt("UppercutShot", count);
	}

	public void addUpperCuts(int count)
	{
		setUpperCut(getUpperCut() + count);
	}

	public int getHelicopterShot()
	{
		return PlayerPrefs.GetInt("HelicopterShot");
	}

	public void setHelicopterShot(int count)
	{
		PlayerPrefs.SetInt("HelicopterShot", count);
	}

	public void addHelicopterShots(int count)
	{
		setHelicopterShot(getHelicopterShot() + count);
	}

	public int getScoopShot()
	{
		return PlayerPrefs.GetInt("ScoopShot");
	}

	public void setScoopShot(int count)
	{
		PlayerPrefs.SetInt("ScoopShot", count);
	}

	public void addScoopShots(int count)
	{
		setScoopShot(getScoopShot() + count);
	}
}
