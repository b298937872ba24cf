/// <summary>
/// One difficulty level and the values the AIs read.
/// </summary>
public class DifficultyMode
{
	public string modeName;
	public float aiBattingSkill;	// 0..1: how often the AI batsman times a shot well
	public float bowlingAccuracy;	// 0..1: how often the AI bowler hits his line and length
	public float minSpeed, maxSpeed;	// m/s of the AI's deliveries
	public float noBallChance;
	public float opponentRunRate;	// runs an over of the innings played for the user

	public DifficultyMode(string modeName, float aiBattingSkill, float bowlingAccuracy, float minSpeed, float maxSpeed, float noBallChance, float opponentRunRate)
	{
		this.modeName = modeName;
		this.aiBattingSkill = aiBattingSkill;
		this.bowlingAccuracy = bowlingAccuracy;
		this.minSpeed = minSpeed;
		this.maxSpeed = maxSpeed;
		this.noBallChance = noBallChance;
		this.opponentRunRate = opponentRunRate;
	}
}
