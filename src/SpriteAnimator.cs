/*
 * Serializable data for sprite animations: keys snapshot a transform's local pose, tracks pair a
 * node with its keys, and an animation groups tracks, baked meshes, sprite-sheet layout and
 * playback settings.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SpriteNodeKey {
	public Vector3 pos;
	public Quaternion rot;

	public SpriteNodeKey() {
	}

	public SpriteNodeKey(Transform node) {
		// Local rather than world values keep each key relative to the node's parent.
		pos = node.localPosition;
		rot = node.localRotation;
	}
}

[System.Serializable]
public class SpriteNodeTrack {
	public Transform node;
	public SpriteNodeKey[] keys;
}

[System.Serializable]
public class SpriteAnimation {
	public string name;
	public int initialFrame;
	public bool synchronise;
	public AudioClip sound;
	public SpriteNodeTrack[] nodeTracks;
	public Mesh[] bakedMeshes;
	public Rect rect = new Rect(0, 0, 32, 32);
	public int columns = 4;
	public int rows = 1;
	public int frameCount = 4;
	public float fps = 4;
	public bool looping = true;
	public bool hold = true;
}
