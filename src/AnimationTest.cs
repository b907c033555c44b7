/*
 * On the locally owned player, pressing Space plays the animator's JumpStart state.
 */
using Mirror;
using UnityEngine;

public class AnimationTest : NetworkBehaviour
{
    #region Property
    /// <summary>
    /// GetComponent runs on each access; nothing is cached.
    /// </summary>
    public Animator animator => GetComponent<Animator>();

    #endregion

    #region Unity Message
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && isLocalPlayer)
        {
            animator.Play("JumpStart");
        }
    }

    #endregion
}
