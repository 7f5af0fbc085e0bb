using UnityEngine;

/// <summary>
/// While enabled, draws the edges of this object's mesh as lines each frame.
/// </summary>
public class WireframeBehaviour : MonoBehaviour
{
    void OnRenderObject()
    {
        // Unity copies a mesh's arrays on each read, so they are read once.
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        Vector3[] vertices = mesh.vertices;
        int[] triangles = mesh.triangles;
        GL.Begin(GL.LINES);
        for (int i = 0; i < triangles.Length; i += 3)
        {
            for (int corner = 0; corner < 3; corner++)
            {
                GL.Vertex(vertices[triangles[i + corner]]);
                GL.Vertex(vertices[triangles[i + (corner + 1) % 3]]);
            }
        }
        GL.End();
    }
}
