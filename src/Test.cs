/*
 * Turns on the camera and Invector controller components for the player object this client owns.
 * OnStartClient runs for every spawned instance, and only the instance where isLocalPlayer is true
 * activates its serialized references; other copies keep whatever enabled state the prefab gives
 * them. Awake, OnEnable, OnDisable and OnStartLocalPlayer are empty.
 */
using Invector;
using Invector.vCharacterController;
using Invector.vCharacterController.vActions;
using Invector.vItemManager;
using Invector.vMelee;
using Invector.vShooter;
using Mirror;
using UnityEngine;
using UnityEngine.UI;

public class Test : NetworkBehaviour
{
    [SerializeField] private GameObject thirdPersonCamera;
    
    [SerializeField] private CustomShooterMeleeInput customShooterMeleeInput;
    [SerializeField] private vShooterManager vShooterManager;
    [SerializeField] private vAmmoManager vAmmoManager;
    [SerializeField] private vHeadTrack vHeadTrack;
    [SerializeField] private vFootStep vFootStep;
    [SerializeField] private vWeaponHolderManager vWeaponHolderManager;
    [SerializeField] private vGenericAction vGenericAction;
    [SerializeField] private vLadderAction vLadderAction;
    [SerializeField] private vLockOnShooter vLockOnShooter;
    [SerializeField] private vDrawHideShooterWeapons vDrawHideShooterWeapons;
    [SerializeField] private vItemManager vItemManager;
    [SerializeField] private vMeleeManager vMeleeManager;
    
    private void Awake()
    {
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    /// <summary>
    /// 生成自身有权限时调用
    /// </summary>
    public override void OnStartLocalPlayer()
    {
    }
    
    /// <summary>
    /// 该NetworkIdentity初始化后，每次生成一个Object(包含自己)都会调用
    /// </summary>
    public override void OnStartClient()
    {
        // Logs whether this instance is the local player, once per client start.
        Debug.Log(isLocalPlayer);
        // Every assignment below writes isLocalPlayer, which is true inside this branch, so
        // nothing is disabled here; each reference must be assigned in the inspector, or the first
        // null one throws and the rest stay unchanged.
        if (isLocalPlayer)
        {     
            thirdPersonCamera.SetActive(isLocalPlayer);
            customShooterMeleeInput.enabled = isLocalPlayer;

            vShooterManager.enabled = isLocalPlayer;
            vAmmoManager.enabled = isLocalPlayer;
            vHeadTrack.enabled = isLocalPlayer;
            vFootStep.enabled = isLocalPlayer;
            vWeaponHolderManager.enabled = isLocalPlayer;
            vGenericAction.enabled = isLocalPlayer;
            vLadderAction.enabled = isLocalPlayer;
            vLockOnShooter.enabled = isLocalPlayer;
            vDrawHideShooterWeapons.enabled = isLocalPlayer;
            vItemManager.enabled = isLocalPlayer;
            vMeleeManager.enabled = isLocalPlayer;
        }
    }
}
