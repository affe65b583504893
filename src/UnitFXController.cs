/*
 * Queues visual effects for one unit and spawns them in a batch. addFX ignores an effect already
 * queued, and it blocks AtkDown, MagicalDamageBarrier and HitDamage from being re-added until a
 * per-effect counter runs out. updateFX advances those counters, spawns each queued effect through
 * FXSpawnController, places it on the unit and then empties the queue. The counters count updateFX
 * calls, so it is meant to be called repeatedly.
 */
using UnityEngine;
using DragonUnity.Define;
using System.Collections.Generic;

[System.Serializable]
public class UnitFXController
{
    public UnitV2 unit;
    /// <summary>
    /// Throttle counters: 0 lets the effect be added. addFX sets the counter to 1, each updateFX
    /// raises it, and once it passes 20 it returns to 0.
    /// </summary>
    int allowAddATKDownFX = 0;
    int allowAddMagicalDamageBarrierFX = 0;
    int allowAddHitFX = 0;
    public List<FXType> fxList = new List<FXType>();

    public UnitFXController(UnitV2 unit)
    {
        this.unit = unit;
    }

    public void addFX(FXType fx)
    {

        if (!fxList.Contains(fx))
        {
            switch (fx)
            {
                case FXType.AtkDown:
                    if (allowAddATKDownFX == 0)
                    {
                        allowAddATKDownFX = 1;
                        fxList.Add(fx);
                    }
                    break;
                case FXType.MagicalDamageBarrier:
                    if (allowAddMagicalDamageBarrierFX == 0)
                    {
                        allowAddMagicalDamageBarrierFX = 1;
                        fxList.Add(fx);
                    }
                    break;
                case FXType.HitDamage:
                    if (allowAddHitFX == 0)
                    {
                        allowAddHitFX = 1;
                        fxList.Add(fx);
                    }
                    break;
                default:
                    fxList.Add(fx);
                    break;
            }
        }
    }

    /// <summary>
    /// For example, starting at 1, the twentieth call makes the counter 21, which resets it to 0,
    /// so the effect is blocked for 20 updateFX calls after being queued. A counter at 0 is left
    /// alone.
    /// </summary>
    private void updateAllowVar(ref int a)
    {
        if (a > 0)
        {
            a++;
            if (a > 20)
            {
                a = 0;
            }
        }
    }

    public void updateFX()
    {
        // Counters advance before anything is spawned, even when the queue is empty.
        updateAllowVar(ref allowAddATKDownFX);
        updateAllowVar(ref allowAddMagicalDamageBarrierFX);
        updateAllowVar(ref allowAddHitFX);

        if (fxList.Count > 0)
        {
            for (int i = 0; i < fxList.Count; i++)
            {

                {
                    BaseFX baseFx = FXSpawnController.getIns().spawn(fxList[i]);
                    if (fxList[i] == FXType.HitDamage)
                    {
                        Vector3 hitPosition = unit.myTransform.position;
                        // Hit effects sit 0.78 units above the unit's position.
                        hitPosition.y += 0.78f;
                        baseFx.myTransform.position = hitPosition;
                        // Gates replace that position with showHitGate's position plus a random
                        // offset. One roll in [0, 1] picks the band: below 0.25 the effect moves
                        // up by roll + 0.2, below 0.5 down by roll, below 0.75 up by roll, and
                        // otherwise it gets no offset. In the first three bands x also shifts
                        // right by up to 0.3. For example, roll 0.4 with x shift 0.1 moves it 0.1
                        // right and 0.4 down.
                        if (unit.isGate())
                        {
                            float posXGate = UnityEngine.Random.Range(0f, 0.3f);
                            float posYGate = UnityEngine.Random.Range(0f, 1f);
                            baseFx.myTransform.position = unit.showHitGate.transform.position;
                            if (posYGate < 0.25f)
                            {
                                baseFx.myTransform.position = new Vector3(baseFx.myTransform.position.x + posXGate, baseFx.myTransform.position.y + posYGate + 0.2f, baseFx.myTransform.position.z);
                            }
                            else if (posYGate < 0.5f)
                            {
                                baseFx.myTransform.position = new Vector3(baseFx.myTransform.position.x + posXGate, baseFx.myTransform.position.y - posYGate, baseFx.myTransform.position.z);
                            }
                            else if (posYGate < 0.75f)
                            {
                                baseFx.myTransform.position = new Vector3(baseFx.myTransform.position.x + posXGate, baseFx.myTransform.position.y + posYGate, baseFx.myTransform.position.z);
                            }
                            else if (posYGate < 1f)
                            {
                                baseFx.myTransform.position = new Vector3(baseFx.myTransform.position.x, baseFx.myTransform.position.y, baseFx.myTransform.position.z);
                            }
                        }
                    }
                    else if (attackFXToUnitPosition(fxList[i]))
                    {
                        // Shields, the magical barrier and curse smoke also receive the unit's
                        // transform as followTransform; all other effects are only placed at the
                        // unit's current position.
                        baseFx.myTransform.position = unit.myTransform.position;
                        baseFx.followTransform = unit.myTransform;
                    }
                    else
                    {
                        baseFx.myTransform.position = unit.myTransform.position;
                    }
                }
            }
            // Clearing after the loop means each queued effect spawns exactly once.
            fxList.Clear();
        }
    }

    bool attackFXToUnitPosition(FXType fxType)
    {
        return fxType == FXType.PhysicShield ||
        fxType == FXType.MagicalDamageBarrier ||
                fxType == FXType.CurseSmoke;
    }

    public override string ToString()
    {
        string text = "items: ";
        for (int i = 0; i < fxList.Count; i++)
        {
            text += fxList[i].ToString() + ", ";
        }
        return string.Format("[UnitFXController] count = {0}, {1}", fxList.Count, text);
    }
}
