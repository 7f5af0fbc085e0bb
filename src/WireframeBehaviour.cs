using UnityEngine;

/// <summary>
/// While enabled, draws the edges of this object's mesh as lines each frame.
/// </summary>
public class WireframeBehaviour : MonoBehaviour
{
    void OnRenderObject()
    {
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        GL.Begin(GL.LINES);
        for (int i = 0; i < mesh.triangles.Length; i += 3)
        {
            for (int corner = 0; corner < 3; corner++)
            {
                GL.Vertex(mesh.vertices[mesh.triangles[i + corner]]);
                GL.Vertex(mesh.vertices[mesh.triangles[i + (corner + 1) % 3]]);
            }
        }
        GL.End();
    }
}
