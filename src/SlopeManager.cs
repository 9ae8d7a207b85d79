/*
 * Holds inspector-set slope presets and applies one of them to shared game systems: leaderboard,
 * score rate, foreground and cloud spawn lists, game-layer terrain curves, material textures and
 * tints, avalanche settings and sky particles. Awake publishes the static Instance. Start restores
 * the last chosen index from PlayerPrefs and applies it, so SkiGameManager,
 * SpawnManager.ForegroundInstance and the game terrain must exist by then. SelectNextSlope cycles
 * through the slopes and resets the game.
 */
using UnityEngine;
using System;

public class SlopeManager : MonoBehaviour {

    public static SlopeManager Instance;

    public SpawnManager cloudSpawnManager;

    [Serializable]
    public class MaterialConfig {
        public Material material;
        public Texture texture;
        public Color color;
    }

    [Serializable]
    public class Slope {
        public string name;
        public string leaderboardId;
        public float scorePerDistance = 1f;
        public SpawnParams[] spawnParams;
        public SpawnParams[] cloudSpawnParams;
        public TerrainCurveParams[] curveParams;
        public MaterialConfig[] materials;
        public Avalanche avalanchePrefab;
        public float avalancheStartDistance = -200f;
        public GameObject skyParticlesPrefab;
    }

    private int m_currentSlopeIndex;

    private GameObject m_skyParticles;

    public Slope[] slopes;

    public Slope CurrentSlope { get { return slopes[m_currentSlopeIndex]; } }

    public void SelectNextSlope() {

        int nextIndex = m_currentSlopeIndex + 1;
        // Wraps around: with 3 slopes, index 2 moves to 3, which becomes 0.
        if (nextIndex >= slopes.Length) nextIndex = 0;

        SelectSlope(nextIndex);

        // The reset comes after the new configuration is in place, so the restarted run uses it.
        SkiGameManager.Instance.Reset();
    }

    public void SelectSlope(int slopeIndex) {

        // Clamps out-of-range input, such as a stale saved value: -1 becomes 0, and 7 with 3
        // slopes becomes 2.
        m_currentSlopeIndex = Mathf.Max(0, Mathf.Min(slopes.Length - 1, slopeIndex));

        // Stored before applying, so Start restores this slope on the next launch.
        PlayerPrefs.SetInt("selected_slope", m_currentSlopeIndex);

        Slope slope = slopes[m_currentSlopeIndex];

        // slope specific configuration

        SkiGameManager.Instance.SetLeaderboard(slope.leaderboardId);
        SkiGameManager.Instance.scorePerDistance = slope.scorePerDistance;
        SpawnManager.ForegroundInstance.spawnParamsList = slope.spawnParams;
        cloudSpawnManager.spawnParamsList = slope.cloudSpawnParams;
        Terrain.GetTerrainForLayer(TerrainLayer.Game).curveParamsList = slope.curveParams;

        foreach(MaterialConfig matConfig in slope.materials) {
            // These are shared Material assets, so the texture and tint change for every renderer
            // that uses them.
            matConfig.material.mainTexture = matConfig.texture;
            // A color with zero alpha leaves the material's current tint unchanged.
            if (matConfig.color.a > 0) {
                matConfig.material.SetColor("_TintColor", matConfig.color);
            }
        }

        SkiGameManager.Instance.avalanchePrefab = slope.avalanchePrefab;
        SkiGameManager.Instance.avalancheStartDistance = slope.avalancheStartDistance;

        // remove previous slope particles

        if (m_skyParticles) {
            Destroy(m_skyParticles);
        }

        m_skyParticles = TransformUtils.Instantiate (slope.skyParticlesPrefab, transform);

    }

    void Awake() {
        Instance = this;
    }

	// Use this for initialization
	void Start () {

        // GetInt returns 0 when the key was never saved, so the first run uses slope 0.
        int slopeIndex = PlayerPrefs.GetInt("selected_slope");
        SelectSlope(slopeIndex);
	}
}
