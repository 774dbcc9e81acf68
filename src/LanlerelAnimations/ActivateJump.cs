/*
 * Tells an Animal on, or above, an entering Ai_Horse-tagged collider to jump.
 */
using UnityEngine;

namespace LanlerelAnimations
{
	public class ActivateJump : MonoBehaviour {

		void OnTriggerEnter(Collider other){
			Animal animal = other.GetComponentInParent<Animal>();
			// The Unity object check skips colliders with no Animal.
			if (other.tag == "Ai_Horse" && animal) 
			{
				animal.SetJump();
			}
		}
	}
}
