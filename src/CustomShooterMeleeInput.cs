/*
 * Drives the melee weak-attack trigger through a NetworkAnimator: each override runs the base
 * behaviour first, then sets the WeakAttack trigger on attack and clears it on reset or recoil.
 */
using Mirror;
using UnityEngine;
using Invector.vCharacterController;
using Invector.vShooter;
using Invector.vItemManager;

public class CustomShooterMeleeInput : vShooterMeleeInput
{
    public NetworkAnimator networkAnimator;

    public override void TriggerWeakAttack()
    {
        base.TriggerWeakAttack();

        networkAnimator.SetTrigger("WeakAttack");
    }

    public override void ResetAttackTriggers()
    {
        base.ResetAttackTriggers();
        networkAnimator.ResetTrigger("WeakAttack");
    }

    public override void OnRecoil(int recoilID)
    {
        base.OnRecoil(recoilID);
        networkAnimator.ResetTrigger("WeakAttack");
    }
}
