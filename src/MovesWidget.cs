/*
 * Shows a row of ten move indicators that follow the game controller's move count and moves left.
 * It polls the controller four times a second. Any change recolors the slots. The row fades in
 * when there are moves and out when there are none, and Update applies the fade alpha to every
 * slot each frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class MovesWidget : MonoBehaviour {
	public GameObject GameControllerObject;
	public GameObject MovesIndicatorPrefab;

	public Sprite MovesIndicatorPending;
	public Sprite MovesIndicatorDone;
	public Sprite MovesIndicatorActive;

	int moves, movesLeft;
	bool Visible;
	List<GameObject> mi = new List<GameObject>();
	List<GameObject> mi_fl = new List<GameObject>();

	FadeHandler fade = new FadeHandler(4.0f, 4.0f);

	void Awake() {
		// Init moves indicators
		for(int i=0; i<10; i++) {
			// Slots are created invisible with alpha 0, and they stay so until the fade raises it.
			var mi = Instantiate(
				MovesIndicatorPrefab,
				new Vector3(0, -10, 0),
				Quaternion.identity
			) as GameObject;
			// Each slot's id is its index, which MovesIndicator passes back when it is pressed.
			mi.GetComponent<MovesIndicator>().SetId(i);
			mi.transform.SetParent(transform);
			mi.transform.localScale = 1.5f * Vector3.one;
			mi.name = "MovesIndicator";
			this.mi.Add(mi);
			SetAlpha(mi, 0);
		}
	}

	void Start() {
		// Polling starts at once and repeats every 0.25 s, so display changes can lag by up to a
		// quarter second.
		InvokeRepeating("CheckUpdates", 0, 0.25f);
	}

	void CheckUpdates() {
		if(GameControllerObject.GetComponent<GameController>().GetMoves() != moves) {
			moves = GameControllerObject.GetComponent<GameController>().GetMoves();
			OnChangeMoves();
		}
		if(GameControllerObject.GetComponent<GameController>().GetMovesLeft() != movesLeft) {
			movesLeft = GameControllerObject.GetComponent<GameController>().GetMovesLeft();
			OnChangeMovesLeft();
		}
	}

	void OnChangeMoves() {
		if(moves > 0) {
			for(int i=0; i<10; i++) {
				// Only the first `moves` slots are active, so a move count of 4 shows slots 0 to
				// 3.
				mi[i].SetActive((i < moves));
			}
			OnChangeMovesLeft();

			// The Visible flag makes Show and Hide fire only on a change of state, not on every
			// poll.
			if(!Visible) {
				fade.Show(1.0f);
				Visible = true;
			}
		} else {
			if(Visible) {
				fade.Hide(1.0f);
				Visible = false;
			}
		}
	}
	
	void OnChangeMovesLeft() {
		if(moves > 0) {
			for(int i=0; i<10; i++) {
				// With 5 moves and 3 left, slot 2 is current, slots 0 and 1 are used, and the rest
				// are unused.
				if(i == moves - movesLeft) {
					mi[i].GetComponent<MovesIndicator>().SetType(MovesIndicator.Type.Current);
				} else if(i < moves - movesLeft) {
					mi[i].GetComponent<MovesIndicator>().SetType(MovesIndicator.Type.Used);
				} else {
					mi[i].GetComponent<MovesIndicator>().SetType(MovesIndicator.Type.Unused);

				}
			}
		}
	}

	void Update() {
		float alpha = fade.Update();
		foreach(var indicator in mi) {
			SetAlpha(indicator, alpha);
		}
	}


	void SetAlpha(GameObject obj, float val) {
		obj.GetComponent<CanvasGroup>().alpha = val;
	}
}
