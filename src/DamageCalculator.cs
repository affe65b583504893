/*
 * Turns raw skill or projectile damage into a pooled DamageEffect that records how much goes to
 * the magic shield, the physic shield and hit points. DamageEffect later applies those amounts to
 * the units. makeDamage first reflects part of the damage back to the attacker when the target has
 * a return-damage effect, then rolls for a miss and scales the damage by the target's
 * incoming-damage modifiers. It then takes off the shields and reduces the remainder by armor or
 * magical resistance. Each result goes to the battle controller's cache when a controller exists.
 * The calculator is a lazily created singleton.
 */
using UnityEngine;

public class DamageCalculator
{
	private static DamageCalculator ins;

	public BattleTurnController battleController;

	private DamageCalculator ()
	{
	}

	public static DamageCalculator getIns()
	{
		if(ins == null)
		{
			ins = new DamageCalculator();
		}
		
		// The controller reference is re-read on every call, so it always follows what
		// BattleTurnController.getIns returns at that moment.
		ins.battleController = BattleTurnController.getIns ();

		return ins;
	}

    IBattleAdapter battleAdapter
    {
        get
        {
            return battleController.battleDataAdapter;
        }
    }

    /// <summary>
    /// Tạo ra damage cho skill, target là con unit đang bị skill tấn công.
    /// </summary>
    /// <param name="skill"></param>
    /// <param name="target"></param>
    /// <returns></returns>
    public DamageEffect makeDamage(Skill skill, UnitV2 target)
    {
        // Skill damage may depend on the target. The skill's own unit supplies the damage type,
        // the attacker and the attack type.
        float fromDamage = skill.getCurrentDamage(target);
        return makeDamage(fromDamage, skill.unit.unitType, target, skill.unit, skill.attackType);
    }

    /// <summary>
    /// Tạo ra damage cho project, target là con unit đang bị skill tấn công.
    /// </summary>
    /// <param name="skill"></param>
    /// <param name="target"></param>
    /// <returns></returns>
    public DamageEffect makeDamage(Projectile projectile, UnitV2 target)
    {
        float fromDamage = projectile.getCurrentDamage();
        // Projectile hits always count as ranged and pass noReflection false, so they can be
        // reflected.
        return makeDamage(fromDamage, projectile.damageType, target, projectile.getOwnerUnit(), AttackType.Ranged, false);
    }

    /// <summary>
    /// Làm ra damage.
    /// </summary>
    /// <param name="skill"></param>
    /// <param name="target"></param>
    /// <returns></returns>
    public DamageEffect makeDamage(float damage, UnityType damageType, UnitV2 target, UnitV2 fromUnit, AttackType attackType, bool noReflection = false)
	{
        //Kiểm tra dame có dc phản lại k? nếu có phản ngay lập tức
        var oldFromDamage = damage;
        // Reflection uses the damage before amplification, and it runs before the miss roll, so
        // even a missed hit can be reflected.
        if (!noReflection)
        {
            this.checkDamageReturn(oldFromDamage, fromUnit, target, damageType, attackType);
        }
        /// check Miss
        var isMiss = false;
		this.checkMiss (out isMiss, fromUnit, target, damageType, attackType);
        if (!isMiss)
        {
            // Incoming-damage modifiers are applied only to hits.
            checkAmplifyingAndReducingIncomingDamage(ref damage, fromUnit, target, damageType, attackType);
        }
        
        DamageEffect damageEffect = DamageEffect.spawn ();

        damageEffect.fromDamage = damage;
        damageEffect.damageType = damageType;
        damageEffect.atkUnit = fromUnit;
        damageEffect.targetUnit = target;
        damageEffect.isMiss = isMiss;

        if (!isMiss)
        { // neu khong Miss thi tinh damage
            // The magic barrier absorbs first. Example: 100 damage against a barrier of 30 puts 30
            // on the shield and leaves 70. 20 damage against the same barrier puts all 20 on the
            // shield and leaves 0.
            if (damageType == UnityType.Magic && target.magicalDamageBarrier > 0)
            {//magic damage
                damageEffect.magicShieldDamage = damage - target.magicalDamageBarrier;
                if (damageEffect.magicShieldDamage <= 0)
                {
                    damageEffect.magicShieldDamage = damage;
                    damage = 0;
                }
                else
                {
                    damageEffect.magicShieldDamage = target.magicalDamageBarrier;
                    damage -= damageEffect.magicShieldDamage;
                }
            }
            else if (damageType == UnityType.Physic && target.damageBlock > 0)
            {//physic damage
                damageEffect.physicShieldDamage = damage - target.damageBlock;
                if (damageEffect.physicShieldDamage <= 0)
                {
                    damageEffect.physicShieldDamage = damage;
                    damage = 0;
                }
                else
                {
                    damageEffect.physicShieldDamage = target.damageBlock;
                    damage -= damageEffect.physicShieldDamage;
                }
            }

            if (damage > 0)
            {
                if (damageType == UnityType.Physic)
                {
                    var armor = target.getArmor();
                    // Armor reduction: with armor 10 the factor is 1 - 0.6/1.6 = 0.625, so 70
                    // damage becomes 43.75. Negative armor -10 gives 1.375, which raises damage.
                    damageEffect.damage = damage * (1 - 0.06f * armor / (1 + 0.06f * Mathf.Abs(armor)));
                }
                else if (damageType == UnityType.Magic)
                {
                    // Resistance is a fraction, so a resistance of 0.25 lets 75 of 100 damage
                    // through.
                    damageEffect.damage = damage - damage * target.getMagicalResistance();
                }
                else if (damageType == UnityType.Pure)
                {
                    damageEffect.damage = damage;
                }
            }
        }

        if (this.battleController != null)
        {
            this.battleController.cacheDamageEffect(damageEffect);
        }
		return damageEffect;
	}

    /// <summary>
    /// Kiểm tra xem defender có dc phạm lại sát thưng của attacker k?
    /// </summary>
    /// <param name="totalOutgoingDamage"></param>
    /// <param name="fromUnit"></param>
    /// <param name="target"></param>
    /// <param name="damageType"></param>
    /// 
    private void checkDamageReturn(float totalOutgoingDamage, UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        // Only the highest return rate among the target's effects counts; rates do not add.
        // Example: 200 outgoing damage with rates 0.1 and 0.3 sends 60 back.
        float maxRate = 0;
        if (fromUnit != null)
        {
           

            // X unit với nhau mới check
            //---
            if ( fromUnit.isUnit() || fromUnit.isHero())
            {
                for (int i = 0; i < target.skillEffectList.Count; i++)
                {
                    if (maxRate < target.skillEffectList[i].public_getReturnDamageRate(fromUnit, target, damageType, atkType) )
                    {
                        maxRate = target.skillEffectList [i].public_getReturnDamageRate (fromUnit, target, damageType, atkType);
                    }
                }
            }
        }
        if (maxRate > 0)
        {
            // Attacker and target swap roles, and noReflection is true, so the reflected hit
            // cannot bounce back again.
            makeDamage(totalOutgoingDamage * maxRate, damageType, fromUnit, target, atkType, true);
        }
    }

    /// <summary>
    /// Quyết định xem damageEffect có bị trượt k?
    /// </summary>
    /// <param name="damageEffect"></param>
    /// <param name="fromUnit"></param>
    /// <param name="target"></param>
    /// <param name="damageType"></param>
    private void checkMiss(out bool isMiss, UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        isMiss = false;
        //tỉ lệ miền dịch cũng đc xử lí như missChange và sẽ cộng vào missChange chung
        //- target vô hiệu khả năng tránh đòn khi skill của kẻ đánh có miss chance
        float missChance = 1f;

        //Kiểm tra tỉ lệ mien dich
        for (int i = 0; i < target.skillEffectList.Count; i++)
        {
            // Each chance is treated as an independent event, so the product is the chance that
            // none of them triggers.
            missChance *= (1 - target.skillEffectList[i].public_getEvasionChance(fromUnit, target, damageType, atkType));
        }

        if (fromUnit != null)
        {
            for (int i = 0; i < fromUnit.skillEffectList.Count; i++)
            {
                missChance *= (1 - fromUnit.skillEffectList[i].public_getMissChance(fromUnit, target, damageType, atkType));
            }
        }

        // Example: target evasion 0.2 and attacker miss chance 0.5 give 1 - 0.8 * 0.5 = 0.6.
        missChance = 1 - missChance;

        float hitChance = 0;
        if (fromUnit != null)
        {
            hitChance = 1;
            //Kiểm tra tỉ lệ trúng đòn
            for (int i = 0; i < fromUnit.skillEffectList.Count; i++)
            {
                // Each accuracy and true strike chance scales the miss chance down. Example: a
                // miss chance of 0.6 with accuracy 0.5 becomes 0.3.
                missChance *= (1 - (fromUnit.skillEffectList[i].public_getAccuracyChance(fromUnit, target, damageType, atkType)));
                missChance *= (1 - (fromUnit.skillEffectList[i].public_getTrueStrikeChance(fromUnit, target, damageType, atkType)));
            }


            hitChance = 1 - hitChance;
        }

        var fullMissChance = missChance * (1 - hitChance);

        if (fullMissChance > 0)
        {
            // The roll uses the battle adapter's random source and is skipped when the chance is
            // zero.
            isMiss = this.battleAdapter.randomAdapter.random(0.0f, 1.0f) < fullMissChance;
        }
    }

    private void checkAmplifyingAndReducingIncomingDamage(ref float totalDamage, UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        // Example: amplification 0.3 and reduction 0.1 give a rate of 0.2, so 100 damage becomes
        // 120. A net rate of -1 reduces it to zero.
        var amplifyingDamageRate = target.getAmplifyingIncomingDamage(fromUnit, target, damageType, atkType) - target.getReducingIncomingDamage(fromUnit, target, damageType, atkType);
        if (amplifyingDamageRate > 0)
        {

        }
        else if (amplifyingDamageRate < 0)
        {

        }
        totalDamage = totalDamage * (1 + amplifyingDamageRate);
    }

}

/// <summary>
/// Result of one makeDamage call, obtained from a pool and applied to the units by effectDamage.
/// </summary>
[System.Serializable]
public class DamageEffect
{
	[Header("Damage được tạo ra lúc đầu, chưa qua công thức xử lý.")]
	public float fromDamage;
	[Header("Cho biết damage này là physic or magic.")]
    public UnityType damageType;
	[Header("Damage đã dc tính, trừ trực tiếp lên hp của unit.")]
	public float damage;
	[Header("Damage đã được tính, trừ trực tiếp lên magic shield của unit.")]
	public float magicShieldDamage;
	[Header("Damage đã được tính, trừ trực tiếp lên physic shield của unit.")]
	public float physicShieldDamage;
	[Header("Unit bị ăn damage.")]
	public UnitV2 targetUnit;
	[Header("Unit tấn công.")]
	public UnitV2 atkUnit;
	[Header("Bị dính damage bởi skill nào.")]
	public Skill fromSkill;
	[Header("Cho biết có bỏ qua việc tính Fury hay k?")]
	public bool ignoreFury;
	public bool isMiss;

	/// <summary>
	/// False while the effect is handed out. obtain clears it and release sets it again.
	/// </summary>
	private bool available = true;
	public bool createHitFX = true;
    public bool createShakeFX = true;
    public bool createFadeColorFX = true;

    /// <summary>
    /// A miss fires the evade and miss callbacks and shows the miss FX. A hit applies magic shield,
    /// physic shield and hp damage in that order, notifies the attacker and the target, and updates
    /// fury unless ignoreFury is set.
    /// </summary>
    public void effectDamage()
	{
		if(this.isMiss)
		{
			this.targetUnit.evade (atkUnit, this.targetUnit);
			this.atkUnit.missTarget (atkUnit, this.targetUnit);
			this.targetUnit.addFX(FXType.Miss);
		}
		else
		{
            if (createHitFX)
            {
                this.targetUnit.addFX(FXType.HitDamage);
            }

            // Checks the rule that hp takes damage only once the shield amount equals the full
            // barrier, which is how makeDamage splits damage.
            if (this.magicShieldDamage > 0 && this.magicShieldDamage < this.targetUnit.magicalDamageBarrier && this.damage > 0)
            {
                Debug.LogError("DamageEffect - Chưa trừ hết magic_shield mà đã trừ vào máu. " + System.Environment.StackTrace);
            }

            if (this.physicShieldDamage > 0 && this.physicShieldDamage < this.targetUnit.damageBlock && this.damage > 0)
            {
                Debug.LogError("DamageEffect - Chưa trừ hết physic_shield mà đã trừ vào máu. " + System.Environment.StackTrace);
            }


            if (this.magicShieldDamage < 0)
            {
                Debug.LogErrorFormat("DamageEffect - this.magicShieldDamage{0} < 0. damage {1}, magic shield {2}", this.magicShieldDamage, this.fromDamage, this.targetUnit.magicalDamageBarrier);
            }
            else if (this.magicShieldDamage > 0)
            {
                this.targetUnit.onGetMagicShieldDamage(this.magicShieldDamage);
            }

            if (this.physicShieldDamage < 0)
            {
                Debug.LogError("DamageEffect - this.physicShieldDamage < 0. " + System.Environment.StackTrace);
            }
            else if (this.physicShieldDamage > 0)
            {
                this.targetUnit.onGetPhysicShieldDamage(this.physicShieldDamage);
            }

            if (this.damage < 0)
			{
				Debug.LogError("DamageEffect - this.damage < 0. " + System.Environment.StackTrace);
			}
			else
			{
				this.targetUnit.onGetDamage (this.damage);
			}
			
			if (this.atkUnit != null) {
				this.atkUnit.onMakeDamageByMe (this);
			}

			if (this.targetUnit != null) {
				this.targetUnit.onGetDamage (this);
			}

			if (!this.ignoreFury) {
				this.targetUnit.battleTurnController.furyController.updateFury (this);
			}
		}
	}

	/// <summary>
	/// Returns the effect for reuse by clearing the amounts, the unit and skill references,
	/// ignoreFury and createHitFX.
	/// </summary>
	public void release ()
	{
		available = true;
		this.damage = 0;
		this.magicShieldDamage = 0;
		this.physicShieldDamage = 0;

		this.targetUnit = null;
		this.atkUnit = null;
		this.fromSkill = null;
		
		this.ignoreFury = false;
        this.createHitFX = true;
	}

	public void obtain ()
	{
		this.available = false;
	}

	public static DamageEffect spawn ()
	{
		return DamageEffectObjectPool.getIns ().obtain ();
	}

	public class DamageEffectObjectPool
	{

		static DamageEffectObjectPool ins;

		int i;
		DamageEffect temp;
		DamageEffect[] objectPool = new DamageEffect[200];

		public DamageEffectObjectPool ()
		{
		}

		public static DamageEffectObjectPool getIns()
		{
			if(ins == null)
			{
				ins = new DamageEffectObjectPool();
			}
			return ins;
		}

		public DamageEffect obtain ()
		{
			// Scans the 200 slots in order. A null slot produces a new effect, and a slot holding
			// an available effect is reused. Null is returned only when every slot holds an effect
			// that is in use.
			for(this.i = 0; this.i < this.objectPool.Length; this.i++)
			{
				temp = this.objectPool[this.i];
				if(temp == null)
				{
					temp = new DamageEffect();
					temp.obtain();
					return temp;
				}
				else if(temp.available)
				{
					temp.obtain();
					return temp;
				}
			}

			return null;
		}

		
	}

    public override string ToString()
    {
        return string.Format("[DamageEffect] {0} atk {1} with fromDamage={2}, magicShieldDamage={3}, physicShieldDamage={4}, damage={5}", this.atkUnit, this.targetUnit, this.fromDamage, this.magicShieldDamage, this.physicShieldDamage, this.damage);
    }
}
