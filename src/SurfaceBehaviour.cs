/*
 * Adds no members, so all behaviour comes from SurfaceAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

public class SurfaceBehaviour : SurfaceAbstractBehaviour
{

}
