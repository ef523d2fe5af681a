/*
 * Contract for objects that react when the player's action probe touches them.
 */
using UnityEngine;

public interface IFActioner {
	void wigoAction();
}
