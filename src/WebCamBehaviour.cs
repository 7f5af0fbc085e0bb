/*
 * Adds nothing to WebCamAbstractBehaviour and requires a Camera on the GameObject.
 */
using UnityEngine;
using Vuforia;

[RequireComponent (typeof (Camera))]
public class WebCamBehaviour : WebCamAbstractBehaviour
{
}
