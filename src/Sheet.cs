/*
 * A draggable board piece that snaps to whole-unit grid cells and asks the game controller whether
 * a move is valid. After a drop it glides to the snapped cell or back to its start. When it
 * arrives, Move repeats the check and applies the move. Offset animations glide without applying a
 * move. Hint animations glide, snap back to where they began and may then apply the move. Showing
 * and fading are passed on to every child, each of which is expected to carry a SheetLayer.
 */
using UnityEngine;
using System;

public class Sheet : MonoBehaviour {

	bool animating;
	public int id;
	bool visible;
	Vector3 offset;
	Vector3 current;
	Vector3 positionStart;
	Vector3 positionEnd;
	bool animatingOffset;
	bool animatingHint;
	bool animatingHintApply;
	Vector3 cachedPosition;
	float time;
	Action onComplete;
	public bool interactive = true;
	
	// Show
	public void Show(bool dofade) {
		// The visible flag makes repeated Show or Hide calls do nothing.
		if(!visible) {
			if(dofade) {
				foreach(Transform child in transform) {
					child.GetComponent<SheetLayer>().FadeIn();
				}
			} else {
				foreach(Transform child in transform) {
					child.GetComponent<SheetLayer>().Show();
				}
			}
			visible = true;
		}
	}

	// Hide
	public void Hide() {
		if(visible) {
			foreach(Transform child in transform) {
				child.GetComponent<SheetLayer>().FadeOut();
			}
			visible = false;
		}
	}


	// Fade to grey
	public void FadeToGrey() {
		foreach(Transform child in transform) {
			child.GetComponent<SheetLayer>().FadeToInactive();
		}
	}

	void Update()
	{
		if(animating) {
			if(animatingHint) {
				// Time grows at half speed, so the 0.75 cutoff below is reached after about 1.5 s.
				time += Time.deltaTime / 2.0f;
				transform.position = Vector3.Lerp(transform.position, positionEnd, Mathf.SmoothStep(0, 1, time));
				
				if(time > 0.75) {
					animating = false;
					animatingHint = false;
					// The piece returns to where the hint began, while positionStart and
					// positionEnd still describe the hinted move.
					transform.position = cachedPosition;
					
					if(onComplete != null) {
						onComplete();
					}
					
					if(animatingHintApply) {
						animatingHintApply = false;
						// Move uses those stored positions, so the hinted move is applied from the
						// piece's own cell.
						Move();

					}
					
					// Returning here skips the arrival check below, which would otherwise call
					// Move a second time.
					return;
					
				}
			} else {
				// The piece eases toward the target by a share of the remaining distance each
				// frame, at half speed for offset animations.
				transform.position = Vector3.Lerp(transform.position, positionEnd, Time.deltaTime*(animatingOffset ? 4 : 8));
			}
			
			// Within 0.025 units the piece is snapped exactly onto the target, because easing
			// alone never quite reaches it.
			if(Vector3.Distance(transform.position, positionEnd) < 0.025f && !animatingHint) {
				transform.position = positionEnd;
				animating = false;

				if(animatingOffset) {
					animatingOffset = false;
				} else {
					// A finished drag or snap-back reaches here, and Move re-checks the move, so a
					// snap-back to the start is not applied.
					Move();
				}
			}
		}
	}
	
	void OnMouseDown() {
		// Input is ignored during any animation or while interaction is off.
		if(animating || !interactive) {
			return;
		}
		current = transform.position;
		Vector3 mouse = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
		// The grab offset keeps the piece from jumping so its center sits under the pointer.
		offset = current - (Camera.main.ScreenToWorldPoint(mouse));
		positionStart = transform.position;
	}
	
	void OnMouseDrag() {
		if(animating || !interactive) {
			return;
		}
		Vector3 mouse = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
		current = Camera.main.ScreenToWorldPoint(mouse) + offset;
		transform.position = current;
	}
	
	void OnMouseUp() {
		if(animating || !interactive) {
			return;
		}

		// Positions round to whole units, so a drop at (2.6, -0.4) targets (3, 0).
		positionEnd = Snap(transform.position);

		GameWidget.Point start = new GameWidget.Point((int)positionStart.x, (int)positionStart.y);
		GameWidget.Point end = new GameWidget.Point((int)positionEnd.x, (int)positionEnd.y);
		
		// A rejected move sends the piece back to where the drag began.
		if(!GameController.instance.TestMove(id, start, end)) {
			positionEnd = positionStart;
		}
		
		animating = true;
	}
	
	
	void Move() {
		GameWidget.Point start = new GameWidget.Point((int)positionStart.x, (int)positionStart.y);
		GameWidget.Point end = new GameWidget.Point((int)positionEnd.x, (int)positionEnd.y);
		
		if(GameController.instance.TestMove(id, start, end)) {
			GameController.instance.Move(id, start, end);
		}
	}
	
	
	Vector3 Snap(Vector3 input) {
		Vector3 value = input;
		value.x = Mathf.Round(input.x);
		// Each axis is rounded with Mathf.Round, and z is kept unchanged.
		value.y = Mathf.Round(input.y);
		return value;
	}
	
	public void AnimateOffset(Vector3 offset) {
		positionEnd = transform.position + offset;
		// The offset flag makes the arrival step clear itself instead of calling Move.
		animating = true;
		animatingOffset = true;
	}
	
	public void AnimateHint(Vector3 offset, bool apply, Action onComplete=null) {
		// The starting position is cached so the piece can return there after the hint.
		cachedPosition = transform.position;
		positionStart = transform.position;
		time = 0;
		positionEnd = transform.position + offset;
		animating = true;
		animatingHint = true;
		animatingHintApply = apply;
		this.onComplete = onComplete;
	}
	
}
