/*
 * Keeps a single instance alive across scene loads. Any later copy destroys its own GameObject in
 * Awake.
 */
using UnityEngine;

public class admob: MonoBehaviour
{
	// Singleton
	private static admob instance;
 
	public static admob GetInstance()
	{
		return instance;
	}
	
	void Awake()
	{
		if (instance != null&& instance != this)
        {
          Destroy(gameObject);
        }
        else
        {
          instance = this;
          DontDestroyOnLoad(gameObject);
        }
	}
}
