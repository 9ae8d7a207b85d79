/*
 * Pushes one trail's configuration into global game systems when the component awakes. These
 * include the leaderboard, score rate, music, material index, starting ambient spawns, foreground
 * and cloud spawn lists, and initial and repeating terrain curves for the game layer and two
 * background layers. It also sets material textures and tints and avalanche settings, then creates
 * a sky box and sky particles. Because everything happens in Awake, SkiGameManager,
 * MaterialManager, the foreground SpawnManager and all three terrains must already be set when it
 * runs. Only the sky box is removed when this object is destroyed.
 */
using UnityEngine;
using System;

public class Trail : MonoBehaviour {

    public string leaderboardId;

    [Serializable]
    public class MaterialConfig {
        public Material material;
        public Texture texture;
        public Color color;
    }

    public AudioClip titleMusicClip;
    public AudioClip gameMusicClip;

    /// <summary>
    /// Passed to MaterialManager.SetMaterialIndex on Awake.
    /// </summary>
    public int materialIndex = 0;

    public SpawnParams[] startingAmbientSpawns;

    public SpawnParams[] spawnParams;
    public SpawnParams[] cloudSpawnParams;

    public TerrainCurveParams initialCurveParams;
    public TerrainCurveParams[] curveParams;

    public TerrainCurveParams initialCurveParamsBG1;
    public TerrainCurveParams[] curveParamsBG1;

    public TerrainCurveParams initialCurveParamsBG2;
    public TerrainCurveParams[] curveParamsBG2;

    public MaterialConfig[] materials;

    public float scorePerDistance = 1f;

    public Avalanche avalanchePrefab;

    public float avalancheStartDistance = -200;

    public GameObject skyBoxPrefab;
    public GameObject skyParticlesPrefab;

    private GameObject m_skyBox;

    void Awake() {

        SkiGameManager.Instance.SetLeaderboard(leaderboardId);
        SkiGameManager.Instance.scorePerDistance = scorePerDistance;
        SkiGameManager.Instance.gameMusicClip = gameMusicClip;

        MaterialManager.Instance.SetMaterialIndex(materialIndex);

        SkiGameManager.Instance.startingAmbientSpawns = startingAmbientSpawns;

        // slope specific configuration

        SpawnManager.ForegroundInstance.spawnParamsList = spawnParams;

        // The cloud spawner is found by its GameObject name. Only the first match is configured,
        // and if none is found, the cloud params go nowhere.
        SpawnManager[] spawnManagers = FindObjectsOfType(typeof(SpawnManager)) as SpawnManager[];

        foreach(SpawnManager m in spawnManagers) {
            if (m.name == "SpawnManager_Clouds") {
                m.spawnParamsList = cloudSpawnParams;
                break;
            }
        }

        // Each layer gets its own starting curve plus the list of curves used after it.
        Terrain.GetTerrainForLayer(TerrainLayer.Game).initialCurveParams = initialCurveParams;
        Terrain.GetTerrainForLayer(TerrainLayer.Game).curveParamsList = curveParams;

        Terrain.GetTerrainForLayer(TerrainLayer.Background1).initialCurveParams = initialCurveParamsBG1;
        Terrain.GetTerrainForLayer(TerrainLayer.Background1).curveParamsList = curveParamsBG1;

        Terrain.GetTerrainForLayer(TerrainLayer.Background2).initialCurveParams = initialCurveParamsBG2;
        Terrain.GetTerrainForLayer(TerrainLayer.Background2).curveParamsList = curveParamsBG2;

        foreach(MaterialConfig matConfig in materials) {
            matConfig.material.mainTexture = matConfig.texture;
            // Zero alpha leaves the tint as it is; a nonzero color replaces it on the shared
            // material.
            if (matConfig.color.a > 0) {
                matConfig.material.SetColor("_TintColor", matConfig.color);
            }
        }

        SkiGameManager.Instance.avalanchePrefab = avalanchePrefab;
        SkiGameManager.Instance.avalancheStartDistance = avalancheStartDistance;

        // The sky box is kept so OnDestroy can remove it. The sky particles get this transform and
        // are not tracked.
        m_skyBox = Instantiate(skyBoxPrefab) as GameObject;
        TransformUtils.Instantiate (skyParticlesPrefab, transform);
    }
    void OnDestroy()
    {
        // Material texture and tint changes stay on the shared assets after this object is gone.
        Destroy(m_skyBox);
    }
}
