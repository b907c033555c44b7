/*
 * Holds one public isServer flag, reached as Checker.Instance through the Singleton base.
 */
using UnityEngine;

public class Checker : Singleton<Checker>
{
    #region Property
    /// <summary>
    /// 是否为主机
    /// </summary>
    public bool isServer = false;

    #endregion

    #region MonoBehaviour Message
    void Start()
    {

    }

    void Update()
    {

    }

    #endregion
}
