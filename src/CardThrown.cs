using UnityEngine;

public class CardThrown : StateMachineBehaviour {

	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {

		GamePlay gameplay = GameObject.Find ("Scripts").GetComponent<GamePlay> ();
			
		// Only the CardThrown3 controller snaps the card to a fixed table spot; others keep their
		// animated end position.
		if (animator.runtimeAnimatorController.name == "CardThrown3") {
			animator.transform.localPosition = new Vector3 (2.12f, 2.78396f, -1.699219f);
		}
		gameplay.total_trick_count_321 = gameplay.total_trick_count;
		gameplay.SetCardAtPosition ();
		animator.enabled = false;
	}
}
