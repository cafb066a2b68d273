// Stand-in for the minimap asset's item: there is no minimap to draw, so removing the icon is printed.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour {

	public void DestroyItem (bool inmediate)
	{
		print ("Minimap icon of " + gameObject.name + " removed");
	}
}
