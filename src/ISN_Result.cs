/*
 * Carries a success flag, set in the constructor and changeable by subclasses, read through
 * IsSucceeded and its inverse IsFailed.
 */
using UnityEngine;

public class ISN_Result { 

	public ISN_Error pISN_Error;
	protected bool m_bIsSucceeded = true;

	public ISN_Result(bool IsResultSucceeded) {
		m_bIsSucceeded = IsResultSucceeded;
	}

	
	public bool IsSucceeded {
		get {
			return m_bIsSucceeded;
		}
	}
	
	public bool IsFailed {
		get {
			return !m_bIsSucceeded;
		}
	}
}
