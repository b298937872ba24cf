using UnityEngine;

/// <summary>
/// One row of the in-match team sheet.
/// </summary>
public class TeamSheetItem : MonoBehaviour
{
	public UILabel firstColumn;
	public UILabel SecondColumn;
	public UILabel ThirdColumn;
	public UILabel FourthColumn;
	public UIButton thisButton;
}
