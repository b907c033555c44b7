/*
 * Gives a MonoBehaviour subclass one static instance: the first Awake claims it and calls Init,
 * later copies destroy their GameObject, and OnDestroy releases the slot only if it was the
 * holder.
 */
using UnityEngine;

public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    #region Private Property
		
    private static T _instance = null;
		
    #endregion

    #region Public Property

    public static T Instance{
        get {
            // Returns null after logging when no instance has woken yet or the holder was
            // destroyed.
            if (_instance == null)
            {
                Debug.LogError(typeof(T).ToString() + " is missing.");
            }
	
            return _instance;
        }
    }

    #endregion
		
    #region MonoBehaviour Message

    private void Awake()
    {
        if (_instance != null)
        { 
            Debug.LogWarning("Second instance of " + typeof(T).ToString() + " created. Automatic self-destruct triggered.");
            Destroy(gameObject);
            return;
        }

        _instance = this as T;
			
        Init();
    }
    private void OnDestroy()
    {
        if (_instance == this)
        { 
            _instance = default(T);
        }
    }

    #endregion
    
    #region Method
    public virtual void Init()
    {
        
    }
    #endregion
}
