/*
 * Declares a plain class whose parameterless constructor does nothing.
 */
using UnityEngine;

public class ReviewRequest {

	public ReviewRequest() {

	}
}
