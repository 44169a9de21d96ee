/*
 * Moves front and rear hold-point objects onto two chosen vertices of a skinned mesh's current
 * pose. Start bakes the mesh once. The first LateUpdate with DoPositions set bakes the mesh again,
 * clamps both vertex indices into range and moves the points to those vertices in world space.
 * GotVerts then blocks further updates until it is reset to false.
 */
using UnityEngine;

public class DordevexHoldPoints : MonoBehaviour
{
    public bool DoPositions;
    public GameObject FrontPoint, RearPoint;
    public int FrontVertNumber = 1, RearVertNumber = 2;
    public Mesh mesh;
    public SkinnedMeshRenderer skin;
    public Vector3[] vertices;
    public bool GotVerts;

    void Start()
    {
        mesh = new Mesh();
        GetVerts();
    }

    void GetVerts()
    {
        // BakeMesh copies the deformed pose into the mesh in the renderer's local space, which is
        // why the points go through TransformPoint.
        skin.BakeMesh(mesh);
        vertices = mesh.vertices;
    }

    void LateUpdate()
    {
        if(DoPositions && mesh != null && vertices != null && GotVerts == false)
        {
            GotVerts = true;
            GetVerts();
            // check the set numbers are inside range
            FrontVertNumber = Mathf.Clamp(FrontVertNumber, 0, vertices.Length - 1);
            // use numbers to target new positions
            FrontPoint.transform.position = skin.transform.TransformPoint(vertices[FrontVertNumber]);

            RearVertNumber = Mathf.Clamp(RearVertNumber, 0, vertices.Length - 1);
            RearPoint.transform.position = skin.transform.TransformPoint(vertices[RearVertNumber]);
        }
    }
}
