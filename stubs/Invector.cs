// Stand-in for the Invector shooter template: its components as plain behaviours, and the melee input's weak attack.
using UnityEngine;

namespace Invector { public class vHeadTrack : MonoBehaviour { } public class vFootStep : MonoBehaviour { } }

namespace Invector.vCharacterController
{
    public class vShooterMeleeInput : MonoBehaviour
    {
        public KeyCode weakAttackInput = KeyCode.Mouse0;

        void Update()
        {
            if (Input.GetKeyDown(weakAttackInput)) TriggerWeakAttack();
        }

        public virtual void TriggerWeakAttack() => GetComponent<Animator>().SetTrigger("WeakAttack");
        public virtual void ResetAttackTriggers() => GetComponent<Animator>().ResetTrigger("WeakAttack");
        public virtual void OnRecoil(int recoilID) => GetComponent<Animator>().ResetTrigger("WeakAttack");
    }

    public class vLockOnShooter : MonoBehaviour { }
}

namespace Invector.vCharacterController.vActions { public class vGenericAction : MonoBehaviour { } public class vLadderAction : MonoBehaviour { } }

namespace Invector.vItemManager { public class vItemManager : MonoBehaviour { } public class vAmmoManager : MonoBehaviour { } }

namespace Invector.vMelee { public class vMeleeManager : MonoBehaviour { } }

namespace Invector.vShooter
{
    public class vShooterManager : MonoBehaviour { }
    public class vWeaponHolderManager : MonoBehaviour { }
    public class vDrawHideShooterWeapons : MonoBehaviour { }
}
