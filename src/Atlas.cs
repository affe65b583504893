using UnityEngine;

/// <summary>
/// A set of sprites kept together under one Resources folder, found by name.
/// </summary>
public class Atlas {
	private string folder;

	public Atlas(string folder) {
		this.folder = folder;
	}

	public Sprite getSpriteByName(string name) {
		return Resources.Load<Sprite>(folder + "/" + name);
	}
}
