/*
 * Fury skill that spends all of the unit's fury and calls down a series of lightning strikes on
 * randomly chosen enemies. runSkill sizes the run as noHit = noTarget * fury; for example, 3 per
 * fury and 2 fury give 6 strikes. FixedUpdateMe drives a stage machine: an opening wait, then pick
 * a target, spawn lightning, apply damage and pick again, with each stage waiting its own tick
 * delay. availableForStage is cleared by each step that advances iStage, and the shared counter
 * resets whenever a delay expires.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class Supporter_203_Fury : Skill
{
    public enum stageFire
    {
        doAttackFirst,
        doSkill,
        doMakeDamage,
        doAttackMore,
    };
    /// <summary>
    /// Candidate enemies, refreshed by findTarget; each strike picks from this list at random.
    /// </summary>
    private List<UnitV2> enemy = new List<UnitV2>();
    /// <summary>
    /// Every struck unit in order, repeats included; its count against noHit ends the skill.
    /// </summary>
    public List<UnitV2> targetList = new List<UnitV2>();
    private int lastFury;
    private int noTarget;
    private int noHit;
    private float amplifyingOutgoingDamageRate;
    private BaseFX lightning;
    private float fireCoolDown = 0.48f;
    private int randomTarget;
    /// <summary>
    /// Current stage of the strike cycle.
    /// </summary>
    private stageFire iStage;
    /// <summary>
    /// Blocks the current stage from running again until a step advances iStage.
    /// </summary>
    private bool availableForStage;
    /// <summary>
    /// Tick counter shared by all stages.
    /// </summary>
    private float availableForStageFixUpdateCount;

    public Supporter_203_Fury()
    {
    }

    public override void init()
    {
        base.init();
        this.skillType = SkillType.Fury;
        this.attackType = AttackType.Ranged;
    }

    public override void runSkill()
    {
        iStage = stageFire.doAttackFirst;
        availableForStage = false;
        availableForStageFixUpdateCount = 0f;
        lastFury = (int)unit.getFury();
        targetList.Clear();
        enemy.Clear();
        // With less than one whole fury the turn ends before any targeting. The cast to int drops
        // fractions, so 0.9 fury counts as 0.
        if (this.lastFury < 1)
        {
            notifyOutOfSkillInTurn0();
            return;
        }
        // Initial search, sized by the whole fury count.
        FindTargetController.getIns().findTarget(this.unit, ref this.enemy, lastFury, FindTargetType.FindBestInitHPTarget);
        noHit = noTarget * lastFury;
        FurySkillShowingController.show0(unit, false);
        this.playATKAnim();
        base.runSkill();
    }

    protected override void playATKAnim()
    {
        unit.playAimAnim(UnitV2AnimState.AttackSkillAnim);
    }


    public override bool isHaveFurySkill()
    {
        // At least one whole fury is needed; this check gates both casting and the first stage.
        return unit.getFury() >= 1;
    }

    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        // Strikes per fury and the damage rate come from battle constants. The rate is handed to a
        // SkillEffect203Fury, which is attached to the unit here.
        noTarget = BattleConstant.getInt("Hero 203 Thunder Per Fury");
        amplifyingOutgoingDamageRate = BattleConstant.getFloat("Hero 203 Thunder Damage Rate");
        SkillEffect203Fury se = SkillEffect203Fury.spawn<SkillEffect203Fury>();
        se.amplifyingOutgoingDamageRate = amplifyingOutgoingDamageRate;
        this.unit.addSkillEffect(se);
    }

    public override void FixedUpdateMe()
    {
        if (isInSkill)
        {
            // The first stage waits about 15 ticks (0.48 / 0.032), and only while fury remains. It
            // then spends all fury, so the later stages run without it.
            if(isHaveFurySkill() && iStage == stageFire.doAttackFirst && !availableForStage)
            {
                availableForStageFixUpdateCount += 0.032f;
                if (availableForStageFixUpdateCount >= fireCoolDown)
                {
                    availableForStage = true;
                    availableForStageFixUpdateCount = 0f;
                    int noFury = (int)unit.getFury();
                    unit.useFury(noFury);
                    doAttack();
                }
            }
            // Stage delays are 0.5 before the lightning (about 16 ticks), 0.3 before damage (about
            // 10) and 0.1 before the next pick (about 4). Only the stage matching iStage advances
            // on each call.
            actionForStageAttack(stageFire.doSkill, () =>
            {
                doSkill();
            }, 0.5f);
            actionForStageAttack(stageFire.doMakeDamage, () =>
            {
                doMakeDamage();
            }, 0.3f);
            actionForStageAttack(stageFire.doAttackMore, () =>
            {
                doAttack();
            }, 0.1f);
        }
    }

    void actionForStageAttack(stageFire stage, UnityAction action, float timeDelay)
    {
        // Runs the step once when its delay passes. The flag stays set until the step moves iStage
        // on and clears it, so a step that does not advance leaves the machine waiting.
        if(iStage == stage && !availableForStage)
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

        if (this.isInSkill && unitAnim == 2)
        {
            // Animation event 2 closes the fury showing after 0.1 seconds. Invoke finds endShow by
            // name, so renaming that method breaks this call.
            this.Invoke("endShow", 0.1f);
        }
    }

    void doAttack()
    {
        this.findTarget();
        // The stage moves on to the lightning only when a target was found.
        if (target != null)
        {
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
            // After damage, the cycle returns to picking the next target.
            iStage = stageFire.doAttackMore;
            availableForStage = false;
        }
    }

    public override void findTarget()
    {
        // The target is cleared first, so any early exit leaves none.
        this.target = null;
        // Each pick reruns the search into enemy with a fixed 3.
        FindTargetController.getIns().findTarget(this.unit, ref this.enemy, 3, FindTargetType.FindBestInitHPTarget);
        // Stops once noHit strikes are recorded. This check runs before enemies are examined, so
        // no extra pick happens.
        if (targetList.Count == noHit)
        {
            notifyOutOfSkillInTurn0();
            return;
        }
        if (this.enemy.Count == 0)
        {
            notifyOutOfTargetInTurn0();
        }
        else
        {
            // Random index over enemy, so the same unit can be struck more than once.
            this.randomTarget = this.battleAdapter.randomAdapter.random(0, this.enemy.Count);
            this.target = this.enemy[randomTarget];
            if (target != null)
                targetList.Add(this.target);
            else
                notifyOutOfTargetInTurn0();
        }
    }

    void endShow()
    {
        FurySkillShowingController.endShow0(unit);
    }
}
