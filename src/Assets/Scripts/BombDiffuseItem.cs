/*
 * When the player enters its trigger, this pickup removes its minimap marker, plays a sound, adds
 * one to the static bombCount shared by all pickups, shows a fill image and hides itself, then
 * asks GameController for the win dialog once kill and bomb thresholds are met.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BombDiffuseItem : MonoBehaviour {

	public static int bombCount;
	public AudioClip bombDiffuse;
	public Image bombFill;
	bl_MiniMapItem item;
	public Text bombCountText;
	public int maxDeadCount;
	public int MaxBombCount;
	bool bombIsTrigg;
	GameController gameController;
	public static bool isTrue = false;

	// Use this for initialization
	void Start () {
		item = this.GetComponent<bl_MiniMapItem>();

		GameObject gameObj = GameObject.FindGameObjectWithTag("GameController");
		gameController = gameObj.GetComponent<GameController>();
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			item.DestroyItem(true);
			AudioSource.PlayClipAtPoint (bombDiffuse, transform.position, 1f);
			bombCount ++;
			bombCountText.text = "" + bombCount;
			bombFill.gameObject.SetActive (true);
			gameObject.SetActive (false);
			Invoke ("BombDiffuseImgAnim", 2.5f);

			// Both counts are static, so this check sees kills and pickups from every source in
			// the level, and the pickup that reaches MaxBombCount triggers the win itself.
			if(CharacterDamage.deadCount >= maxDeadCount  && bombCount >= MaxBombCount){
				gameController.WinDialog ();
				isTrue = false;
			}
		}
	}

	void BombDiffuseImgAnim()
	{
		bombFill.gameObject.SetActive (false);
		Destroy (this.gameObject);
	}
}
