/*
 * Groups tree prototype data, placed tree instances, source terrain data and collider objects as
 * plain fields with no logic of their own.
 */
using UnityEngine;

namespace UnityEngineInternal {
	public class TreeDatabase
	{
		public class Prototype
		{
			public GameObject prefab;
			public Mesh mesh;
			public float[] inverseAlphaCutoff;
			public Material[] materials;
			public Color[] originalMaterialColors;
			public Material[] imposterMaterials;
			public float treeHeight;
			public float treeWidth;
			public float treeAspectRatio;
			public Bounds bounds;
			public float bendFactor;
		}
		Prototype[] m_Prototypes;
		/// <summary>
		/// This is public, unlike the other three fields of the database.
		/// </summary>
		public TreeInstance[] m_Instances;
		TerrainData m_SourceData;
		GameObject[] m_TreeColliders;
	}
}
