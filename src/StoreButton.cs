/*
 * Opens the store when its tk2d UI item is clicked: it hides the character, shows the store,
 * refreshes each tip tab and fires "Show" on both animators. MathCircle also builds a ring of
 * points around the button for the effect.
 */
using DG.Tweening;
using UnityEngine;

public class StoreButton : tk2dUIBaseItemControl
{
	public Animator storeAnimator;
	public Animator backgroundAnimator;
	private GameManager gameManager;
	public TipsWindowTabController[] tabControllers;

	public Transform effect;

	const int steps = 36;

	/// <summary>
	/// Sized to the 36 steps constant; MathCircle fills it with a circle around the button through effect.
	/// </summary>
	public Vector3[] path = new Vector3[steps];

	public void MathCircle()
	{
		// The radius is the button-to-effect distance, so the ring passes through the effect's
		// current position.
		float radius = Vector3.Distance(transform.position, effect.position);
		for (int i = 0; i < steps; i++)
		{
			// Steps of 2π/36, or 10 degrees; for example i = 9 gives π/2, a point straight above
			// the button at that radius, and i = 0 lies along +x.
			float angle = 2 * Mathf.PI * i / steps;
			// The offset has zero z, so every point keeps the button's depth.
			path[i] = transform.position + new Vector3(radius * Mathf.Cos(angle), radius * Mathf.Sin(angle), 0);
		}
	}

	// Use this for initialization
	void Start()
	{
		gameManager = GameManager.Instance;
	}

	void OnEnable()
	{
		if (uiItem)
		{
			// Subscribing on enable and removing on disable keeps one handler per enabled period,
			// so toggling the object never doubles clicks.
			uiItem.OnClick += Click;
		}
	}

	void OnDisable()
	{
		if (uiItem)
		{
			uiItem.OnClick -= Click;
		}
	}

	public void Click()
	{
		if (CharacterController.Instance != null)
		{
			CharacterController.Instance.HideCharacter();
		}

		if (GameManager.Instance.storeController != null)
		{
			GameManager.Instance.storeController.ShowStore();
		}

		foreach (var t in tabControllers)
		{
			t.RefreshTab();
		}

		backgroundAnimator.SetTrigger("Show");
		storeAnimator.SetTrigger("Show");
	}
}
