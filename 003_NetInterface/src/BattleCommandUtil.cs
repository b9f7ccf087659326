/*
 * Static helpers that each build one battle command, copy the arguments into its fields, and queue
 * it with the BattleScheduleManager singleton through AddCommand. None of these methods touches a
 * ragdoll directly. Any visible effect happens only when the queued command's Execute is called,
 * and it uses the values stored here. Several overloads forward to a fuller version and fill in a
 * default: a zero duration, the Attack_Slash_01 action, or gpos 0. Commands built with only a
 * start time get a zero duration from their constructors.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleCommandUtil
{
	/// <summary>
	/// The class keeps no state; every helper is static, so an instance has no use.
	/// </summary>
	public BattleCommandUtil()
	{
	}

	/// <summary>
	/// The sound name and volume scale are stored on the command; the command is given only a start
	/// time.
	/// </summary>
	public static void RagdollSound( int startTime, Ragdoll ragdoll, string soundName, float volumnScale )
	{
		RagdollSoundCommand command = new RagdollSoundCommand( startTime );
		command.Role = ragdoll;
		command.SoundName = soundName;
		command.VolumnScale = volumnScale;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// elapsedTime becomes the command's duration. RagdollAddBuffCommand passes a positive duration
	/// to AddBuff as a float length, and uses the one-argument AddBuff for zero or less.
	/// </summary>
	public static void RagdollAddBuff( int startTime, int elapsedTime, Ragdoll ragdoll, int skillId )
	{
		RagdollAddBuffCommand command = new RagdollAddBuffCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.SkillId = skillId;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Forwards with a zero duration, so the buff is later added through the one-argument AddBuff.
	/// </summary>
	public static void RagdollAddBuff( int startTime, Ragdoll ragdoll, int skillId )
	{
		RagdollAddBuff( startTime, 0, ragdoll, skillId );
	}

	public static void RagdollRemoveBuff( int startTime, Ragdoll ragdoll, int skillId )
	{
		RagdollRemoveBuffCommand command = new RagdollRemoveBuffCommand( startTime );
		command.Role = ragdoll;
		command.SkillId = skillId;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Only the role is needed; no skill id selects which buffs are removed.
	/// </summary>
	public static void RagdollRemoveAllBuffs( int startTime, Ragdoll ragdoll )
	{
		RagdollRemoveAllBuffsCommand command = new RagdollRemoveAllBuffsCommand( startTime );
		command.Role = ragdoll;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// elapsedTime sets the command's duration, and Destination is stored for execution.
	/// </summary>
	public static void RagdollMoveTo( int startTime, int elapsedTime, Ragdoll ragdoll, Vector3 destination )
	{
		RagdollMoveCommand command = new RagdollMoveCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.Destination = destination;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	public static void RagdollMoveAhead( int startTime, int elapsedTime, Ragdoll ragdoll )
	{
		RagdollMoveAheadCommand command = new RagdollMoveAheadCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// MoveSpeed is stored on a zero-duration command; no end time beyond the start is given.
	/// </summary>
	public static void RagdollMoveAheadAlways( int startTime, float moveSpeed, Ragdoll ragdoll )
	{
		RagdollMoveAheadAlwaysCommand command = new RagdollMoveAheadAlwaysCommand( startTime );
		command.Role = ragdoll;
		command.MoveSpeed = moveSpeed;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Defaults the action to Attack_Slash_01, the same name that RagdollFallbackCommand and
	/// RagdollMoveFromToCommand check before changing the role's animation.
	/// </summary>
	public static void RagdollAttack( int startTime, int elapsedTime, Ragdoll ragdoll, bool isHero, bool isAttacker, int gpos )
	{
		RagdollAttack( startTime, elapsedTime, ragdoll, isHero, isAttacker, gpos, "Attack_Slash_01" );
	}

	/// <summary>
	/// elapsedTime is later used as the animation time for the role and its parent's pet. In
	/// RagdollAttackCommand, isHero, isAttacker and gpos appear only in the battle-log line.
	/// </summary>
	public static void RagdollAttack( int startTime, int elapsedTime, Ragdoll ragdoll, bool isHero, bool isAttacker, int gpos, string actionName )
	{
		RagdollAttackCommand command = new RagdollAttackCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.Gpos = gpos;
		command.IsHero = isHero;
		command.IsAttacker = isAttacker;
		command.ActionName = actionName;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// isHero chooses the branch the command takes: heroes return to Standby_01, while non-heroes
	/// pick Injury_01, Move_01 or Standby_01 from their movement state.
	/// </summary>
	public static void RagdollAttackEnd( int startTime, Ragdoll ragdoll, bool isHero, bool isAttacker, int gpos )
	{
		RagdollAttackEndCommand command = new RagdollAttackEndCommand( startTime );
		command.Role = ragdoll;
		command.IsHero = isHero;
		command.IsAttacker = isAttacker;
		command.Gpos = gpos;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	public static void RagdollPrepareFight( int startTime, Ragdoll ragdoll )
	{
		RagdollPrepareFightCommand command = new RagdollPrepareFightCommand( startTime );
		command.Role = ragdoll;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Zero-duration command for the victory moment of the given ragdoll.
	/// </summary>
	public static void RagdollVictory( int startTime, Ragdoll ragdoll )
	{
		RagdollVictoryCommand command = new RagdollVictoryCommand( startTime );
		command.Role = ragdoll;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// When executed, the command stops the role and plays Defeated_Hero only where that animation
	/// exists.
	/// </summary>
	public static void RagdollFail( int startTime, Ragdoll ragdoll )
	{
		RagdollFailCommand command = new RagdollFailCommand( startTime );
		command.Role = ragdoll;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// elapsedTime is passed to FallbackTo as its time. The command skips the fallback entirely if
	/// the role is playing Attack_Slash_01 at execute time.
	/// </summary>
	public static void RagdollFallback( int startTime, int elapsedTime, Ragdoll ragdoll, Vector3 destination )
	{
		RagdollFallbackCommand command = new RagdollFallbackCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.Destination = destination;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// elapsedTime only sets the command's end time, because this command calls FallbackTo with the
	/// destination alone and then flashes the role.
	/// </summary>
	public static void RagdollFallbackAndFlash( int startTime, int elapsedTime, Ragdoll ragdoll, Vector3 destination )
	{
		RagdollFallbackAndFlashCommand command = new RagdollFallbackAndFlashCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.Destination = destination;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// The three ratios are multiplied by the parent character's Height and added to the role's y.
	/// This happens at execute time, so the text follows where the role stands then, not where it
	/// stands now.
	/// </summary>
	public static void RagdollFloatingText( int startTime, Ragdoll ragdoll, string text, StringNumberType type, float startHeightRatio, float persistHeightRatio, float endHeightRatio )
	{
		RagdollFloatingTextCommand command = new RagdollFloatingTextCommand( startTime );
		command.Role = ragdoll;
		command.Text = text;
		command.Type = type;
		command.StartHeightRatio = startHeightRatio;
		command.PersistHeightRatio = persistHeightRatio;
		command.EndHeightRatio = endHeightRatio;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Unlike RagdollFloatingText, the three positions are absolute world points and no ragdoll is
	/// involved.
	/// </summary>
	public static void FloatingText( int startTime, string text, StringNumberType type, Vector3 startPos, Vector3 persistPos, Vector3 endPos )
	{
		FloatingTextCommand command = new FloatingTextCommand( startTime );
		command.startPos = startPos;
		command.persistPos = persistPos;
		command.endPos = endPos;
		command.Text = text;
		command.Type = type;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// For non-heroes the command later does nothing if the role's current animation is Die_01;
	/// heroes always go to standby.
	/// </summary>
	public static void RagdollIdle( int startTime, Ragdoll ragdoll, bool isHero, bool isAttacker, int gpos )
	{
		RagdollIdleCommand command = new RagdollIdleCommand( startTime );
		command.Role = ragdoll;
		command.Gpos = gpos;
		command.IsHero = isHero;
		command.IsAttacker = isAttacker;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Stops whatever the role is doing and loops Standby_01 on the role and its pet. elapsedTime
	/// only extends the end time.
	/// </summary>
	public static void RagdollForceIdle( int startTime, int elapsedTime, Ragdoll ragdoll, int gpos )
	{
		RagdollForceIdleCommand command = new RagdollForceIdleCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.Gpos = gpos;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// The length of the death comes from the Die_01 animation time, not from elapsedTime, which
	/// only affects the logged end time.
	/// </summary>
	public static void RagdollDie( int startTime, int elapsedTime, Ragdoll ragdoll, int gpos )
	{
		RagdollDieCommand command = new RagdollDieCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.Gpos = gpos;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Passes an explicit zero duration to the two-argument constructor.
	/// </summary>
	public static void RagdollFadeOut( int startTime, Ragdoll ragdoll )
	{
		RagdollFadeOutCommand command = new RagdollFadeOutCommand( startTime, 0 );
		command.Role = ragdoll;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// The Targets setter copies the items into the command's own list, so later changes to the
	/// caller's list do not reach the queued command.
	/// </summary>
	public static void RagdollEffect( int startTime, Ragdoll ragdoll, int effectId, List<Ragdoll> targets )
	{
		RagdollEffectCommand command = new RagdollEffectCommand( startTime );
		command.Role = ragdoll;
		command.EffectId = effectId;
		command.Targets = targets;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// A null target yields an empty list rather than a list that holds null.
	/// </summary>
	public static void RagdollEffect( int startTime, Ragdoll ragdoll, int effectId, Ragdoll target )
	{
		List<Ragdoll> targets = new List<Ragdoll>();
		if( target != null )
		{
			targets.Add( target );
		}
		RagdollEffectCommand command = new RagdollEffectCommand( startTime );
		command.Role = ragdoll;
		command.EffectId = effectId;
		command.Targets = targets;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// No role is set. At execute time the effect is skipped when effectId is 0, and its facing
	/// comes from comparing the x of the two positions.
	/// </summary>
	public static void RagdollMissileEffect( int startTime, Vector3 startPos, Vector3 endPos, float speed, int effectId )
	{
		RagdollMissileEffectCommand command = new RagdollMissileEffectCommand( startTime );
		command.EffectID = effectId;
		command.StartPos = startPos;
		command.EndPos = endPos;
		command.Speed = speed;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Assigning null clears the command's list and leaves it empty. This is the same state the
	/// single-target overload produces when given a null target.
	/// </summary>
	public static void RagdollEffectNoTarget( int startTime, Ragdoll ragdoll, int effectId )
	{
		RagdollEffectCommand command = new RagdollEffectCommand( startTime );
		command.Role = ragdoll;
		command.EffectId = effectId;
		command.Targets = null;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// elapsedTime is both the command's duration and the second argument passed to PlayRoleEffect,
	/// with no targets.
	/// </summary>
	public static void RagdollBuffEffect( int startTime, int elapsedTime, Ragdoll ragdoll, int effectId )
	{
		BattleRoleBuffEffectCommand command = new BattleRoleBuffEffectCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.EffectId = effectId;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	public static void SceneEffect( int startTime, int effectId, Vector3 position )
	{
		SceneEffectCommand command = new SceneEffectCommand( startTime );
		command.EffectId = effectId;
		command.Position = position;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Uses gpos 0, which only affects the log line and the debug screen-message check in
	/// RagdollMoveFromToCommand.
	/// </summary>
	public static void RagdollMoveFromTo( int startTime, Ragdoll ragdoll, Vector3 fromPos, Vector3 toPos, int elapsedTime )
	{
		RagdollMoveFromTo( startTime, ragdoll, fromPos, toPos, elapsedTime, 0 );
	}

	/// <summary>
	/// At execute time the role is snapped to fromPos and then moved to toPos over elapsedTime;
	/// movement happens even while an attack animation keeps playing.
	/// </summary>
	public static void RagdollMoveFromTo( int startTime, Ragdoll ragdoll, Vector3 fromPos, Vector3 toPos, int elapsedTime, int gpos )
	{
		RagdollMoveFromToCommand command = new RagdollMoveFromToCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.From = fromPos;
		command.To = toPos;
		command.Gpos = gpos;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	public static void RagdollStopMove( int startTime, Ragdoll ragdoll, int gpos )
	{
		RagdollStopMoveCommand command = new RagdollStopMoveCommand( startTime );
		command.Role = ragdoll;
		command.Gpos = gpos;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// At execute time the role is snapped to fromPos, plays Injury_01 unless it is in Die_01, and
	/// falls back to toPos over elapsedTime.
	/// </summary>
	public static void RagdollFallbackFromToAndFlash( int startTime, Ragdoll ragdoll, Vector3 fromPos, Vector3 toPos, int elapsedTime, int gpos )
	{
		RagdollFallbackFromToAndFlashCommand command = new RagdollFallbackFromToAndFlashCommand( startTime, elapsedTime );
		command.Role = ragdoll;
		command.From = fromPos;
		command.To = toPos;
		command.Gpos = gpos;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// Both blood amounts are stored on a zero-duration command with no ragdoll.
	/// </summary>
	public static void RefreshBloodBar( int startTime, int leftBloodAmount, int rightBloodAmount )
	{
		RefreshBloodBarCommand command = new RefreshBloodBarCommand( startTime );
		command.LeftBloodAmount = leftBloodAmount;
		command.RightBloodAmount = rightBloodAmount;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	public static void LogBattleMessage( int startTime, string message )
	{
		BattleLogCommand command = new BattleLogCommand( startTime );
		command.Message = message;
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// The command clears the log through GameLog.ClearLog when executed.
	/// </summary>
	public static void ClearBattleLog( int startTime )
	{
		BattleLogClearCommand command = new BattleLogClearCommand( startTime );
		BattleScheduleManager.Instance.AddCommand( command );
	}

	/// <summary>
	/// The command calls BattleFormal's OnBattleEnded when executed.
	/// </summary>
	public static void EndBattle( int startTime )
	{
		EndBattleCommand command = new EndBattleCommand( startTime );
		BattleScheduleManager.Instance.AddCommand( command );
	}

	public static void RagdollSetVisible( int startTime, Ragdoll ragdoll, bool visible )
	{
		RagdollSetVisibleCommand command = new RagdollSetVisibleCommand( startTime );
		command.Role = ragdoll;
		command.Visible = visible;
		BattleScheduleManager.Instance.AddCommand( command );
	}
}
