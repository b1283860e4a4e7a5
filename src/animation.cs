/*
 * Sets the Animator bool move to true through mover and to false through nomover.
 */
using UnityEngine;

public class animation : MonoBehaviour {

	public Animator m_Animator;
	public bool m_Jump;

	public void nomover(){
		m_Animator.SetBool("move", false);
	}

	public void mover(){
		m_Animator.SetBool("move", true);
	}
}
