/*
 * Tower that, after a long opening delay, strikes random enemies with lightning one at a time
 * until noHit strikes, read from the unit data's num, are done. runSkill resets the stage machine
 * and snapshots the alive enemies. FixedUpdateMe steps through pick target, spawn lightning, apply
 * damage and pick again, with each stage waiting its own tick delay. The fury banner opens on cast
 * and closes on animation event 1 or when the strike count is reached.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class Tower_6200 : Skill
{
    public enum stageFire
    {
        doAttackFirst,
        doSkill,
        doMakeDamage,
        doAttackMore,
    };
    private stageFire iStage;
    private bool availableForStage;
    private float availableForStageFixUpdateCount;
    /// <summary>
    /// Snapshot taken in runSkill; every pick comes from it rather than from a fresh search.
    /// </summary>
    public List<UnitV2> enemy;
    public int noHit;
    /// <summary>
    /// Struck units, repeats included; its count against noHit ends the skill, and runSkill clears
    /// it each cast.
    /// </summary>
    public List<UnitV2> targetList;
    [Header("Khoảng thời gian giữa 2 lần xuất hiện spell.")]
    public float skillDuration;
    private BaseFX lightning;
    /// <summary>
    /// The first wait of 1.76 is about 55 ticks at 0.032 per call.
    /// </summary>
    private float fireCoolDown = 1.76f;
    public float doSkillDeplay = 1f;
    public Tower_6200()
    {
    }

    public override void init()
    {
        base.init();
        skillType = SkillType.Atk;
        attackType = AttackType.Ranged;
    }

    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        noHit =  unitData.GetInt("num");
        skillDuration = 0.1f;
    }

    public override void runSkill()
    {
        base.runSkill();
        iStage = stageFire.doAttackFirst;
        availableForStage = false;
        availableForStageFixUpdateCount = 0f;
        targetList.Clear();
        this.enemy = this.battleTurnController.getAliveEnemy(this.unit, true);
        this.unit.playAttackAnim(UnitV2AnimState.AttackAnim);
        FurySkillShowingController.show0(unit, false);
    }


    public override void FixedUpdateMe()
    {
        if (isInSkill)
        {
            // Later stage delays are 0.5 (about 16 ticks), 0.3 (about 10) and 0.1 (about 4); only
            // the stage equal to iStage advances.
            actionForStageAttack(stageFire.doAttackFirst, () => {
                doAttack();
            }, fireCoolDown);
            actionForStageAttack(stageFire.doSkill, ()=> {
                doSkill();
            }, 0.5f);
            actionForStageAttack(stageFire.doMakeDamage, () => {
                doMakeDamage();
            }, 0.3f);
            actionForStageAttack(stageFire.doAttackMore, () => {
                doAttack();
            }, 0.1f);
        }
    }

    void actionForStageAttack(stageFire stage, UnityAction action, float timeDelay)
    {
        // Runs the step once when its delay passes. The flag stays set until the step changes
        // iStage and clears it, so a step that finds no target leaves the machine waiting.
        if (iStage == stage && !availableForStage)
        {
            availableForStageFixUpdateCount += 0.032f;
            if (availableForStageFixUpdateCount >= timeDelay)
            {
                availableForStage = true;
                availableForStageFixUpdateCount = 0f;
                action();
            }
        }
    }

    public override void animatorAttackCallBackEventInSkill(int unitAnim)
    {

        // Event 1 closes the banner after 0.1 seconds; unlike the supporter skills, it is not
        // gated on isInSkill.
        if (unitAnim == 1)
        {
            this.Invoke("endShow", 0.1f);
        }
    }

    void doAttack()
    {
        this.findTarget();
        // The camera moves to the new target before the strike stages run.
        if (target != null) {
            BattleCameraController.getIns().moveCameraToNewPlace(this.unit, 0.4f, target.myTransform.position.x);
            iStage = stageFire.doSkill;
            availableForStage = false;
        }
    }

    void doSkill()
    {
        if (this.target != null)
        {
            lightning = FXSpawnController.spawn0(FXType.Lightning);
            lightning.myTransform.position = this.target.myTransform.position;
            SoundEffectController.spawn0(SoundType.Thunder, false);
            iStage = stageFire.doMakeDamage;
            availableForStage = false;
        }
        else
        {
            Debug.LogErrorFormat("Có trường hợp call doSkill mà target == null");
            notifyOutOfSkillInTurn0();
        }
    }

    void doMakeDamage()
    {
        if (this.target != null)
        {
            DamageCalculator.getIns().makeDamage(this, this.target);
            iStage = stageFire.doAttackMore;
            availableForStage = false;
        }
    }

    public override void findTarget()
    {
        this.target = null;
        // The count check runs first and ends the skill once noHit strikes exist; with noHit 4,
        // four picks happen and the fifth call ends the turn.
        if (targetList.Count == noHit)
        {
            endShow();
            notifyOutOfSkillInTurn0();
            return;
        }
        if (enemy.Count > 0)
        {
            // The index is set to 0 if the random result falls outside the list. Picks are made
            // with replacement, so one enemy can be struck repeatedly.
            int iRandom = this.battleAdapter.randomAdapter.random(0, this.enemy.Count);
            if (iRandom >= enemy.Count || iRandom < 0)
                iRandom = 0;
            this.target = this.enemy[iRandom];
            targetList.Add(this.target);
        }
        else
        {
            // An empty snapshot ends the turn as out of targets.
            notifyOutOfTargetInTurn0();
        }
    }

    void endShow()
    {
 
        FurySkillShowingController.endShow0(unit);
    }
}
