/*
 * A state machine run by Update. request_Show places the marker over the card's attack stat,
 * writes the card's stat total, fades the marker in and starts the flyby. Update then moves it to
 * the target over FLYBY_TIME and hides it either at once or after WINNER_HOLD_TIME more. One
 * mTimer serves both timed phases and is reset between them.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Shows the stat a card fights with: it appears over the card's stat, flies to the battle point,
/// and there the loser's marker fades at once while the winner's stays a moment longer.
/// </summary>
public class cCardBattleMarker_GameObject : MonoBehaviour
{
	public enum enState { Inactive, AttackFlyby, AttackFlybyComplete }
	public const float FLYBY_TIME = 0.35f;
	public const float WINNER_HOLD_TIME = 0.5f;

	public TextMeshProUGUI mText_Value;
	public cGUIModule_CanvasGroupFader mCanvasFader;
	[System.NonSerialized]
	public enState mState_Current = enState.Inactive;
	[System.NonSerialized]
	public bool mIsWinner;
	Vector3 mPosition_Start, mPosition_Target;
	float mTimer;

	public bool isActive()
	{
		return mState_Current != enState.Inactive;
	}

	public void request_Show(cCard_GameObject cardIn, cCardBattleMarker_GameObject opponentMarkerIn, int statIndexIn, Vector3 targetPositionIn, bool isWinnerIn, bool isMiddleIn)
	{
		mIsWinner = isWinnerIn;
		// Uses the card's own position when the stat text array is missing, is too short, or holds
		// null at statIndexIn.
		mPosition_Start = (cardIn.mText_StatArray_Attack != null && statIndexIn < cardIn.mText_StatArray_Attack.Length && cardIn.mText_StatArray_Attack[statIndexIn] != null)
			? cardIn.mText_StatArray_Attack[statIndexIn].transform.position : cardIn.transform.position;
		mPosition_Target = targetPositionIn;
		transform.position = mPosition_Start;
		if (mText_Value) mText_Value.text = "" + cardIn.getStat_CurrentlyUsing_Total();
		gameObject.SetActive(true);
		if (mCanvasFader) mCanvasFader.requestVisible(true);
		mTimer = 0f;
		mState_Current = enState.AttackFlyby;
	}

	public void animation_Hide(bool immediately, float speedMultIn)
	{
		if (mCanvasFader) mCanvasFader.requestHidden(immediately, speedMultIn);
		// Update stops at once, so a hide during the flyby leaves the marker where it is while it
		// fades.
		mState_Current = enState.Inactive;
	}

	void Update()
	{
		if (mState_Current == enState.Inactive) return;
		mTimer += Time.deltaTime;
		if (mState_Current == enState.AttackFlyby)
		{
			// t is mTimer / FLYBY_TIME: 0.175 s gives 0.5, which is halfway; 0.4 s gives 1.14,
			// clamped to 1, which is the target.
			transform.position = Vector3.Lerp(mPosition_Start, mPosition_Target, Mathf.Clamp01(mTimer / FLYBY_TIME));
			if (mTimer >= FLYBY_TIME)
			{
				// Reset here so WINNER_HOLD_TIME counts from arrival, not from request_Show.
				mTimer = 0f;
				mState_Current = enState.AttackFlybyComplete;
				// animation_Hide sets Inactive, so a loser never reaches the hold branch.
				if (!mIsWinner) animation_Hide(false, 1f);
			}
		}
		else if (mTimer >= WINNER_HOLD_TIME)
		{
			animation_Hide(false, 1f);
		}
	}
}
